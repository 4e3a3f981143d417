/*
 * Maps the IPv6 SNMP settings structure onto descriptor objects that editors can walk. One
 * structure descriptor hands out seven field descriptors, each reading and writing a single
 * property of the instance it is given. A separate enum descriptor names the two byte values of
 * the global parameters width. Every write goes through the structure's own property setters, so
 * their equality short-circuit, change notification and null and bound checks apply to edits made
 * here just as they do to code that sets the properties directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes the IPv6 SNMP settings to editors; the field order below matches the wire order
    /// used in Pack.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6Descriptor : StructureDescriptor<TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6Descriptor() : base("TelbezoMxuSnmpParamsIPv6", "TELBEZO MxU SNMP Params IPv6", "", Categories.Misc, null)
        {
        }
        /// <summary>
        /// Builds a fresh seven-element array on each call, so changing the returned array has no
        /// effect on later calls or other callers.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] TelbezoMxuSnmpParamsIPv6Fields = new IFieldDescriptor[7];
            TelbezoMxuSnmpParamsIPv6Fields[0] = new TelbezoMxuSnmpParamsIPv6_SnmpVersionFieldDescriptor();
            TelbezoMxuSnmpParamsIPv6Fields[1] = new TelbezoMxuSnmpParamsIPv6_TrapHostIPFieldDescriptor();
            TelbezoMxuSnmpParamsIPv6Fields[2] = new TelbezoMxuSnmpParamsIPv6_TrapPortFieldDescriptor();
            TelbezoMxuSnmpParamsIPv6Fields[3] = new TelbezoMxuSnmpParamsIPv6_SnmpPortFieldDescriptor();
            TelbezoMxuSnmpParamsIPv6Fields[4] = new TelbezoMxuSnmpParamsIPv6_SecurityNameFieldDescriptor();
            TelbezoMxuSnmpParamsIPv6Fields[5] = new TelbezoMxuSnmpParamsIPv6_CommunityForReadFieldDescriptor();
            TelbezoMxuSnmpParamsIPv6Fields[6] = new TelbezoMxuSnmpParamsIPv6_CommunityForWriteFieldDescriptor();
            return TelbezoMxuSnmpParamsIPv6Fields;
        }
    }
    /// <summary>
    /// Setting the same version again is a no-op in the property and raises no change event.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6_SnmpVersionFieldDescriptor : FieldDescriptor<byte, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_SnmpVersionFieldDescriptor() : base("SnmpVersion", "SNMP Version", "SNMP Version")
        {
        }
        public override byte GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.SnmpVersion;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, byte value)
        {
            parent.SnmpVersion = value;
        }
    }
    /// <summary>
    /// SetValue passes the value straight to TrapHostIP, so a null address throws from that setter
    /// rather than here. GetValue returns the structure's live address object, not a copy.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6_TrapHostIPFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_TrapHostIPFieldDescriptor() : base("TrapHostIP", "Trap Host IP Address", "Trap Host IP Address")
        {
        }
        public override Ipv6Address GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.TrapHostIP;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, Ipv6Address value)
        {
            parent.TrapHostIP = value;
        }
    }
    /// <summary>
    /// The UInt16 type itself limits the port to 0 to 65535, so this descriptor needs no range
    /// check.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6_TrapPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_TrapPortFieldDescriptor() : base("TrapPort", "Trap Port", "Trap Port")
        {
        }
        public override UInt16 GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.TrapPort;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, UInt16 value)
        {
            parent.TrapPort = value;
        }
    }
    /// <summary>
    /// Same pattern as the trap port; the two ports are separate properties and raise separate
    /// change events.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6_SnmpPortFieldDescriptor : FieldDescriptor<UInt16, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_SnmpPortFieldDescriptor() : base("SnmpPort", "SNMP Port", "SNMP Port")
        {
        }
        public override UInt16 GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.SnmpPort;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, UInt16 value)
        {
            parent.SnmpPort = value;
        }
    }
    /// <summary>
    /// GetValue returns the structure's own list, so an editor that changes its entries alters the
    /// structure in place. SetValue instead replaces the list and fails with ArgumentException
    /// unless the new list is also bounded to 32 and 32.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6_SecurityNameFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_SecurityNameFieldDescriptor() : base("SecurityName", "Security Name", "Security Name")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum of 32 tell editors the list length is fixed, matching the bounds
            // set in the constructor and checked in the setter.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }
        public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.SecurityName;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, BoundedList<byte> value)
        {
            parent.SecurityName = value;
        }
    }
    /// <summary>
    /// Identical in shape to the security name descriptor; it differs only in the property it
    /// targets.
    /// </summary>
    internal class TelbezoMxuSnmpParamsIPv6_CommunityForReadFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_CommunityForReadFieldDescriptor() : base("CommunityForRead", "Community For Read", "Community For Read")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Same fixed 32-entry bounds as the security name, so editors cannot resize the read
            // community.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }
        public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.CommunityForRead;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, BoundedList<byte> value)
        {
            parent.CommunityForRead = value;
        }
    }
    internal class TelbezoMxuSnmpParamsIPv6_CommunityForWriteFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsIPv6>
    {
        public TelbezoMxuSnmpParamsIPv6_CommunityForWriteFieldDescriptor() : base("CommunityForWrite", "Community For Write", "Community For Write")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Same fixed 32-entry bounds, keeping the write community at its 32-byte wire size.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }
        public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsIPv6 parent)
        {
            return parent.CommunityForWrite;
        }
        public override void SetValue(TelbezoMxuSnmpParamsIPv6 parent, BoundedList<byte> value)
        {
            // Replacing the list raises a CommunityForWrite change event, while passing the same
            // reference returns early with no event.
            parent.CommunityForWrite = value;
        }
    }
    /// <summary>
    /// Width values for the global parameters structure, listed here alongside the IPv6 settings
    /// descriptors.
    /// </summary>
    internal class TelbezoMxuGlobalParamsWidthDescriptor : EnumDescriptor<TelbezoMxuGlobalParamsWidth, byte>
    {
        /// <summary>
        /// Describes TelbezoMxuGlobalParamsWidth, not the TelbezoMxuSnmpParamsWidth type used by
        /// TelbezoMxuSnmpParamsIPv6, with byte as the underlying value type.
        /// </summary>
        public TelbezoMxuGlobalParamsWidthDescriptor() : base("TelbezoMxuGlobalParamsWidth", "TELBEZO MxU Global Params Width", "", Categories.Misc, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] TelbezoMxuGlobalParamsWidthEnums = new EnumEntryDescriptor<byte>[2];
            // 17 and 41 are the byte values for the IPv4 and IPv6 widths as given.
            TelbezoMxuGlobalParamsWidthEnums[0] = new EnumEntryDescriptor<byte>("IPv4", "IPv4", "", 17);
            TelbezoMxuGlobalParamsWidthEnums[1] = new EnumEntryDescriptor<byte>("IPv6", "IPv6", "", 41);
            return TelbezoMxuGlobalParamsWidthEnums;
        }
    }
}
