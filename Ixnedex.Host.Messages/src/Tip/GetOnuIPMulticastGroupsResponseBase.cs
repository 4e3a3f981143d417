/*
 * Holds a response that pairs one Onu MAC address with a list of OnuMulticastGroupConfig entries,
 * and converts it to and from a byte stream. Pack writes Onu, then the entry count as a single
 * byte, then each entry. Unpack reads in the same order and clears Groups first, so the list is
 * rebuilt from the count byte. GetByteLength adds up the same parts. The property setters reject
 * null and raise PropertyChanged only when a value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using G=Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuIPMulticastGroupsResponseBase : PackableNotifyBase, IEquatable<GetOnuIPMulticastGroupsResponseBase>
    {
        private Utilities.MacAddress onu;
        /// <summary>
        /// Created with the parameterless BoundedList constructor. The Groups setter accepts only
        /// lists with the same MinimumEntries and MaximumEntries, so these limits stay with the
        /// object for its whole life.
        /// </summary>
        private BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig> groups;
        /// <summary>
        /// Initializes a new instance of the GetOnuIPMulticastGroupsResponseBase class
        /// </summary>
        public GetOnuIPMulticastGroupsResponseBase() : base()
        {
            this.onu = new Utilities.MacAddress();
            this.groups = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig>();
        }
        /// <summary>
        /// Initializes a new instance of the GetOnuIPMulticastGroupsResponseBase class with the specified values
        /// </summary>
        public GetOnuIPMulticastGroupsResponseBase(G::MacAddress onu, IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig> groups) : this()
        {
            this.Onu = onu;
            // Runs after this() has made an empty list, so the given entries are appended to it
            // rather than replacing it. Onu is set first through its setter, so a null address
            // throws ArgumentNullException before any entry is added.
            this.Groups.AddRange(groups);
        }
        /// <summary>
        /// Initializes a new instance of the GetOnuIPMulticastGroupsResponseBase class with the specified values
        /// </summary>
        public GetOnuIPMulticastGroupsResponseBase(G::MacAddress onu, params Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig[] groups) : this()
        {
            this.Onu = onu;
            // With the params form, a call that lists no entries passes an empty array, and Groups
            // stays empty.
            this.Groups.AddRange(groups);
        }
        public G::MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == this.Onu)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        /// <summary>
        /// Gets the number of elements in Groups
        /// </summary>
        public System.Byte GroupsCount
        {
            // The count is cast to a byte because Pack writes it as one byte and Unpack reads it
            // back with ReadByte.
            get { return ((System.Byte)(this.Groups.Count)); }
        }
        
        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig> Groups
        {
            get { return this.groups; }
            set
            {
                if (value == this.Groups)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Comparing both limits keeps the bounds the list was built with. A list created
                // with other limits throws ArgumentException even when its entries would fit.
                if ((value.MinimumEntries != this.groups.MinimumEntries) || (value.MaximumEntries != this.groups.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.groups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        public bool Equals(GetOnuIPMulticastGroupsResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Two responses match when their Onu values are Equals and their Groups hold equal
            // entries by EntriesEqual. A null argument gives false.
            return (Onu.Equals(other.Onu) && Groups.EntriesEqual(other.Groups));
            
        }

        /// <summary>
        /// Packs the object contents into a binary writer
        /// </summary>
        /// <param name="writer">Stream to pack object contents into</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            // The count byte must sit between Onu and the entries, because Unpack reads it there
            // to learn how many entries follow.
            writer.Write(this.GroupsCount);
            for (var i1 = 0; i1 < this.Groups.Count; ++i1)
            {
                this.Groups[i1].Pack(writer);
            }
        }
        
        /// <summary>
        /// Unpacks binary data into the object and validates its field's values
        /// </summary>
        /// <param name="reader">Binary data needing to be unpacked</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception while reading the address, such as the stream running out, becomes
                // a MessageUnpackException naming Onu.
                this.Onu.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            System.Byte expected_groups = 0;
            try
            {
                expected_groups = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("GroupsCount");
            }
            try
            {
                // Clearing first drops entries left from an earlier Unpack. The loop then reads
                // until the list size equals the count byte, so a count of 0 leaves Groups empty.
                this.Groups.Clear();
                while (this.Groups.Count < expected_groups)
                {
                    Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig temp = new Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig();
                    temp.Unpack(reader);
                    this.Groups.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only a MessageUnpackException from an entry is wrapped here, with Groups put
                // ahead of that entry's FailurePath; other exception types pass out unchanged. If
                // an entry fails, Onu is already updated and Groups keeps the entries added before
                // the failure.
                throw new MessageUnpackException("Groups", e.FailurePath);
            }
        }

        /// <summary>
        /// Adds 6 bytes for Onu and 1 for the count byte, then each entry's own length. For two
        /// entries of 10 bytes each, the result is 6 + 1 + 20 = 27.
        /// </summary>
        public virtual int GetByteLength()
        {
            int offset = 0;
            offset += 6;
            offset += 1;
            for (var i1 = 0; i1 < this.Groups.Count; ++i1)
            {
                offset += this.Groups[i1].GetByteLength();
            }
            return offset;
        }
    }
}
