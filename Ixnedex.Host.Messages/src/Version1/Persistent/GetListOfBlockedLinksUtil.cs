/*
 * Keeps an OLT connection and a local copy of the OLT's blocked-link MAC list. TryGet sends a new
 * GetListOfBlockedLinksRequest over the stored connection. On success it replaces LinkMacs with
 * the list from the response. Get does the same but throws on failure. The list can also be packed
 * and unpacked in the same count-less format as GetListOfBlockedLinksResponse.
 * ReInitializeOltConnection swaps the connection without touching the list.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent {
    public class GetListOfBlockedLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfBlockedLinksUtil> {
        /// <summary>
        /// This is null when the parameterless constructor is used. TryGet passes it straight to
        /// TrySend, so a connection must be set before calling Get or TryGet.
        /// </summary>
        private OltCommunication olt = (OltCommunication) null;
        private BoundedList<MacAddress> linkMacs;

        /// <summary>
        /// The connection is stored first and a new empty list is made second. Both fields are set
        /// before the object is used.
        /// </summary>
        public GetListOfBlockedLinksUtil(OltCommunication olt) {
            this.ReInitializeOltConnection(olt);
            this.linkMacs = new BoundedList<MacAddress>();
        }

        public GetListOfBlockedLinksUtil()
          : this((OltCommunication) null) {
        }

        public BoundedList<MacAddress> LinkMacs {
            get {
                return this.linkMacs;
            }
            // The list is never null. A replacement must have the bounds of the default list, or
            // the setter throws.
            set {
                if (ReferenceEquals((object) value, (object) this.LinkMacs))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.linkMacs.MinimumEntries || value.MaximumEntries != this.linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkMacs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }

        /// <summary>
        /// Only the connection is replaced. LinkMacs keeps the values from earlier calls.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// This calls ThrowErrorExceptions on the TryGet result, so a failed request becomes an
        /// exception. LinkMacs is left as it was.
        /// </summary>
        public void Get() {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetListOfBlockedLinksRequest.SendResult TryGet() {
            GetListOfBlockedLinksRequest blockedLinksRequest = new GetListOfBlockedLinksRequest();
            GetListOfBlockedLinksRequest.SendResult sendResult = blockedLinksRequest.TrySend(this.olt);
            // A failed send leaves LinkMacs unchanged. On success, the response's own list object
            // is assigned, not a copy. Its bounds must match for the setter to accept it.
            if (sendResult.IsSuccess)
                this.LinkMacs = sendResult.Response.LinkMacs;
            return sendResult;
        }

        /// <summary>
        /// The copy shares the same connection object but gets its own cloned list.
        /// </summary>
        public GetListOfBlockedLinksUtil Clone() {
            return new GetListOfBlockedLinksUtil(this.olt) {
                LinkMacs = this.LinkMacs.Clone()
            };
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// The connection is ignored. Two utilities are equal when their MAC lists hold equal
        /// entries.
        /// </summary>
        public bool Equals(GetListOfBlockedLinksUtil other) {
            if (ReferenceEquals((object) other, (object) null))
                return false;
            return this.LinkMacs.EntriesEqual(other.LinkMacs);
        }

        /// <summary>
        /// The MACs are written back to back with no count, in the same way as
        /// GetListOfBlockedLinksResponse.Pack.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            for (int index = 0; index < this.LinkMacs.Count; ++index)
                this.LinkMacs[index].Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // The list is cleared before reading, so unpacking replaces its contents instead
                // of adding to them.
                this.LinkMacs.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    MacAddress macAddress = new MacAddress();
                    macAddress.Unpack(reader);
                    this.LinkMacs.Add(macAddress);
                }
            }
            catch (Exception) {
                // Any read failure becomes a MessageUnpackException naming LinkMacs, and the
                // original exception is dropped.
                throw new MessageUnpackException("LinkMacs");
            }
        }
    }
}
