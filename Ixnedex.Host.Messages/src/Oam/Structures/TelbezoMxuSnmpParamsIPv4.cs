/*
 * Holds one SNMP parameter block for an IPv4 trap host and converts it to and from its fixed
 * binary layout. The layout is a version byte, the trap host address, two 16-bit ports, and three
 * 32-byte lists. The parameterless constructor fixes the base classifier at IPv4. Pack writes the
 * fields in a set order, UnpackClassifiedFields reads them back in that same order, and
 * GetSpecificByteLength must stay in step with both. The property setters raise PropertyChanged
 * only when a value actually changes. Equality compares the list contents rather than the list
 * references.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class TelbezoMxuSnmpParamsIPv4

    /// <summary>
    /// Encloses a Telbezo Mxu Snmp Params IPv4.
    /// This class is NOT thread safe in general. You must lock on SyncRoot around
    /// thread-critical operations.
    /// </summary>
    public class TelbezoMxuSnmpParamsIPv4 : TelbezoMxuSnmpParamsBase, IEquatable<TelbezoMxuSnmpParamsIPv4>
    {
        /// <summary>
        /// Written as a single byte ahead of every other field in this class's part of the packed
        /// form.
        /// </summary>
        private byte snmpVersion;
        /// <summary>
        /// Never null after construction, because the constructor creates a default address and the
        /// setter rejects null.
        /// </summary>
        private global::Utilities.IpAddress trapHostIP;
        private ushort trapPort;
        private ushort snmpPort;
        /// <summary>
        /// This list and the two below are created with minimum and maximum both 32, so each one
        /// always packs and unpacks exactly 32 bytes.
        /// </summary>
        private BoundedList<byte> securityName;
        private BoundedList<byte> communityForRead;
        private BoundedList<byte> communityForWrite;

        /// <summary>
        /// Writes base.Width directly rather than going through the overridden Width property,
        /// whose setter only validates and stores nothing.
        /// </summary>
        public TelbezoMxuSnmpParamsIPv4()
        {
            snmpVersion = 0; /* assign default to not break INotifyPropertyChanged linking */
            trapHostIP = new global::Utilities.IpAddress(); /* assign default to not break INotifyPropertyChanged linking */
            trapPort = 0; /* assign default to not break INotifyPropertyChanged linking */
            snmpPort = 0; /* assign default to not break INotifyPropertyChanged linking */
            securityName = new BoundedList<byte>(32, 32); /* assign default to not break INotifyPropertyChanged linking */
            communityForRead = new BoundedList<byte>(32, 32); /* assign default to not break INotifyPropertyChanged linking */
            communityForWrite = new BoundedList<byte>(32, 32); /* assign default to not break INotifyPropertyChanged linking */
            
            // set the static classified fields
            base.Width = TelbezoMxuSnmpParamsWidth.IPv4;
        }

        /// <summary>
        /// Chaining to this() first is needed so that the three lists exist before SetEntries is
        /// called on them.
        /// </summary>
        public TelbezoMxuSnmpParamsIPv4(byte snmpVersion, global::Utilities.IpAddress trapHostIP, ushort trapPort, ushort snmpPort, IList<byte> securityName, IList<byte> communityForRead, IList<byte> communityForWrite) : this()
        {
            SnmpVersion = snmpVersion;
            TrapHostIP = trapHostIP;
            TrapPort = trapPort;
            SnmpPort = snmpPort;
            // The entries are placed into the existing 32-entry lists instead of replacing those
            // lists, so their bounds stay fixed.
            SecurityName.SetEntries(securityName);
            CommunityForRead.SetEntries(communityForRead);
            CommunityForWrite.SetEntries(communityForWrite);
        }

        public byte SnmpVersion
        {
            get { return this.snmpVersion; }
            set
            {
                // An unchanged value returns early, so assigning the same version raises no
                // PropertyChanged event.
                if (value == this.SnmpVersion) { return; }
                this.snmpVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SnmpVersion"));
            }
        }


        public global::Utilities.IpAddress TrapHostIP
        {
            get { return this.trapHostIP; }
            set
            {
                // The equality test runs before the null check, so assigning the current address
                // again is a silent no-op.
                if (value == this.TrapHostIP) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.trapHostIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrapHostIP"));
            }
        }


        public ushort TrapPort
        {
            get { return this.trapPort; }
            set
            {
                // BinaryWriter writes this as little-endian, so a port of 162 (0x00A2) goes out as
                // the bytes A2 00.
                if (value == this.TrapPort) { return; }
                this.trapPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrapPort"));
            }
        }


        public ushort SnmpPort
        {
            get { return this.snmpPort; }
            set
            {
                if (value == this.SnmpPort) { return; }
                this.snmpPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SnmpPort"));
            }
        }


        public BoundedList<byte> SecurityName
        {
            get { return this.securityName; }
            set
            {
                if (value == this.SecurityName) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must carry the same 32/32 bounds, which keeps the packed
                // length at exactly 32 bytes.
                if (value.MinimumEntries != this.securityName.MinimumEntries || value.MaximumEntries != this.securityName.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.securityName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecurityName"));
            }
        }


        public BoundedList<byte> CommunityForRead
        {
            get { return this.communityForRead; }
            set
            {
                if (value == this.CommunityForRead) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.communityForRead.MinimumEntries || value.MaximumEntries != this.communityForRead.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.communityForRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommunityForRead"));
            }
        }


        public BoundedList<byte> CommunityForWrite
        {
            get { return this.communityForWrite; }
            set
            {
                if (value == this.CommunityForWrite) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.communityForWrite.MinimumEntries || value.MaximumEntries != this.communityForWrite.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.communityForWrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommunityForWrite"));
            }
        }

        /// <summary>
        /// Reading returns the classifier stored in the base. Writing only accepts IPv4 and does
        /// nothing with it, while any other value throws.
        /// </summary>
        public override TelbezoMxuSnmpParamsWidth Width
        {
            get
            {
                return (TelbezoMxuSnmpParamsWidth)base.Width;
            }
            set
            {
                if (value != (TelbezoMxuSnmpParamsWidth)TelbezoMxuSnmpParamsWidth.IPv4)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv4");
                }
            }
        }
        
        #region IEquatable<TelbezoMxuSnmpParamsIPv4> Members

        /// <summary>
        /// base.Equals is checked first, then each scalar field. The lists are compared entry by
        /// entry, so two separate lists with the same 32 bytes count as equal.
        /// </summary>
        public bool Equals(TelbezoMxuSnmpParamsIPv4 other)
        {
            if (other == null) { return false; /* guard clause */ }
            if (base.Equals(other) &&
                SnmpVersion.Equals(other.SnmpVersion) &&
                TrapHostIP.Equals(other.TrapHostIP) &&
                TrapPort.Equals(other.TrapPort) &&
                SnmpPort.Equals(other.SnmpPort) &&
                SecurityName.EntriesEqual(other.SecurityName) &&
                CommunityForRead.EntriesEqual(other.CommunityForRead) &&
                CommunityForWrite.EntriesEqual(other.CommunityForWrite))
            {
                return true;
            }
            return false;
        }
       
        #endregion

        #region IEquatable<TelbezoMxuSnmpParamsBase> Members

        public override bool Equals(TelbezoMxuSnmpParamsBase other)
        {
            if (other == null) { return false; /* guard clause */ }
            // Any type assignable to this class passes this test. Any other subclass of the base
            // type is reported as unequal.
            if (!typeof(TelbezoMxuSnmpParamsIPv4).IsAssignableFrom(other.GetType())) { return false; }

            return this.Equals((TelbezoMxuSnmpParamsIPv4)other);
        }

        #endregion
        
        #region PackableBase Overrides

        public override void Pack(BinaryWriter writer)
        {
            // The base part is written first, and UnpackClassifiedFields expects the fields that
            // follow in exactly the order used below.
            base.Pack(writer);

            writer.Write(SnmpVersion);
            TrapHostIP.Pack(writer);
            writer.Write(TrapPort);
            writer.Write(SnmpPort);
            // Each list writes Count single bytes with no length prefix, so a reader depends on
            // the fixed count of 32.
            for (int i = 0; i < SecurityName.Count; ++i)
            {
                    writer.Write(SecurityName[i]);
            }
            for (int i = 0; i < CommunityForRead.Count; ++i)
            {
                    writer.Write(CommunityForRead[i]);
            }
            for (int i = 0; i < CommunityForWrite.Count; ++i)
            {
                    writer.Write(CommunityForWrite[i]);
            }

        }

        public TelbezoMxuSnmpParamsIPv4 CloneSpecific()
        {
            // A fresh instance already has Width set to IPv4 by its constructor, so only the other
            // fields are copied.
            TelbezoMxuSnmpParamsIPv4 clone = new TelbezoMxuSnmpParamsIPv4();

            clone.SnmpVersion = SnmpVersion;
            // The address and the lists are cloned so that changing the clone does not change this
            // instance.
            clone.TrapHostIP = (global::Utilities.IpAddress)TrapHostIP.Clone();
            clone.TrapPort = TrapPort;
            clone.SnmpPort = SnmpPort;
            clone.SecurityName = SecurityName.Clone();
            clone.CommunityForRead = CommunityForRead.Clone();
            clone.CommunityForWrite = CommunityForWrite.Clone();

            return clone;
        }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Summed in packing order: 1 for the version, 4 for the address, 2 and 2 for the ports,
        /// and 32 for each list, which gives 105.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            length += 1;
            length += 4;
            length += 2;
            length += 2;
            length += 32;
            length += 32;
            length += 32;

            return length;
        }
        #endregion

        #region MessageBase Overrides
        /// <summary>
        /// Reads the fields in Pack order. Each read is wrapped so that any failure becomes a
        /// MessageUnpackException naming that field, and the original exception is dropped.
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
                // Unpacks into the existing address object instead of assigning a new one, so this
                // step raises no TrapHostIP change event.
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
                // Overwrites the list's existing 32 entries in place, consuming exactly 32 bytes
                // from the reader.
                for (int i = 0; i < SecurityName.Count; ++i)
                {
                    SecurityName[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SecurityName");
            }
            try
            {
                for (int i = 0; i < CommunityForRead.Count; ++i)
                {
                    CommunityForRead[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CommunityForRead");
            }
            try
            {
                for (int i = 0; i < CommunityForWrite.Count; ++i)
                {
                    CommunityForWrite[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CommunityForWrite");
            }
        }
        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            // Delegates to CloneSpecific, so callers get a fully separate copy through the
            // object-typed ICloneable method.
            return CloneSpecific();
        }
        #endregion
    }
    #endregion
}
