/*
 * Holds the reply that lists the known links as a bounded list of MacAddress entries. The wire
 * form has no count. Pack writes the addresses back to back, and Unpack reads addresses until the
 * stream ends, so the number of entries comes from the payload length. GetByteLength follows the
 * same layout of six bytes per entry.
 */
using System;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetListOfAllKnownLogicalLinksResponse
        : PackableBase,
          IMessageResponse,
          IEquatable<GetListOfAllKnownLogicalLinksResponse>
    {
		#region Constructors

		public GetListOfAllKnownLogicalLinksResponse()
        {
            // The list built here sets the MinimumEntries and MaximumEntries that any later
            // LinkMacs assignment must match.
            linkMacs = new BoundedList<MacAddress>();
        }
        #endregion

// Begin Control Variables
		BoundedList<MacAddress> linkMacs;
// End Control Variables

		#region IMessageResponse public members

		/// <summary>
        /// Sets or Gets the LinkMacs .
        /// All known links
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get
            {
				return linkMacs;
            }
            set
            {
				if(value == null) {
					throw new ArgumentNullException();
				}
				if(value.MinimumEntries != linkMacs.MinimumEntries ||
					value.MaximumEntries != linkMacs.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
                linkMacs = value;
            }
        }

		#endregion

		#region IPackable implementation

		public override void Pack(System.IO.BinaryWriter writer)
        {
            // No length prefix is written; the receiver relies on the payload ending after the
            // last address.
            for(int tmpLinkMacsIdx = 0; tmpLinkMacsIdx < this.LinkMacs.Count; tmpLinkMacsIdx++) {
                this.LinkMacs[tmpLinkMacsIdx].Pack(writer);
            }
        }

		public override void Unpack(System.IO.BinaryReader reader)
        {
            // Cleared first so that unpacking into a reused response replaces the earlier entries
            // instead of appending to them.
            this.LinkMacs.Clear();
            // Loops until the end of the underlying stream, so any bytes after this payload in the
            // same stream would be read as further addresses.
            while(reader.BaseStream.Position < reader.BaseStream.Length) {
                MacAddress val15 = new MacAddress();
                val15.Unpack(reader);
                this.LinkMacs.Add(val15);;
            }
        }

		#endregion
		#region IMessagePart members

		ushort IMessagePart.MessageID
        {
            get
            {
                return 118;
            }
        }

		#endregion
		#region IBytePackable support

		public int GetByteLength()
        {
            int sum = 0;
            // Six bytes per address; for example, three links give 6 * 3 = 18.
            sum += 6 * this.LinkMacs.Count;
            return sum;
        }

		#endregion

		#region IEquatable<GetListOfAllKnownLogicalLinksResponse> Members

		public bool Equals(GetListOfAllKnownLogicalLinksResponse other)
        {
            if (other == null) {
                return false;
            }
            // Compared through EntriesEqual on the two lists rather than by list reference.
            return (this.LinkMacs.EntriesEqual(other.LinkMacs))
                ;
        }

		#endregion

		public GetListOfAllKnownLogicalLinksResponse Clone()
        {
            GetListOfAllKnownLogicalLinksResponse rtn = new GetListOfAllKnownLogicalLinksResponse();
            rtn.LinkMacs = this.LinkMacs.Clone();
            return rtn;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
