/*
 * Models one DHCPv6 relay-agent option insertion entry, made of a two-byte option code, a two-byte
 * count and that many raw data bytes. Pack and Unpack both use this layout. GetByteLength computes
 * the entry's size as 4 plus the data length. The descriptor class exposes the code, the derived
 * count and the data bytes as fields for the message framework, with the count read-only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class DhcpV6RelayAgentInsertionEntry : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DhcpV6RelayAgentInsertionEntry>
    {
        ushort optionCode = 0;
        /// <summary>
        /// Created with BoundedList's parameterless constructor; the OptionData setter requires any
        /// replacement to have the same minimum and maximum as this list.
        /// </summary>
        BoundedList<byte> optionData = new BoundedList<byte>();

        public DhcpV6RelayAgentInsertionEntry()
        {
        }

        /// <summary>
        /// Sets the code, then appends the given bytes to the data list.
        /// </summary>
        public DhcpV6RelayAgentInsertionEntry(ushort optionCode, IEnumerable<byte> optionData) : this()
        {
            OptionCode = optionCode;
            OptionData.AddRange(optionData);
        }

        /// <summary>
        /// DHCP option code
        /// </summary>
        public ushort OptionCode
        {
            get { return optionCode; }
            set { optionCode = value; }
        }

        /// <summary>
        /// Number of elements in Option Data
        /// </summary>
        public ushort OptionDataCount
        {
            // Derived from OptionData; the ushort cast matches the two-byte count Pack writes.
            get { return (ushort)OptionData.Count; }
        }

        /// <summary>
        /// DHCP option data (aribtrary byte string)
        /// </summary>
        public BoundedList<byte> OptionData
        {
            get { return optionData; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Keeps the list's bounds unchanged when the list is replaced.
                if (value.MinimumEntries != optionData.MinimumEntries || value.MaximumEntries != optionData.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                optionData = value;
            }
        }

        /// <summary>
        /// Equal when the codes match and the data bytes compare equal by EntriesEqual; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(DhcpV6RelayAgentInsertionEntry other)
        {
            if (other == null)
                return false;

            return
                (OptionCode.Equals(other.OptionCode)) &&
                (OptionData.EntriesEqual(other.OptionData));
        }

        /// <summary>
        /// Layout: two-byte code, two-byte count, then each data byte; BinaryWriter writes the
        /// ushort values little-endian.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(OptionCode);
            writer.Write((ushort)OptionDataCount);
            for (int i1 = 0; i1 < OptionData.Count; i1++)
            {
                // Writes a single byte per element, since the element type is byte.
                writer.Write(OptionData[i1]);
            }
        }

        /// <summary>
        /// Copies the code and assigns a clone of the data list through the setter, so its bounds
        /// are checked.
        /// </summary>
        public DhcpV6RelayAgentInsertionEntry Clone()
        {
            DhcpV6RelayAgentInsertionEntry obj = new DhcpV6RelayAgentInsertionEntry();
            obj.OptionCode = OptionCode;
            obj.OptionData = OptionData.Clone();
            return obj;
        }

        /// <summary>
        /// Two bytes each for the code and the count, plus one per data byte; five data bytes give
        /// 2 + 2 + 5 = 9.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 2;
            length += 2;
            length += OptionData.Count * 1;

            return length;
        }

        /// <summary>
        /// Reads in the order Pack writes; if the stream ends early, BinaryReader throws
        /// EndOfStreamException after the earlier fields are already set.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            OptionCode = reader.ReadUInt16();
            // The count is an unsigned 16-bit value, so it can ask for up to 65535 data bytes.
            ushort optionData = reader.ReadUInt16();
            // Cleared first, so reusing an instance does not append to earlier data.
            OptionData.Clear();
            // Reads one byte per pass until the list length equals the count; a count of zero
            // reads nothing further.
            while (OptionData.Count < optionData)
            {
                byte tmp = reader.ReadByte();
                OptionData.Add(tmp);
            }
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    /// <summary>
    /// Framework metadata for DhcpV6RelayAgentInsertionEntry, placed under the Layer3 category.
    /// </summary>
    sealed class DhcpV6RelayAgentInsertionEntryDescriptor : StructureDescriptor<DhcpV6RelayAgentInsertionEntry>
    {
        private class OptionCodeFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "OptionCode"; }
            }
            public override string LongName
            {
                get { return "Option Code"; }
            }
            public override string Description
            {
                get { return "DHCP option code"; }
            }

            /// <summary>
            /// Throws ArgumentNullException on a null parent and ArgumentException when the parent
            /// is of another type.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DhcpV6RelayAgentInsertionEntry)
                    return (parent as DhcpV6RelayAgentInsertionEntry).OptionCode;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DhcpV6RelayAgentInsertionEntry)
                    (parent as DhcpV6RelayAgentInsertionEntry).OptionCode = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class OptionDataCountFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "OptionDataCount"; }
            }
            public override string LongName
            {
                get { return "Option Data Count"; }
            }
            public override string Description
            {
                get { return "Number of elements in Option Data"; }
            }
            /// <summary>
            /// Read-only, because the value is the length of OptionData.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DhcpV6RelayAgentInsertionEntry)
                    return (parent as DhcpV6RelayAgentInsertionEntry).OptionDataCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class OptionDataFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            {
                get { return "OptionData"; }
            }
            public override string LongName
            {
                get { return "Option Data"; }
            }
            public override string Description
            {
                get { return "DHCP option data (aribtrary byte string)"; }
            }

            /// <summary>
            /// Passes null where the rule-list descriptors pass their list's maximum count.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(null, null, new OptionDataFieldDescriptor(), null); }

            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DhcpV6RelayAgentInsertionEntry)
                    return (parent as DhcpV6RelayAgentInsertionEntry).OptionData;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the OptionData setter and its bounds check.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DhcpV6RelayAgentInsertionEntry)
                    (parent as DhcpV6RelayAgentInsertionEntry).OptionData = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "DhcpV6RelayAgentInsertionEntry"; }
        }
        public override string LongName
        {
            get { return "Dhcp V6 Relay Agent Insertion Entry"; }
        }
        public override string Description
        {
            get { return "A single DHCP relay agent option insertion entry"; }
        }
        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }
        /// <summary>
        /// Yields the fields in wire order: code, count, data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new OptionCodeFieldDescriptor();
            yield return new OptionDataCountFieldDescriptor();
            yield return new OptionDataFieldDescriptor();
        }
    }
}
