/*
 * Holds an ONU MAC address and a list of IGMP group entries, and serialises them as a 6-byte MAC,
 * one count byte, then 5 bytes per group. Pack, Unpack and GetByteLength all follow that order.
 * GroupsCount is derived from the list rather than stored. AddOnuIgmpGroupRequest inherits this
 * layout, so any change here also changes that message's wire format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuIgmpGroupsResponseBase : PackableNotifyBase, IEquatable<GetOnuIgmpGroupsResponseBase>
    {
        public GetOnuIgmpGroupsResponseBase()
            : base()
        {
            onu = new MacAddress();
            // The bounds of this initial list stay fixed for the object's lifetime, because the
            // Groups setter only accepts lists with the same minimum and maximum.
            groups = new BoundedList<OnuIgmpGroup>();
        }
        public GetOnuIgmpGroupsResponseBase(MacAddress onu, IEnumerable<OnuIgmpGroup> groups)
            : this()
        {
            Onu = onu;
            // Onu is set through its setter, so a null ONU throws before any groups are added.
            Groups.AddRange(groups);
        }
        public GetOnuIgmpGroupsResponseBase(MacAddress onu, params OnuIgmpGroup[] groups)
            : this()
        {
            Onu = onu;
            Groups.AddRange(groups);
        }
        
        MacAddress onu;
        /// <summary>
        /// Gets or sets the MAC address of the responding ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                if (value == Onu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        /// <summary>
        /// Gets the number of IGMP Group Address entries
        /// </summary>
        public byte GroupsCount
        {
            get
            {
                // The count is the list size cast to byte, so it fits the single count byte
                // written on the wire.
                return (byte)Groups.Count;
            }
        }
        
        BoundedList<OnuIgmpGroup> groups;
        /// <summary>
        /// Gets or sets the list of IGMP group address entries
        /// </summary>
        public BoundedList<OnuIgmpGroup> Groups
        {
            get
            {
                return groups;
            }
            set
            {
                // Skips only when given the same list instance. Any other list must be non-null
                // and keep the current bounds.
                if (object.ReferenceEquals(value, Groups))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }
        
        #region IEquatable<GetOnuIgmpGroupsResponseBase> Members

        public bool Equals(GetOnuIgmpGroupsResponseBase other)
        {
            if (other == null)
                return false;
            
            // Both the ONU and the group entries must match. The list objects themselves may
            // differ.
            return Onu.Equals(other.Onu)
                && Groups.EntriesEqual(other.Groups);
        }

        #endregion
        
        #region IBytePackable Members

        /// <summary>
        /// Serialise the message into the given binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            
            // The count goes before the entries so that Unpack knows how many 5-byte groups to
            // read.
            writer.Write(GroupsCount);
            // Iterates over the list itself, so the number of entries written matches the count
            // byte just taken from the same list.
            for (int i = 0; i < Groups.Count; ++i)
            {
                Groups[i].Pack(writer);
            }
            
        }

        /// <summary>
        /// Construct the message using the values from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            
            // This local shadows the GroupsCount property and holds the count read from the
            // stream, not the current list size.
            byte GroupsCount = 0;
            try
            {
                GroupsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GroupsCount");
            }
            
            try
            {
                // Clearing first means that unpacking into a reused instance replaces its groups
                // instead of appending to them.
                Groups.Clear();
                // For example, a count byte of 3 reads three groups, which is 15 bytes after the
                // count. A count of 0 reads none and leaves the list empty.
                while (Groups.Count < GroupsCount)
                {
                    OnuIgmpGroup temp = new OnuIgmpGroup();
                    temp.Unpack(reader);
                    Groups.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only a MessageUnpackException from a group is rewrapped under "Groups".
                // Exceptions raised by the list itself propagate unchanged.
                throw new MessageUnpackException("Groups", e.FailurePath);
            }
            
        }

        /// <summary>
        /// Determine how long this message will take when serialised
        /// </summary>
        public virtual int GetByteLength()
        {
            // Example: with 2 groups the length is 6 + 1 + 2 × 5 = 17 bytes, and with no groups it
            // is 7.
            int count = 0;
            
            count += 6; // MacAddress is always 6 bytes
            
            count += 1; // uint8_t
            
            for (int i = 0; i < Groups.Count; ++i)
            {
                count += 5; // OnuIgmpGroup is always 5 bytes
            }
            
            return count;
        }

        #endregion
    }
}
