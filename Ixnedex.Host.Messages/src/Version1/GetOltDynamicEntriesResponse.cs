using System;
using System.IO;
using OltCommunicationLib;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.FormatExpressions;
using Ixnedex.Host.Messages.Version1.OltCommunicationExtensions;
using Ixnedex.Host.Messages.Version1.OltCommunicationExtensions.Request;
using Ixnedex.Host.Messages.Version1.OltCommunicationExtensions.Response;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// Get OLT Dynamic Entries response (0x0028)
    /// </summary>
    public class GetOltDynamicEntriesResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltDynamicEntriesResponse> {
        
        private LogLink link;
        
        private BoundedList<MacAddress> dynamicMacs;

        /// <summary>
        /// Constructs a GetOltDynamicEntriesResponse.
        /// </summary>
        public GetOltDynamicEntriesResponse() {
            this.link = new LogLink();
            this.dynamicMacs = new BoundedList<MacAddress>();
        }

		/// <summary>
		/// Link to get entries for
		/// </summary>
		public LogLink Link
		{
			get { return this.link; }
			set
			{
				if (value == this.Link) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				this.link = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}


        /// <summary>
        /// Number of elements in Dynamic Macs
        /// </summary>
        public UInt16 DynamicMacsCount {
            // Casts to UInt16 because the wire count is 2 bytes. A list longer than 65535 would
            // wrap, for example 65536 becomes 0.
            get { return (UInt16)DynamicMacs.Count; }
        }



        /// <summary>
        /// Dynamic bridging entries for link
        /// </summary>
        public BoundedList<MacAddress> DynamicMacs {
            get { return dynamicMacs; }
            set {
                if (value == DynamicMacs) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must have the same bounds as the current one, so the limits
                // set at construction are kept.
                if (value.MinimumEntries != dynamicMacs.MinimumEntries || value.MaximumEntries != dynamicMacs.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                
                dynamicMacs = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
            }
        }


		#region IMessagePart Members
		UInt16 IMessagePart.MessageID { get { return 40; } }
		#endregion

        
        /// <summary>
        /// Whether this object equals the given object.
        /// </summary>
        /// <param name="other">The GetOltDynamicEntriesResponse to compare to.</param>
        /// <returns>True if the two messages are equal.</returns>
        public bool Equals(GetOltDynamicEntriesResponse other) {
            if (other == null) { return false; }
            return
                this.Link.Equals(other.Link) &&
                this.DynamicMacs.EntriesEqual(other.DynamicMacs);
        }

        /// <summary>
        /// Packs the fields of this message to the given writer.
        /// </summary>
        /// <param name="writer">The writer to write packed data to.</param>
        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
            // The count comes before the entries, so Unpack knows how many 6-byte addresses to
            // read.
            writer.Write(DynamicMacsCount);
            for (int i = 0; i < DynamicMacs.Count; i++) { DynamicMacs[i].Pack(writer); }
        }

        /// <summary>
        /// Unpacks the fields of this message from the given reader.
        /// </summary>
        /// <param name="reader">The reader to read packed data from.</param>
        public override void Unpack(BinaryReader reader) {
            try { Link.Unpack(reader); }
            catch (MessageUnpackException exept) { throw new MessageUnpackException("Link", exept.FailurePath); }
            UInt16 _DynamicMacsCount = 0;

            try { _DynamicMacsCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
            
            try
            {
                    // Clears first so a reused instance does not keep entries from an earlier
                    // unpack.
                    DynamicMacs.Clear();
                    // A count of 0 reads no entries. A short stream fails partway and is reported
                    // as DynamicMacs.
                    while (DynamicMacs.Count < _DynamicMacsCount) { MacAddress _DynamicMacsElement = new MacAddress(); _DynamicMacsElement.Unpack(reader); DynamicMacs.Add(_DynamicMacsElement); }
            }
            catch (Exception) { throw new MessageUnpackException("DynamicMacs"); }
        }

		/// <summary>
		/// Gets the number of bytes required to pack this part.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			length += 10; // Link;
			length += 2; // DynamicMacsCount
			// Each MAC address is 6 bytes. For example, 3 entries give 10 + 2 + 18 = 30 bytes.
			length += (6 * this.DynamicMacs.Count);  // GetOltDynamicEntries response DynamicMacs
 
			return length;
		}

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public GetOltDynamicEntriesResponse Clone() {
            GetOltDynamicEntriesResponse clone = new GetOltDynamicEntriesResponse();

            clone.Link = this.Link.Clone();
            // The list copy passes the setter's bounds check because a clone keeps the same
            // minimum and maximum entries.
            clone.DynamicMacs = this.DynamicMacs.Clone();

            return clone;
        }

        object ICloneable.Clone() { return Clone(); }
    }


}
