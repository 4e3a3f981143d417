/*
 * Stores a MacAddress Link and an OltCommunication, so a link rediscovery can be sent from saved
 * state. TrySend builds a new ForceLinkRediscoveryRequest from Link and sends it; on success it
 * takes the Link from the response. Send raises errors through ThrowErrorExceptions. Equals, Pack
 * and Unpack cover Link alone, and Clone shares the connection.
 */
using System;

using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent {
    public class ForceLinkRediscoveryUtil : PackableNotifyBase, ICloneable, IEquatable<ForceLinkRediscoveryUtil> {
        private OltCommunication olt;

        private Utilities.MacAddress link;

        /// <summary>
        /// A null connection is accepted here; set one with ReInitializeOltConnection before
        /// sending.
        /// </summary>
        public ForceLinkRediscoveryUtil(OltCommunication olt) {
            ReInitializeOltConnection(olt);
            link = new Utilities.MacAddress();
        }

        public ForceLinkRediscoveryUtil()
            : this(null) {
        }

        public Utilities.MacAddress Link {
            get { return link; }
            set {
                // An equal value returns early; null throws ArgumentNullException.
                if (value == Link) { return; }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        public void Send() {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the stored Link object itself, not a copy.
        /// </summary>
        public ForceLinkRediscoveryRequest.SendResult TrySend() {
            ForceLinkRediscoveryRequest request = new ForceLinkRediscoveryRequest();
            request.Link = Link;
            var returnValue = request.TrySend(olt);
            if (returnValue.IsSuccess) {
                // Runs only on success, where SendResult has already found the reply's Link Equal.
                // The value stays the same, while the stored object becomes the response's.
                Link = returnValue.Response.Link;
            }
            return returnValue;
        }

        public ForceLinkRediscoveryUtil Clone() {
            // The copy shares the connection and clones Link.
            ForceLinkRediscoveryUtil copy = new ForceLinkRediscoveryUtil(olt);
            copy.Link = Link.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        public bool Equals(ForceLinkRediscoveryUtil other)
        {
            if (other == null) { return false; }

            // Equality ignores the connection and compares Link alone.
            return Link.Equals(other.Link);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try {
                // Any read failure becomes a MessageUnpackException naming Link, without an inner
                // path.
                Link.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Link");
            }
        }
    }
}
