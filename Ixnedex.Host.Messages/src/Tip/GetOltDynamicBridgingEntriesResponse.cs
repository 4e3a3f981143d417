/*
 * Holds the OLT's reply to message 40: the Link it answers for and the list of dynamic MAC
 * addresses for that link. Pack writes the body and Unpack reads it back in the same order: the
 * 6-byte Link, a 2-byte count, then one 6-byte MAC per entry. The request's SendResult compares
 * this Link with the one sent, and GetOltDynamicBridgingEntriesUtil copies Link and DynamicMacs
 * out of it.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    public class GetOltDynamicBridgingEntriesResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltDynamicBridgingEntriesResponse> {
        private MacAddress link;

        /// <summary>
        /// Created with default bounds. The setter only accepts lists with the same MinimumEntries
        /// and MaximumEntries, so those bounds stay as they were at construction.
        /// </summary>
        private BoundedList<MacAddress> dynamicMacs;

        public GetOltDynamicBridgingEntriesResponse() {
            this.link = new MacAddress();
            this.dynamicMacs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// Link to get entries for
        /// </summary>
        public MacAddress Link {
            get { return link; }
            set {
                if (value == this.Link) return;
                if (value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        ushort IMessagePart.MessageID {
            get { return 40; }
        }
        
        public ushort DynamicMacsCount {
            // Computed from the list rather than stored. The ushort cast matches the 2-byte count
            // that Pack writes.
            get { return (ushort) DynamicMacs.Count; }
        }

        /// <summary>
        /// Dynamic bridging entries for link
        /// </summary>
        public BoundedList<MacAddress> DynamicMacs {
            get { return dynamicMacs; }
            set {
                if (value == this.DynamicMacs) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != dynamicMacs.MinimumEntries) ||
                     (value.MaximumEntries != dynamicMacs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                dynamicMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
            }
        }

        public bool Equals(GetOltDynamicBridgingEntriesResponse other) {
            if (other == null) return false;

            // Both the Link and the list entries, compared through EntriesEqual, must match.
            return Link.Equals(other.Link) &&
                    DynamicMacs.EntriesEqual(other.DynamicMacs);
        }        

        public override void Pack(BinaryWriter writer) {

            Link.Pack(writer);
            // BinaryWriter.Write(ushort) puts the count on the wire as 2 little-endian bytes ahead
            // of the entries.
            writer.Write(DynamicMacsCount);
            for (int i = 0; i < DynamicMacs.Count; i++) {
                DynamicMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader) {
            try { Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
            ushort lDynamicMacsCount = 0;
            try { lDynamicMacsCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
            try {
                // Clearing first makes unpacking into a reused object replace the entries instead
                // of appending to them. A count of 0 leaves the list empty. If reading fails
                // partway, the entries read so far stay in the list.
                DynamicMacs.Clear();
                while (DynamicMacs.Count < lDynamicMacsCount) {
                    MacAddress newElement = new MacAddress();
                    newElement.Unpack(reader);
                    DynamicMacs.Add(newElement);
                }
            }
            catch (Exception) {
                throw new MessageUnpackException("DynamicMacs");
            }
        }

        public virtual int GetByteLength() {
            int length = 0;
            length += 6;
            length += 2;
            // Example: three MACs give 6 + 2 + 18 = 26 bytes.
            length += 6 * DynamicMacs.Count;
            return length;
        }

        public GetOltDynamicBridgingEntriesResponse Clone() {
            GetOltDynamicBridgingEntriesResponse newObj = new GetOltDynamicBridgingEntriesResponse();

            newObj.Link = this.Link.Clone();
            // The setter requires the cloned list's bounds to match those of the new object's
            // default list.
            newObj.DynamicMacs = this.DynamicMacs.Clone();
            return newObj;
        }
        
        object ICloneable.Clone() { return this.Clone(); }
    }
}
