using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps the last IPv6 dynamic bindings fetched for one destination ID, and can send the query
    /// again through the stored connection.
    /// </summary>
    public class GetIpv6DynamicBindingsUtil : PackableNotifyBase, ICloneable, IEquatable<GetIpv6DynamicBindingsUtil>
    {
        private OltCommunication olt;

        private UInt16 destID;
        private BoundedList<Structures.IPv6DynamicBindingEntry> entries;

        public GetIpv6DynamicBindingsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            this.destID = 0;
            this.entries = new BoundedList<Structures.IPv6DynamicBindingEntry>();
        }

        public GetIpv6DynamicBindingsUtil() : this(null) { }


        public UInt16 DestID
    {
        get
        {
            return destID;
        }
        set
        {
            if(value == this.DestID)
                return;
            this.destID = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
        }
    }
        /// <summary>
        /// Derived from the list rather than stored. The cast keeps only the low 16 bits, so 65,536
        /// entries would report a count of 0.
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
            if(value == this.Entries)
                return;
            if(value == null)
                throw new ArgumentNullException();
            // A replacement list must keep the same entry bounds as the current one.
            if(value.MinimumEntries != entries.MinimumEntries
                || value.MaximumEntries != this.entries.MaximumEntries)
                throw new ArgumentException("MinimumEntries and " +
                    "MaximumEntries must match current value");
            entries = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
        }
    }
    
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        
        /// <summary>
        /// Request that the utility take on the values returned by the OLT
        /// </summary>
        public void Get()
        {
            // TryGet reports failures in its result, and this call turns them into exceptions.
            TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Request that the utility take on the values returned by the OLT
        /// </summary>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult TryGet()
        {
            GetIpv6DynamicBindingsRequest request = new GetIpv6DynamicBindingsRequest();
            // The destination ID sent comes from this object; the send result rejects any response
            // whose ID differs.
            request.DestID = this.DestID;
            
             
            
            GetIpv6DynamicBindingsRequest.SendResult result = request.TrySend(olt);
            // On failure DestID and Entries stay as they were.
            if(result.IsSuccess)
            {
                this.DestID = result.Response.DestID;
                // The response list is taken over directly rather than copied.
                this.Entries = result.Response.Entries;
            }

            return result;
        }

        /// <summary>
        /// Perform a deep copy of this object
        /// </summary>
        /// <returns>The copy, which is fully independent from this object</returns>
        public GetIpv6DynamicBindingsUtil Clone()
        {
            GetIpv6DynamicBindingsUtil copy = new GetIpv6DynamicBindingsUtil(this.olt);

            copy.DestID = this.DestID;
            // The list is deep-copied and the connection is shared.
            copy.Entries = this.Entries.Clone();

            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines whether another object has the same field values as this one
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>Whether or not the objects are equal</returns>
        public bool Equals(GetIpv6DynamicBindingsUtil other)
        {
            if(other == null)
                return false;
            return this.DestID.Equals(other.DestID)
                && this.Entries.EntriesEqual(other.Entries);
        }
        
        /// <summary>
        /// Serialize this object into a binary stream
        /// </summary>
        /// <param name="writer">The writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DestID);
            // The 16-bit count goes before the entries so the reader knows how many entries
            // follow.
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
                this.DestID = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            // This local hides the EntriesCount property and holds the count read from the stream.
            UInt16 EntriesCount = 0;
            try
            {
                EntriesCount = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                this.Entries.Clear();
                // The loop stops at the prefixed count, not at the end of the stream, so any
                // trailing bytes are left unread.
                while(this.Entries.Count < EntriesCount)
                {
                    Structures.IPv6DynamicBindingEntry item = new Structures.IPv6DynamicBindingEntry();
                    item.Unpack(reader);
                    this.Entries.Add(item);
                }
            }
            catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException("Entries", ex.FailurePath);
            }
        }
    }
}
