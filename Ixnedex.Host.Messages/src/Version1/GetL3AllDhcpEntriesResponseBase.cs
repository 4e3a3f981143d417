using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Layout: a 2-byte Reserved field, a 1-byte entry count, then each OltL3LinkEntries packed in
	/// turn.
	/// </summary>
	public class GetL3AllDhcpEntriesResponseBase : PackableNotifyBase, IEquatable<GetL3AllDhcpEntriesResponseBase>
	{
		private ushort reserved;

		private BoundedList<Structures.OltL3LinkEntries> linkEntries;
		
        #region Constructor & Initialization

        public GetL3AllDhcpEntriesResponseBase()
		{
			// Reserved starts at 0.
			reserved = (ushort)0;
			linkEntries = new BoundedList<Structures.OltL3LinkEntries>();
		}

		public GetL3AllDhcpEntriesResponseBase(ushort reserved, IEnumerable<Structures.OltL3LinkEntries> linkEntries) : this()
		{
			Reserved = reserved;
			// AddRange goes through BoundedList, so any size limits it enforces apply to these
			// entries.
			LinkEntries.AddRange(linkEntries);
		}

		public GetL3AllDhcpEntriesResponseBase(ushort reserved, params Structures.OltL3LinkEntries[] linkEntries) : this()
		{
			Reserved = reserved;
			LinkEntries.AddRange(linkEntries);
		}
		
        #endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the ushort Reserved.
		/// RESERVED
		/// </summary>
		public ushort Reserved
		{
			get { return reserved; }
			set
			{
				if(value == Reserved) return;
				reserved = value;
		        OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
		
		/// <summary>
		/// Gets the byte LinkEntriesCount.
		/// Number of Link Entries in the Link Entries list.
		///
		/// (Range: from 1 to 45
		/// Default: 0
		/// Unit: N/A)
		/// </summary>
		public byte LinkEntriesCount
		{
			// The count is truncated to a byte, so more than 255 entries would wrap. For example,
			// 256 would be written as 0.
			get { return (byte)LinkEntries.Count; }
		}
		
		/// <summary>
		/// Gets or sets the Readonly.BoundedList(Of Readonly.OltL3LinkEntries) LinkEntries.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown if the value is set to null.</exception>
		/// <exception cref="ArgumentException"> Thrown if the value does not have a matching max and min value.</exception>
		public BoundedList<Structures.OltL3LinkEntries> LinkEntries
		{
			get { return linkEntries; }
			set
			{
				// Reference comparison: assigning the same list instance does nothing.
				if(value == LinkEntries) return;
				if(value == null) throw new ArgumentNullException();
				// A replacement list must have the same bounds as the current one, so the limits
				// cannot be changed by swapping lists.
				if(value.MinimumEntries != linkEntries.MinimumEntries ||
					value.MaximumEntries != linkEntries.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				linkEntries = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkEntries"));
			}
		}
                
        #endregion
		/// <summary>
		/// Determines a value indicating whether the GetL3AllDhcpEntriesResponseBase parameter is
		/// considered equal by value to the current GetL3AllDhcpEntriesResponseBase instance.
		/// </summary>
		/// <param name="other">The GetL3AllDhcpEntriesResponseBase to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetL3AllDhcpEntriesResponseBase other)
		{
			if ((object)other == null) return false;
			// Entries are compared by content, through EntriesEqual.
			return  Reserved.Equals(other.Reserved) && LinkEntries.EntriesEqual(other.LinkEntries);
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
            var thiss_ReservedType = (ushort)Reserved;
            // BinaryWriter writes the ushort in little-endian order.
            writer.Write(thiss_ReservedType);

            // The count is written before the entries. Unpack relies on it to know how many to
            // read.
            var thiss_LinkEntriesCount = (byte)LinkEntriesCount;
            writer.Write(thiss_LinkEntriesCount);
            
            for (int i = 0; i < LinkEntries.Count; i++)
            {
                LinkEntries[i].Pack(writer);
            }
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ushort thisReserved;
                thisReserved = reader.ReadUInt16();
                Reserved = thisReserved;
            }
            catch (Exception)
            {
                // The original error is dropped; only the field name is reported.
                throw new MessageUnpackException("Reserved");
            }

            // Held in a local because LinkEntriesCount is derived from the list and has no setter.
            byte thisLinkEntriesCount = default(byte);
            try
            {
                thisLinkEntriesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkEntriesCount");
            }


            try
            {
                // Clears old entries so that unpacking replaces the list rather than adding to it.
                LinkEntries.Clear();
                // Reads exactly the declared count. A count of 0 leaves the list empty.
                while (LinkEntries.Count < thisLinkEntriesCount)
                {
                    var LinkEntriesItem = new Structures.OltL3LinkEntries();
                    LinkEntriesItem.Unpack(reader);
                    LinkEntries.Add(LinkEntriesItem);	
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("LinkEntries", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public virtual int GetByteLength()
        {
            int __byteLength = 0;
            __byteLength += 2;		// Length of thiss_Reserved
            __byteLength += 1;		// Length of thiss_LinkEntriesCount
            // Per-entry lengths are summed. For example, an empty list gives 2 + 1 = 3 bytes.
            for (int i = 0; i < LinkEntries.Count; i++)
            {
                __byteLength += LinkEntries[i].GetByteLength();
            }
            return __byteLength;
        }
	}
}
