using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The TelbezoMxuSnmpParamsIPv6 object represents the TELBEZO MxU SNMP Params IPv6 object value.
    /// </summary>
    public class TelbezoMxuSnmpParamsIPv6 : TelbezoMxuSnmpParamsBase, IEquatable<TelbezoMxuSnmpParamsIPv6>
    {
        /// <summary>
        /// Layout is version, 16-byte address, two 16-bit ports and three fixed 32-byte fields, 103
        /// bytes after the base header.
        /// </summary>
        private byte snmpVersion;
        private Ipv6Address trapHostIP;
        private UInt16 trapPort;
        private UInt16 snmpPort;
        private BoundedList<byte> securityName;
        private BoundedList<byte> communityForRead;
        private BoundedList<byte> communityForWrite;
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMxuSnmpParamsIPv6"/>
        /// class with default values.
        /// </summary>
        public TelbezoMxuSnmpParamsIPv6()
        {
            snmpVersion = 0;
            trapHostIP = new Ipv6Address();
            trapPort = 0;
            snmpPort = 0;
            // Each text field is bounded to exactly 32 entries, so it always occupies 32 bytes on
            // the wire whatever its content.
            securityName = new BoundedList<byte>(32, 32);
            communityForRead = new BoundedList<byte>(32, 32);
            communityForWrite = new BoundedList<byte>(32, 32);
            // Set through the base so the overriding Width setter, which only guards the value, is
            // not involved.
            base.Width = TelbezoMxuSnmpParamsWidth.IPv6;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMxuSnmpParamsIPv6"/>
        /// class with the specified parameters.
        /// </summary>
        /// <param name="snmpVersion">
        /// SNMP Version
        /// </param>
        /// <param name="trapHostIP">
        /// Trap Host IP Address
        /// </param>
        /// <param name="trapPort">
        /// Trap Port
        /// </param>
        /// <param name="snmpPort">
        /// SNMP Port
        /// </param>
        /// <param name="securityName">
        /// Security Name
        /// </param>
        /// <param name="communityForRead">
        /// Community For Read
        /// </param>
        /// <param name="communityForWrite">
        /// Community For Write
        /// </param>
        public TelbezoMxuSnmpParamsIPv6(byte snmpVersion, Ipv6Address trapHostIP, UInt16 trapPort, UInt16 snmpPort, IList<byte> securityName, IList<byte> communityForRead, IList<byte> communityForWrite)
            : this()
        {
            SnmpVersion = snmpVersion;
            TrapHostIP = trapHostIP;
            TrapPort = trapPort;
            SnmpPort = snmpPort;
            // SetEntries fills the 32-entry lists from the caller's data rather than replacing
            // them, so the fixed bounds are kept.
            SecurityName.SetEntries(securityName);
            CommunityForRead.SetEntries(communityForRead);
            CommunityForWrite.SetEntries(communityForWrite);
        }
        /// <summary>
        /// Gets or sets the SNMP Version value.
        /// </summary>
        public byte SnmpVersion
        {
            get
            {
                return snmpVersion;
            }
            set
            {
                if (value == SnmpVersion)
                {
                    return;
                }
                snmpVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SnmpVersion"));
            }
        }
        /// <summary>
        /// Gets or sets the Trap Host IP Address value.
        /// </summary>
        public Ipv6Address TrapHostIP
        {
            get
            {
                return trapHostIP;
            }
            set
            {
                // Compared before the null check, so assigning null while the current address
                // compares equal to null returns silently instead of throwing.
                if (value == TrapHostIP)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                trapHostIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrapHostIP"));
            }
        }
        /// <summary>
        /// Gets or sets the Trap Port value.
        /// </summary>
        public UInt16 TrapPort
        {
            get
            {
                return trapPort;
            }
            set
            {
                if (value == TrapPort)
                {
                    return;
                }
                trapPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrapPort"));
            }
        }
        /// <summary>
        /// Gets or sets the SNMP Port value.
        /// </summary>
        public UInt16 SnmpPort
        {
            get
            {
                return snmpPort;
            }
            set
            {
                if (value == SnmpPort)
                {
                    return;
                }
                snmpPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SnmpPort"));
            }
        }
        /// <summary>
        /// Gets or sets the Security Name value.
        /// </summary>
        public BoundedList<byte> SecurityName
        {
            get
            {
                return securityName;
            }
            set
            {
                if ((object)value == SecurityName)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement must also be bounded to 32 and 32, which keeps the packed length
                // fixed.
                if (value.MinimumEntries != securityName.MinimumEntries || value.MaximumEntries != securityName.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                securityName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecurityName"));
            }
        }
        /// <summary>
        /// Gets or sets the Community For Read value.
        /// </summary>
        public BoundedList<byte> CommunityForRead
        {
            get
            {
                return communityForRead;
            }
            set
            {
                if ((object)value == CommunityForRead)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != communityForRead.MinimumEntries || value.MaximumEntries != communityForRead.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                communityForRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommunityForRead"));
            }
        }
        /// <summary>
        /// Gets or sets the Community For Write value.
        /// </summary>
        public BoundedList<byte> CommunityForWrite
        {
            get
            {
                return communityForWrite;
            }
            set
            {
                if ((object)value == CommunityForWrite)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != communityForWrite.MinimumEntries || value.MaximumEntries != communityForWrite.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                communityForWrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommunityForWrite"));
            }
        }
        /// <summary>
        /// Gets or sets the Width classifier value for the object.
        /// </summary>
        public override TelbezoMxuSnmpParamsWidth Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                // Stores nothing; it only rejects any width other than IPv6 so the object cannot
                // be relabelled.
                if (value != TelbezoMxuSnmpParamsWidth.IPv6)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv6");
                }
            }
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this object.
        /// </param>
        public bool Equals(TelbezoMxuSnmpParamsIPv6 other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // All seven fields must match, with the three byte lists compared by entries rather
            // than by reference.
            return base.Equals(other) && SnmpVersion.Equals(other.SnmpVersion) && TrapHostIP.Equals(other.TrapHostIP) && TrapPort.Equals(other.TrapPort) && SnmpPort.Equals(other.SnmpPort) && SecurityName.EntriesEqual(other.SecurityName) && CommunityForRead.EntriesEqual(other.CommunityForRead) && CommunityForWrite.EntriesEqual(other.CommunityForWrite);
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this object.
        /// </param>
        public override bool Equals(TelbezoMxuSnmpParamsBase other)
        {
            return (object)other != null && typeof(TelbezoMxuSnmpParamsIPv6).IsAssignableFrom(other.GetType()) && Equals((TelbezoMxuSnmpParamsIPv6)other);
        }
        /// <summary>
        /// Writes the contents of this instance to the specified <see cref="BinaryWriter"/>.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(SnmpVersion);
            // The address writes itself; GetSpecificByteLength assumes it takes 16 bytes.
            TrapHostIP.Pack(writer);
            // Ports are written little-endian by BinaryWriter, so port 161 goes out as A1 00.
            writer.Write(TrapPort);
            writer.Write(SnmpPort);
            // No length prefixes are written for the three lists; the reader relies on each being
            // exactly 32 bytes.
            for (int index0 = 0; index0 < SecurityName.Count; index0++)
            {
                writer.Write(SecurityName[index0]);
            }
            for (int index1 = 0; index1 < CommunityForRead.Count; index1++)
            {
                writer.Write(CommunityForRead[index1]);
            }
            for (int index2 = 0; index2 < CommunityForWrite.Count; index2++)
            {
                writer.Write(CommunityForWrite[index2]);
            }
        }
        /// <summary>
        /// Creates a new <see cref="TelbezoMxuSnmpParamsIPv6"/> that is a copy of the current instance.
        /// </summary>
        public TelbezoMxuSnmpParamsIPv6 CloneSpecific()
        {
            TelbezoMxuSnmpParamsIPv6 clone = new TelbezoMxuSnmpParamsIPv6();
            clone.SnmpVersion = SnmpVersion;
            // Deep-copies the address and lists so changes to the clone stay separate from this
            // instance.
            clone.TrapHostIP = TrapHostIP.Clone();
            clone.TrapPort = TrapPort;
            clone.SnmpPort = SnmpPort;
            clone.SecurityName = SecurityName.Clone();
            clone.CommunityForRead = CommunityForRead.Clone();
            clone.CommunityForWrite = CommunityForWrite.Clone();
            return clone;
        }
        /// <summary>
        /// Returns the length in bytes for the message body or object for
        /// this instance. This length includes all fields in this type and
        /// their type's base types, but does not include any children object body lengths.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += sizeof(byte);  // SnmpVersion
            length += 16;  // TrapHostIP
            length += sizeof(UInt16);  // TrapPort
            length += sizeof(UInt16);  // SnmpPort
            // Fixed sizes: 1 + 16 + 2 + 2 + 3 × 32 = 117 bytes, regardless of the text content.
            length += 32 * sizeof(byte);  // SecurityName
            length += 32 * sizeof(byte);  // CommunityForRead
            length += 32 * sizeof(byte);  // CommunityForWrite
            return length;
        }
        /// <summary>
        /// Unpacks the object from the stream, throws an exception if the stream
        /// did not have enough data.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                SnmpVersion = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SnmpVersion");
            }
            try
            {
                // Unpacks into the existing address object in place, so any external reference to
                // TrapHostIP sees the new value.
                TrapHostIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TrapHostIP");
            }
            try
            {
                TrapPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TrapPort");
            }
            try
            {
                SnmpPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SnmpPort");
            }
            try
            {
                // Overwrites the entries the list already holds instead of adding, so exactly as
                // many bytes are read as the list currently contains, 32 when built by the
                // constructor.
                for (int index0 = 0; index0 < SecurityName.Count; index0++)
                {
                    SecurityName[index0] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SecurityName");
            }
            try
            {
                for (int index1 = 0; index1 < CommunityForRead.Count; index1++)
                {
                    CommunityForRead[index1] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CommunityForRead");
            }
            try
            {
                for (int index2 = 0; index2 < CommunityForWrite.Count; index2++)
                {
                    CommunityForWrite[index2] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CommunityForWrite");
            }
        }
        /// <summary>
        /// Returns a copy of this TelbezoMxuSnmpParamsIPv6.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
