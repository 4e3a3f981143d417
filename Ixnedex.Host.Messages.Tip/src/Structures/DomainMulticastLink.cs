/*
 * Defines a multicast link that refers to its flooding and IPMC paths by UInt16 ID instead of
 * embedding whole path structures. The layout is AllocOption as a UInt16, then for each list a
 * one-byte count followed by two bytes per ID, with flooding before IPMC. Pack, Unpack and
 * GetByteLength each walk that order and must stay in step. Both lists are created with bounds
 * (-1, 4), and their setters only accept replacements with the same bounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCom.Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class DomainMulticastLink : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DomainMulticastLink>
    {
        private DomainLinkAllocOption allocOption;
        private BoundedList<UInt16> floodingPathIDs;
        private BoundedList<UInt16> ipmcPathIDs;

        public DomainMulticastLink()
        {
            allocOption = DomainLinkAllocOption.UseBroadcast;
            floodingPathIDs = new BoundedList<UInt16>(-1, 4);
            ipmcPathIDs = new BoundedList<UInt16>(-1, 4);
        }

        /// <summary>
        /// Appends the given IDs after the default constructor has created the empty lists.
        /// </summary>
        public DomainMulticastLink(DomainLinkAllocOption allocOption, IEnumerable<UInt16> floodingPathIDs, IEnumerable<UInt16> ipmcPathIDs)
            : this()
        {
            this.AllocOption = allocOption;
            this.FloodingPathIDs.AddRange(floodingPathIDs);
            this.IpmcPathIDs.AddRange(ipmcPathIDs);
        }

        public DomainLinkAllocOption AllocOption
        {
            get { return allocOption; }
            set
            {
                allocOption = value;
            }
        }

        /// <summary>
        /// Computed from the list and written as one byte; the cast keeps only the low eight bits
        /// of Count.
        /// </summary>
        public byte FloodingPathIDsCount
        {
            get { return (byte)FloodingPathIDs.Count; }
        }

        /// <summary>
        /// The setter rejects null and any list whose bounds differ from the current list's, then
        /// stores the given list by reference.
        /// </summary>
        public BoundedList<UInt16> FloodingPathIDs
        {
            get { return floodingPathIDs; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != floodingPathIDs.MinimumEntries) || (value.MaximumEntries != floodingPathIDs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                floodingPathIDs = value;
            }
        }

        public byte IpmcPathIDsCount
        {
            get { return (byte)IpmcPathIDs.Count; }
        }

        public BoundedList<UInt16> IpmcPathIDs
        {
            get { return ipmcPathIDs; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != ipmcPathIDs.MinimumEntries) || (value.MaximumEntries != ipmcPathIDs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                ipmcPathIDs = value;
            }
        }

        /// <summary>
        /// Equal when the option matches and both ID lists have equal entries under EntriesEqual. A
        /// null argument gives false.
        /// </summary>
        public bool Equals(DomainMulticastLink other)
        {
            if (other == null)
            {
                return false;
            }
            return this.AllocOption.Equals(other.AllocOption)
                && this.FloodingPathIDs.EntriesEqual(other.FloodingPathIDs) 
                && this.IpmcPathIDs.EntriesEqual(other.IpmcPathIDs);
        }

        /// <summary>
        /// BinaryWriter writes each UInt16, including the enum value, as two little-endian bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((UInt16)this.AllocOption);
            writer.Write(this.FloodingPathIDsCount);
            for (int i = 0; i < this.FloodingPathIDs.Count; i++)
            {
                writer.Write(this.FloodingPathIDs[i]);
            }
            writer.Write(this.IpmcPathIDsCount);
            for (int i = 0; i < this.IpmcPathIDs.Count; i++)
            {
                writer.Write(this.IpmcPathIDs[i]);
            }
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Copies through the setters, so the cloned lists go through the null and bounds checks.
        /// </summary>
        public DomainMulticastLink Clone()
        {
            DomainMulticastLink ret = new DomainMulticastLink();
            ret.AllocOption = this.AllocOption;
            ret.FloodingPathIDs = this.FloodingPathIDs.Clone();
            ret.IpmcPathIDs = this.IpmcPathIDs.Clone();
            return ret;
        }
        
        /// <summary>
        /// Each ID takes a fixed two bytes, so no per-entry call is needed. For example, two
        /// flooding IDs and one IPMC ID give 2 + 1 + 4 + 1 + 2 = 10 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2; // AllocOption
            ret += 1; // FloodingPathIDsCount
            ret += 2 * this.FloodingPathIDs.Count;
            ret += 1; // IpmcPathIDsCount
            ret += 2 * this.IpmcPathIDs.Count;
            return ret;
        }
        
        /// <summary>
        /// Clears each list before filling it, so a reused instance replaces its IDs instead of
        /// adding to them. The first UInt16 is cast to the enum without any check that it is a
        /// named value. A short stream makes BinaryReader throw EndOfStreamException partway
        /// through, leaving some fields updated and others not.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.AllocOption = (DomainLinkAllocOption)reader.ReadUInt16();
            byte floodingPathIDsCount = reader.ReadByte();
            this.FloodingPathIDs.Clear();
            while (this.FloodingPathIDs.Count < floodingPathIDsCount)
            {
                UInt16 tempU16_1 = reader.ReadUInt16();
                this.FloodingPathIDs.Add(tempU16_1);
            }
            byte ipmcPathIDsCount = reader.ReadByte();
            this.IpmcPathIDs.Clear();
            while (this.IpmcPathIDs.Count < ipmcPathIDsCount)
            {
                UInt16 tempU16_2 = reader.ReadUInt16();
                this.IpmcPathIDs.Add(tempU16_2);
            }
        }
    }
}
