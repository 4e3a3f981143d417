/*
 * Response for message 53: the port the entries belong to and a list of MAC addresses. On the wire
 * it is the port, then a 2-byte entry count, then each MAC in order. Unpack reads the same layout
 * back into the existing port and list objects. Equality, cloning and change notification cover
 * both fields.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    public class GetOnuDynamicBridgingEntriesResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOnuDynamicBridgingEntriesResponse> {
        private PortLabel port;
        /// <summary>
        /// Created as a parameterless BoundedList, whose minimum and maximum entries any
        /// replacement list must match.
        /// </summary>
        private BoundedList<MacAddress> dynamicMacs;


        #region Constructor(s)   
        public GetOnuDynamicBridgingEntriesResponse() {
            port = new PortLabel();
            dynamicMacs = new BoundedList<MacAddress>();
        }
        #endregion
        #region Persistent Properties
        //#Name persisted
        public PortLabel Port {
            get { return port; }
            set {
                if (value == this.Port) return;
                if (value == null) throw new System.ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Derived from the list length and cast to ushort to fit the 2-byte count that Pack
        /// writes.
        /// </summary>
        public ushort DynamicMacsCount { get { return (ushort)this.DynamicMacs.Count; } }

        //#Name persisted
        public BoundedList<MacAddress> DynamicMacs {
            get { return dynamicMacs; }
            set {
                if (value == this.DynamicMacs) return;
                if (value == null) throw new ArgumentNullException();
                // Rejects a list whose bounds differ from the current list. For example, a list
                // built with bounds that differ from those of the parameterless list throws
                // ArgumentException, and the current list stays in place.
                if (value.MinimumEntries != this.dynamicMacs.MinimumEntries
                      || value.MaximumEntries != this.dynamicMacs.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");



                dynamicMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
            }
        }

        #endregion
        ushort IMessagePart.MessageID {
            get { return 53; }
        }



        public bool Equals(GetOnuDynamicBridgingEntriesResponse other) {
            if ((object)other == null) return false;

            return this.Port.Equals(other.Port)
                     && this.DynamicMacs.EntriesEqual(other.DynamicMacs);
        }

        #region IMessagePart Members

        public override void Pack(System.IO.BinaryWriter writer) {
            Port.Pack(writer);
            writer.Write(DynamicMacsCount);
            // The count is written before the entries, so Unpack knows how many MACs to read.
            for (int i = 0; i < DynamicMacs.Count; ++i) {
                DynamicMacs[i].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            try { Port.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Port"); }

            // This local hides the DynamicMacsCount property and holds the count read from the
            // wire, not the list length.
            ushort DynamicMacsCount = 0;
            try { DynamicMacsCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
            try {
                DynamicMacs.Clear();
                // Reads MACs until the list reaches the wire count. A count of 3 reads three MACs,
                // and a count of 0 leaves the list cleared. A failure at any step becomes a
                // MessageUnpackException naming "DynamicMacs".
                while (DynamicMacs.Count < DynamicMacsCount) {
                    MacAddress d = new MacAddress();
                    d.Unpack(reader);
                    DynamicMacs.Add(d);
                }
            } catch (Exception) { throw new MessageUnpackException("DynamicMacs"); }
        }


        /// <summary>
        /// Counts 8 bytes for the port, 2 for the count and 6 per MAC. With 3 MACs that is 8 + 2 +
        /// 18 = 28 bytes.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            length += 8;
            length += 2;
            length += 6 * DynamicMacs.Count;
            return length;
        }


        #endregion



        public GetOnuDynamicBridgingEntriesResponse Clone() {
            var result = new GetOnuDynamicBridgingEntriesResponse();
            result.Port = this.Port.Clone();
            // The list is cloned, and its bounds carry over, so the setter's bounds check passes
            // for the copy.
            result.DynamicMacs = this.DynamicMacs.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
    }
}
