/*
 * Holds the six values of an autonomous IPv6 binding: a destination ID, a Duid, a prefix length,
 * an IPv6 address and two MAC addresses. Each field has a setter that raises PropertyChanged. Pack
 * and Unpack process the fields in one fixed order: DestID, Duid, PrefixLen, Addr, LinkMac,
 * SwitchingMac. GetByteLength reports a constant 41 bytes. The constructor creates every
 * reference-typed field and the setters reject null, so those fields are never null and Unpack can
 * fill them in place. The descriptor classes expose each field through GetValue and SetValue,
 * which go through the same properties.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class AutoIPv6BindParams : PackableNotifyBase, ICustomType, IEquatable<AutoIPv6BindParams>, ICloneable
    {
        #region Fields
        private UInt16 destID;
        /// <summary>
        /// Duid, Addr and both MAC fields are objects that Unpack fills in place rather than
        /// replacing.
        /// </summary>
        private Duid duid;
        private Byte prefixLen;
        private Ipv6Address addr;
        private MacAddress linkMac;
        private MacAddress switchingMac;
        #endregion

        #region Constructors
        /// <summary>
        /// Every reference field starts as a new instance, which both Unpack and the property
        /// getters rely on being non-null.
        /// </summary>
        public AutoIPv6BindParams()
        {
            destID = 0;
            duid = new Duid();
            prefixLen = 0;
            addr = new Ipv6Address();
            linkMac = new MacAddress();
            switchingMac = new MacAddress();
        }
        /// <summary>
        /// Values go through the setters, so a null argument throws ArgumentNullException. A value
        /// equal to its default raises no PropertyChanged.
        /// </summary>
        public AutoIPv6BindParams(UInt16 destID, Duid duid, Byte prefixLen, Ipv6Address addr, MacAddress linkMac, MacAddress switchingMac)
            : this()
        {
            DestID = destID;
            Duid = duid;
            PrefixLen = prefixLen;
            Addr = addr;
            LinkMac = linkMac;
            SwitchingMac = switchingMac;
        }
        #endregion

        #region Properties
        public UInt16 DestID {
            get {
                return destID;
            }
            set {
                // An unchanged value returns early, so no change event fires.
                if (value == this.DestID)
                    return;
                this.destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        public Duid Duid {
            get {
                return duid;
            }
            set {
                // The equality test runs before the null test. Because the field is never null, a
                // null value gets past the first test and is then rejected.
                if (value == this.Duid)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.duid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
            }
        }
        public Byte PrefixLen {
            get {
                return prefixLen;
            }
            set {
                if (value == this.PrefixLen)
                    return;
                this.prefixLen = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrefixLen"));
            }
        }
        public Ipv6Address Addr {
            get {
                return addr;
            }
            set {
                if (value == this.Addr)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
            }
        }
        public MacAddress LinkMac {
            get {
                return linkMac;
            }
            set {
                if (value == this.LinkMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        public MacAddress SwitchingMac {
            get {
                return switchingMac;
            }
            set {
                if (value == this.SwitchingMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.switchingMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SwitchingMac"));
            }
        }
        #endregion

        #region Methods and interfaces
        #region IEquatable<AutoIPv6BindParams>
        public bool Equals(AutoIPv6BindParams other)
        {
            if (other == null)
                return false;
            // All six fields must match; the checks stop at the first difference, in field order.
            return DestID.Equals(other.DestID)
                && Duid.Equals(other.Duid)
                && PrefixLen.Equals(other.PrefixLen)
                && Addr.Equals(other.Addr)
                && LinkMac.Equals(other.LinkMac)
                && SwitchingMac.Equals(other.SwitchingMac);
        }
        #endregion

        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 as 2 little-endian bytes. The Duid is packed next
            // through its IBytePackable implementation.
            writer.Write(DestID);
            ((IBytePackable)Duid).Pack(writer);
            // PrefixLen takes one byte. Addr, LinkMac and SwitchingMac then pack themselves in
            // that order.
            writer.Write(PrefixLen);
            Addr.Pack(writer);
            LinkMac.Pack(writer);
            SwitchingMac.Pack(writer);
        }
        #endregion
        #region ICloneable<AutoIPv6BindParams>
        public AutoIPv6BindParams Clone()
        {
            // Each reference field is replaced by its Clone, and the scalar values are copied
            // through the setters.
            AutoIPv6BindParams clone = new AutoIPv6BindParams();
            clone.DestID = DestID;
            clone.Duid = Duid.Clone();
            clone.PrefixLen = PrefixLen;
            clone.Addr = Addr.Clone();
            clone.LinkMac = LinkMac.Clone();
            clone.SwitchingMac = SwitchingMac.Clone();
            return clone;
        }
        #endregion

        #region IHasByteLength
        public int GetByteLength()
        {
            // Adds a fixed size per field, in Pack order: 2 + 10 + 1 + 16 + 6 + 6 = 41. It does
            // not ask the fields for their lengths.
            int length = 0;
            //DestID
            length += 2;
            //Duid
            length += 10;
            //PrefixLen
            length += 1;
            //Addr
            length += 16;
            //LinkMac
            length +=6;
            //SwitchingMac
            length +=6;
            return length;
        }
        #endregion

        #region IUnpackable
        public override void Unpack(BinaryReader reader)
        {
            // Fields are assigned as they are read, so a failure partway through leaves the
            // earlier fields already holding new values.
            try
            {
                // ReadUInt16 reads 2 little-endian bytes. Any failure, such as the stream ending,
                // becomes a MessageUnpackException naming DestID.
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            // Unlike the other fields, only MessageUnpackException is caught here. It is
            // re-wrapped with "Duid" in front of the inner path, while other exceptions escape
            // unchanged.
            try
            {
                ((IBytePackable)Duid).Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Duid", ex.FailurePath);
            }
            try
            {
                // Reads the one-byte prefix length and goes through the setter, so a changed value
                // raises PropertyChanged.
                PrefixLen = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PrefixLen");
            }
            try
            {
                // Addr is filled in place. Any exception is replaced by one naming Addr, dropping
                // the inner failure path, and the MAC fields below work the same way.
                Addr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Addr");
            }
            try
            {
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                SwitchingMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SwitchingMac");
            }
        }
        #endregion
        #region ICloneable<AutoIPv6BindParams> Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Describes the structure for the message framework under the Layer3 category, with its
    /// display name and description.
    /// </summary>
    internal class AutoIPv6BindParamsDescriptor : StructureDescriptor<AutoIPv6BindParams>
    {
        public AutoIPv6BindParamsDescriptor()
            : base("AutoIPv6BindParams", "Auto I Pv6 Bind Params", "Parameters for an autonomous IPv6 IP/MAC binding event", Categories.Layer3, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists the field descriptors in the same order that Pack writes the fields.
            return new IFieldDescriptor[]{
				new AutoIPv6BindParams_DestIDFieldDescriptor(),
				new AutoIPv6BindParams_DuidFieldDescriptor(),
				new AutoIPv6BindParams_PrefixLenFieldDescriptor(),
				new AutoIPv6BindParams_AddrFieldDescriptor(),
				new AutoIPv6BindParams_LinkMacFieldDescriptor(),
				new AutoIPv6BindParams_SwitchingMacFieldDescriptor()
			};
        }
    }

    /// <summary>
    /// Each field descriptor reads and writes through the matching property. So SetValue inherits
    /// that property's equality skip, null rejection and change notification.
    /// </summary>
    internal class AutoIPv6BindParams_DestIDFieldDescriptor : FieldDescriptor<UInt16, AutoIPv6BindParams>
    {
        public AutoIPv6BindParams_DestIDFieldDescriptor()
            : base("DestID", "Dest I D", "Destination ID")
        {
        }
        public override UInt16 GetValue(AutoIPv6BindParams parent)
        {
            return parent.DestID;
        }
        public override void SetValue(AutoIPv6BindParams parent, UInt16 value)
        {
            parent.DestID = value;
        }
    }
    internal class AutoIPv6BindParams_DuidFieldDescriptor : FieldDescriptor<Duid, AutoIPv6BindParams>
    {
        public AutoIPv6BindParams_DuidFieldDescriptor()
            : base("Duid", "Duid", "Client DUID")
        {
        }
        public override Duid GetValue(AutoIPv6BindParams parent)
        {
            return parent.Duid;
        }
        public override void SetValue(AutoIPv6BindParams parent, Duid value)
        {
            // Goes through the Duid setter, so a null value throws ArgumentNullException.
            parent.Duid = value;
        }
    }
    internal class AutoIPv6BindParams_PrefixLenFieldDescriptor : FieldDescriptor<Byte, AutoIPv6BindParams>
    {
        public AutoIPv6BindParams_PrefixLenFieldDescriptor()
            : base("PrefixLen", "Prefix Len", "Prefix length (0 indicates the next field is a full IP address, not a prefix)")
        {
        }
        public override Byte GetValue(AutoIPv6BindParams parent)
        {
            return parent.PrefixLen;
        }
        public override void SetValue(AutoIPv6BindParams parent, Byte value)
        {
            parent.PrefixLen = value;
        }
    }
    internal class AutoIPv6BindParams_AddrFieldDescriptor : FieldDescriptor<Ipv6Address, AutoIPv6BindParams>
    {
        public AutoIPv6BindParams_AddrFieldDescriptor()
            : base("Addr", "Addr", "IPv6 address/prefix")
        {
        }
        public override Ipv6Address GetValue(AutoIPv6BindParams parent)
        {
            return parent.Addr;
        }
        public override void SetValue(AutoIPv6BindParams parent, Ipv6Address value)
        {
            // Replaces the Addr object itself instead of filling the existing one the way Unpack
            // does.
            parent.Addr = value;
        }
    }
    internal class AutoIPv6BindParams_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, AutoIPv6BindParams>
    {
        public AutoIPv6BindParams_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "Link MAC address")
        {
        }
        public override MacAddress GetValue(AutoIPv6BindParams parent)
        {
            return parent.LinkMac;
        }
        public override void SetValue(AutoIPv6BindParams parent, MacAddress value)
        {
            // The LinkMac setter rejects null, and the same holds for SwitchingMac below.
            parent.LinkMac = value;
        }
    }
    internal class AutoIPv6BindParams_SwitchingMacFieldDescriptor : FieldDescriptor<MacAddress, AutoIPv6BindParams>
    {
        public AutoIPv6BindParams_SwitchingMacFieldDescriptor()
            : base("SwitchingMac", "Switching MAC", "Forwarding MAC address")
        {
        }
        public override MacAddress GetValue(AutoIPv6BindParams parent)
        {
            return parent.SwitchingMac;
        }
        public override void SetValue(AutoIPv6BindParams parent, MacAddress value)
        {
            parent.SwitchingMac = value;
        }
    }
}
