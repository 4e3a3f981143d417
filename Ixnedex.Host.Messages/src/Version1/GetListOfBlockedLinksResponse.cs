/*
 * Holds the reply to message 69: the MAC addresses of the links the OLT has blocked. The list has
 * no count prefix. Pack writes the addresses back to back, and Unpack reads addresses until the
 * stream ends. The LinkMacs setter refuses null and any list whose entry bounds differ from the
 * current ones. Equality compares the entries only.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetListOfBlockedLinksResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetListOfBlockedLinksResponse> {
        /// <summary>
        /// This field is set in the constructor and never becomes null, because the setter rejects
        /// null.
        /// </summary>
        private BoundedList<MacAddress> linkMacs;

        public GetListOfBlockedLinksResponse() {
            this.linkMacs = new BoundedList<MacAddress>();
        }

        public BoundedList<MacAddress> LinkMacs {
            get {
                return this.linkMacs;
            }
            set {
                // Assigning the list that is already there does nothing and raises no
                // PropertyChanged event.
                if (ReferenceEquals((object) value, (object) this.LinkMacs))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A new list must have the same MinimumEntries and MaximumEntries as the current
                // one. In practice that means the bounds of the default BoundedList made in the
                // constructor.
                if (value.MinimumEntries != this.linkMacs.MinimumEntries || value.MaximumEntries != this.linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkMacs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }

        ushort IMessagePart.MessageID {
            get {
                return (ushort) 69;
            }
        }

        public bool Equals(GetListOfBlockedLinksResponse other) {
            if (ReferenceEquals((object) other, (object) null))
                return false;
            return this.LinkMacs.EntriesEqual(other.LinkMacs);
        }

        /// <summary>
        /// No entry count is written. A reader learns the number of entries only from where the
        /// payload ends.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            for (int index = 0; index < this.LinkMacs.Count; ++index)
                this.LinkMacs[index].Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // The list is cleared first, so unpacking into a reused response replaces its
                // entries instead of adding to them.
                this.LinkMacs.Clear();
                // The loop reads until the stream position reaches its length. The stream must
                // therefore hold exactly this payload.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    MacAddress macAddress = new MacAddress();
                    macAddress.Unpack(reader);
                    this.LinkMacs.Add(macAddress);
                }
            }
            catch (Exception) {
                // Any exception from reading is replaced by a MessageUnpackException that names
                // LinkMacs. The original exception is not kept.
                throw new MessageUnpackException("LinkMacs");
            }
        }

        /// <summary>
        /// Each entry counts as 6 bytes, the size of a MAC address. For example, 3 blocked links
        /// give 18 bytes.
        /// </summary>
        public virtual int GetByteLength() {
            int num = 0;
            int index = 0;
            while (true) {
                int count = this.LinkMacs.Count;
                if (index < count) {
                    num += 6;
                    ++index;
                } else
                    break;
            }
            return num;
        }

        /// <summary>
        /// The list is cloned, so the copy does not share the list object. The assignment goes
        /// through the LinkMacs setter with its bounds check.
        /// </summary>
        public GetListOfBlockedLinksResponse Clone() {
            return new GetListOfBlockedLinksResponse() {
                LinkMacs = this.LinkMacs.Clone()
            };
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
    }
}
