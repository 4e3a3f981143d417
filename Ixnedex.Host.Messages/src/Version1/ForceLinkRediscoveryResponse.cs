/*
 * Models the 0x12 reply, which echoes the MacAddress Link, packed by MacAddress and counted as 6
 * bytes. ForceLinkRediscoveryRequest.TrySend creates it empty and, after a successful send,
 * compares its Link with the request's.
 */
using System;

using System.ComponentModel;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class ForceLinkRediscoveryResponse : PackableNotifyBase, IMessageResponse, IEquatable<ForceLinkRediscoveryResponse>
    {
        private Utilities.MacAddress link;

        public ForceLinkRediscoveryResponse() : base() {
            link = new Utilities.MacAddress();
        }

        public Utilities.MacAddress Link {
            get { return link; }
            set {
                // An equal value returns early; null throws, which keeps Link non-null.
                if (value == Link) { return; }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        ushort IMessagePart.MessageID {
            get {
                return 0x12;
            }
        }

        public bool Equals(ForceLinkRediscoveryResponse other) {
            if (other == null) { return false; }

            return Link.Equals(other.Link);
        }

        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            // Every exception during reading becomes a MessageUnpackException naming Link, and the
            // original is dropped.
            try {
                Link.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Link");
            }
        }
        /// <summary>
        /// Fixed at 6, the size of one MAC address.
        /// </summary>
        public virtual int GetByteLength() {
            int sum = 0;
            sum += 6;
            return sum;
        }

        public ForceLinkRediscoveryResponse Clone() {
            ForceLinkRediscoveryResponse copy = new ForceLinkRediscoveryResponse();
            // The copy receives a cloned Link, not the same reference.
            copy.Link = Link.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return Clone();
        }
    }
}
