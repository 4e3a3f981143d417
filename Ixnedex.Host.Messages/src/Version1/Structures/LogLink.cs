/*
 * Represents a logical link address as a 6-byte MAC followed by a 32-bit reserved value, 10 bytes
 * on the wire. Pack and Unpack handle the two fields in that order, and messages such as
 * L3DynamicIPUnbindMessage embed it. Setters raise PropertyChanged on change, and
 * LogLinkDescriptor exposes both fields, showing Reserved in hex.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structure
    public class LogLink : PackableNotifyBase, ICustomType, ICloneable, IEquatable<LogLink>
    {
        private MacAddress linkMac;
        private UInt32 reserved;

        public LogLink()
        {
            linkMac = new MacAddress();
            reserved = 0;
        }
        /// <summary>
        /// Runs the default constructor first, so the setters compare against initialized fields;
        /// both values then pass through the setters and their checks.
        /// </summary>
        public LogLink(MacAddress linkMac, UInt32 reserved)
            : this()
        {
            LinkMac = linkMac;
            Reserved = reserved;
        }
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == LinkMac) return;
                if (value == null) throw new ArgumentNullException();
                linkMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
            }
        }
        public UInt32 Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved) return;
                reserved = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }
        /// <summary>
        /// Equal only when both the MAC and the reserved value match.
        /// </summary>
        public bool Equals(LogLink other)
        {
            if ((object)other == null) return false;
            if (LinkMac.Equals(other.LinkMac)
                && Reserved.Equals(other.Reserved)
            )
                return true;
            return false;
        }
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            // BinaryWriter writes the UInt32 as four little-endian bytes.
            writer.Write(Reserved);
        }
        public LogLink Clone()
        {
            LogLink cloned = new LogLink();
            cloned.LinkMac = LinkMac.Clone();
            cloned.Reserved = Reserved;
            return cloned;
        }
        /// <summary>
        /// 6 bytes for the MAC plus sizeof(UInt32) = 4 gives 10, the figure
        /// L3DynamicIPUnbindMessage uses for its Link.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += sizeof(UInt32);
            return length;
        }
        /// <summary>
        /// Reads in the same order Pack writes. Any failure is rethrown as MessageUnpackException
        /// naming the field, and L3DynamicIPUnbindMessage wraps that under "Link".
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { LinkMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkMac"); }
            try { Reserved = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
        }
        object ICloneable.Clone() { return Clone(); }
    }
    #endregion Structure

    #region FieldDescriptor
    internal class LogLinkDescriptor : StructureDescriptor<LogLink>
    {
        public LogLinkDescriptor()
            : base(
                "LogLink",
                "Log Link",
                "A Logical Link address",
                Categories.Misc) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new LogLink_LinkMacFieldDescriptor(),
                new LogLink_ReservedFieldDescriptor(),
            };
        }
    }

    internal class LogLink_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, LogLink>
    {
        public LogLink_LinkMacFieldDescriptor() : base("LinkMac", "Link MAC", "Logical Link MAC Address") { }

        public override MacAddress GetValue(LogLink parent) { return parent.LinkMac; }
        public override void SetValue(LogLink parent, MacAddress value) { parent.LinkMac = value; }
    }

    internal class LogLink_ReservedFieldDescriptor : FieldDescriptor<UInt32, LogLink>
    {
        public LogLink_ReservedFieldDescriptor() : base("Reserved", "Reserved", "4 bytes of 0") { }
        /// <summary>
        /// Shown in hex because the field is a raw reserved value, described as four zero bytes.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
        public override uint GetValue(LogLink parent) { return parent.Reserved; }
        public override void SetValue(LogLink parent, UInt32 value) { parent.Reserved = value; }
    }
    #endregion FieldDescriptor
}
