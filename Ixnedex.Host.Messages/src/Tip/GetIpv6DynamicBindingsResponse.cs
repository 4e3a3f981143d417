/*
 * Holds the response to the IPv6 dynamic bindings request: a DestID and a bounded list of binding
 * entries. Pack writes DestID, then the entry count, then each entry. Unpack reads them back in
 * the same order and rebuilds the list in place. GetByteLength predicts the packed size. Clone and
 * Equals work on the same two values. Setters raise PropertyChanged only when a value actually
 * changes.
 */
using System;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv6DynamicBindingsResponse : PackableNotifyBase, IMessageResponse, IBytePackable, IHasByteLength, ICloneable, IEquatable<GetIpv6DynamicBindingsResponse>
    {

        private UInt16 destID;
        /// <summary>
        /// Set in the constructor and never null afterwards; the Entries setter rejects null.
        /// </summary>
        private BoundedList<Structures.IPv6DynamicBindingEntry> entries;
        
        
        public GetIpv6DynamicBindingsResponse()
        {
            this.destID = 0;
            this.entries = new BoundedList<Structures.IPv6DynamicBindingEntry>();
        }
        
        public UInt16 DestID
        {
            get
            {
                return destID;
            }
            set
            {
                // Returning early on an equal value stops PropertyChanged from firing when nothing
                // changed.
                if(value == this.DestID)
                    return;
                this.destID = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }
        /// <summary>
        /// Has no backing field. The count is always Entries.Count at the time of the call, so the
        /// count that is packed matches the entries written after it.
        /// </summary>
        public UInt16 EntriesCount
        {
            get
            {
                return (UInt16) Entries.Count;
            }
        }
        public BoundedList<Structures.IPv6DynamicBindingEntry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                // Reference comparison: assigning the current list does nothing and raises no
                // event.
                if(value == this.Entries)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so the bounds set in the constructor stay in force.
                if(value.MinimumEntries != entries.MinimumEntries
                    || value.MaximumEntries != this.entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and " +
                        "MaximumEntries must match current value");
                entries = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
            }
        }
        
        /// <summary>
        /// The message ID value of this message
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x1E3;
            }
        }
        
        /// <summary>
        /// Determines whether another object has the same field values as this one
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>Whether or not the objects are equal</returns>
        public bool Equals(GetIpv6DynamicBindingsResponse other)
        {
            if(other == null)
                return false;
            // DestID is compared by value and the lists through EntriesEqual rather than by
            // reference.
            return 
                this.DestID.Equals(other.DestID)  
                && this.Entries.EntriesEqual(other.Entries)  
                ;
        }

        /// <summary>
        /// Serialize this object into a binary stream
        /// </summary>
        /// <param name="writer">The writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            
            // Layout: 2-byte DestID, 2-byte count, then each entry's own packed bytes. Two entries
            // give 2 + 2 + the bytes of both entries.
            writer.Write(this.DestID);
            writer.Write(this.EntriesCount);
            for(int i = 0; i < Entries.Count; i++)
            {
                this.Entries[i].Pack(writer);
            }
        }

        /// <summary>
        /// Deserialize from a binary stream
        /// </summary>
        /// <param name="reader">The reader containing the binary data</param>
        public override void Unpack(BinaryReader reader)
        {
            
            
            try
            {
                
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            // This local hides the property and holds the count read from the stream, not the
            // current list size.
            UInt16 EntriesCount = 0;
            try
            {
                EntriesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                // The list is cleared first so that unpacking into a reused object replaces its
                // old entries instead of adding to them. The loop then reads entries until the
                // list holds as many as the stream's count. A count of 0 reads no entries.
                this.Entries.Clear();
                while(this.Entries.Count < EntriesCount)
                {
                    
                    Structures.IPv6DynamicBindingEntry item = new Structures.IPv6DynamicBindingEntry();
                    item.Unpack(reader);
                    this.Entries.Add(item);
                }
            }
            catch (MessageUnpackException x)
            {
                // Only MessageUnpackException is caught here. It is thrown again with "Entries"
                // added to the inner failure path, and other exceptions pass through unchanged.
                throw new MessageUnpackException ("Entries",x.FailurePath);
            }
            
        }

        /// <summary>
        /// The number of bytes of packed data this object contains
        /// </summary>
        /// <returns>The byte length</returns>
        public virtual int GetByteLength()
        {
            int result = 0;
            
            result += 2;
            
            result += 2;
            
            // Each entry is counted as 47 bytes. With 3 entries the total is 2 + 2 + 141 = 145.
            result += (Entries.Count * 47);
            
            return result;
        }

        /// <summary>
        /// Perform a deep copy of this object
        /// </summary>
        /// <returns>The copy, which is fully independent from this object</returns>
        public GetIpv6DynamicBindingsResponse Clone()
        {
            GetIpv6DynamicBindingsResponse copy = new GetIpv6DynamicBindingsResponse();
            
            copy.DestID = this.DestID;
            // The cloned list goes through the Entries setter, so its bounds must match those of
            // the copy's new list.
            copy.Entries = this.Entries.Clone();
            
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
