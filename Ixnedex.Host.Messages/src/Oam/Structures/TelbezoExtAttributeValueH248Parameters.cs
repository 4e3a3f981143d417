/*
 * Holds the H.248 parameter set of an extended OAM attribute and converts it to and from bytes.
 * UnpackClassifiedFields reads a one-byte width, limits further reads to that width, reads eleven
 * fields in a fixed order and keeps whatever is left as unparsed bytes. Pack writes the width, the
 * same fields in the same order, and then those bytes. One byte, widthCache, decides presence for
 * all fields at once, and Width, Pack, GetSpecificByteLength and Equals all go through the Has
 * properties built on it. Property setters raise PropertyChanged only when the value changes, and
 * the IP and Mid setters reject null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Utilities;

using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Represents C-Tc Extended OAM Attribute Value H.248 Parameters
    /// </summary>
    public class TelbezoExtAttributeValueH248Parameters : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueH248Parameters>
    {
        #region Private Data

        private ushort mGPortNumber;
        private IpAddress mgcIP;
        private ushort mgcComPort;
        private IpAddress backupMgcIP;
        private ushort backupMgcComPort;
        private bool useActiveMgc;
        private TelbezoH248RegMode regMode;
        private BoundedList<byte> mid;
        private TelbezoH248HeartbeatMode heartbeatMode;
        private ushort heartbeatCycle;
        private byte heartbeatCount;
        /// <summary>
        /// Width byte as last unpacked or assigned through Width's setter; it starts at 0. A value
        /// of 0 to 127 means every field is present and Width is recomputed from the fields. A
        /// value of 128 or more means no field is present and Width returns this byte as it stands.
        /// </summary>
        private byte widthCache;
        
        /// <summary>
        /// Starts empty and is replaced only by UnpackClassifiedFields with the bytes left inside
        /// the width after the known fields; Width, GetSpecificByteLength and Pack all include it.
        /// </summary>
        private IList<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[]{});

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters()
        {
            // Where a field descriptor has a DefaultValue, it matches the value set here: 2944 for
            // MGPortNumber, 60 for HeartbeatCycle and 3 for HeartbeatCount.
            mGPortNumber = 2944;
            // Each IpAddress starts as its own instance, so the IP properties are never null and
            // UnpackClassifiedFields can fill them in place.
            mgcIP = new IpAddress();
            mgcComPort = 0;
            backupMgcIP = new IpAddress();
            backupMgcComPort = 0;
            useActiveMgc = false;
            regMode = TelbezoH248RegMode.IPAddress;
            // Mid is created with 64 as both its minimum and maximum entry count; the Mid setter
            // accepts only lists with these same bounds.
            mid = new BoundedList<byte>(64, 64);
            heartbeatMode = TelbezoH248HeartbeatMode.Close;
            heartbeatCycle = 60;
            heartbeatCount = 3;
            // Assigns through base.Leaf because this class's Leaf override accepts only
            // H248Parameters and never stores anything itself.
            base.Leaf = TelbezoLeafExtAttribute.H248Parameters;
        }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters(
            ushort mGPortNumber,
             IpAddress mgcIP,
             ushort mgcComPort,
             IpAddress backupMgcIP,
             ushort backupMgcComPort,
             bool useActiveMgc,
             TelbezoH248RegMode regMode,
             IList<byte> mid,
             TelbezoH248HeartbeatMode heartbeatMode,
             ushort heartbeatCycle,
             byte heartbeatCount)
            : this()
        {
            // this() has already set every default and created the Mid list. Going through the
            // properties means a null IP argument throws ArgumentNullException, and each value
            // that differs from its default goes through OnPropertyChanged.
            this.MGPortNumber = mGPortNumber;
            this.MgcIP = mgcIP;
            this.MgcComPort = mgcComPort;
            this.BackupMgcIP = backupMgcIP;
            this.BackupMgcComPort = backupMgcComPort;
            this.UseActiveMgc = useActiveMgc;
            this.RegMode = regMode;
            // Passes the entries to the 64-entry list made by this() instead of assigning a list,
            // so the bounds checked by the Mid setter stay in place.
            this.Mid.SetEntries(mid);
            this.HeartbeatMode = heartbeatMode;
            this.HeartbeatCycle = heartbeatCycle;
            this.HeartbeatCount = heartbeatCount;
        }

        #endregion

        #region MGPortNumber

        /// <summary>
        /// MGPortNumber
        /// (default value is 2944)
        /// </summary>
        public ushort MGPortNumber
        {
            get { return mGPortNumber; }
            set
            {
                // Returning early keeps PropertyChanged from being raised when the value is
                // unchanged; every other setter here follows the same pattern.
                if (value == this.MGPortNumber) return;

                mGPortNumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"MGPortNumber"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (MGPortNumber)
        /// </summary>
        public bool HasMGPortNumber
        {
            get
            {
                // Presence is all-or-nothing. Every Has property tests the same widthCache
                // threshold, so a width byte of 128 or more marks all eleven fields absent, and 0
                // to 127 marks them all present.
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region MgcIP

        /// <summary>
        /// MgcIP
        /// </summary>
        public IpAddress MgcIP
        {
            get { return mgcIP; }
            set
            {
                if (value == this.MgcIP) return;
                // Null is rejected because Pack, Equals and CloneSpecific call MgcIP.Pack, Equals
                // and Clone without checking it first.
                if (value == null)
                    throw new System.ArgumentNullException();

                mgcIP = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"MgcIP"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (MgcIP)
        /// </summary>
        public bool HasMgcIP
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region MgcComPort

        /// <summary>
        /// MgcComPort
        /// (default value is 0)
        /// </summary>
        public ushort MgcComPort
        {
            get { return mgcComPort; }
            set
            {
                if (value == this.MgcComPort) return;

                mgcComPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"MgcComPort"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (MgcComPort)
        /// </summary>
        public bool HasMgcComPort
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region BackupMgcIP

        /// <summary>
        /// BackupMgcIP
        /// </summary>
        public IpAddress BackupMgcIP
        {
            get { return backupMgcIP; }
            set
            {
                if (value == this.BackupMgcIP) return;
                // Rejected for the same reason as MgcIP: Pack, Equals and CloneSpecific call
                // methods on this value directly.
                if (value == null)
                    throw new System.ArgumentNullException();

                backupMgcIP = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"BackupMgcIP"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (BackupMgcIP)
        /// </summary>
        public bool HasBackupMgcIP
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region BackupMgcComPort

        /// <summary>
        /// BackupMgcComPort
        /// (default value is 0)
        /// </summary>
        public ushort BackupMgcComPort
        {
            get { return backupMgcComPort; }
            set
            {
                if (value == this.BackupMgcComPort) return;

                backupMgcComPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"BackupMgcComPort"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (BackupMgcComPort)
        /// </summary>
        public bool HasBackupMgcComPort
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region UseActiveMgc

        /// <summary>
        /// UseActiveMgc
        /// (default value is False)
        /// </summary>
        public bool UseActiveMgc
        {
            get { return useActiveMgc; }
            set
            {
                if (value == this.UseActiveMgc) return;

                useActiveMgc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"UseActiveMgc"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (UseActiveMgc)
        /// </summary>
        public bool HasUseActiveMgc
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region RegMode

        /// <summary>
        /// RegMode
        /// (default value is TelbezoH248RegMode.IPAddress)
        /// </summary>
        public TelbezoH248RegMode RegMode
        {
            get { return regMode; }
            set
            {
                if (value == this.RegMode) return;

                regMode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"RegMode"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (RegMode)
        /// </summary>
        public bool HasRegMode
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region Mid

        /// <summary>
        /// Mid
        /// </summary>
        public BoundedList<byte> Mid
        {
            get { return mid; }
            set
            {
                if (value == this.Mid) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // The bounds must equal the current ones, 64 and 64, so the fixed 64-byte
                // allowance that Width and GetSpecificByteLength reserve for Mid still applies.
                if (value.MinimumEntries != this.mid.MinimumEntries 
                   || value.MaximumEntries != this.mid.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                mid = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"Mid"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (Mid)
        /// </summary>
        public bool HasMid
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region HeartbeatMode

        /// <summary>
        /// HeartbeatMode
        /// (default value is TelbezoH248HeartbeatMode.Close)
        /// </summary>
        public TelbezoH248HeartbeatMode HeartbeatMode
        {
            get { return heartbeatMode; }
            set
            {
                if (value == this.HeartbeatMode) return;

                heartbeatMode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"HeartbeatMode"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (HeartbeatMode)
        /// </summary>
        public bool HasHeartbeatMode
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region HeartbeatCycle

        /// <summary>
        /// HeartbeatCycle
        /// (default value is 60)
        /// </summary>
        public ushort HeartbeatCycle
        {
            get { return heartbeatCycle; }
            set
            {
                if (value == this.HeartbeatCycle) return;

                heartbeatCycle = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"HeartbeatCycle"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (HeartbeatCycle)
        /// </summary>
        public bool HasHeartbeatCycle
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region HeartbeatCount

        /// <summary>
        /// HeartbeatCount
        /// (default value is 3)
        /// </summary>
        public byte HeartbeatCount
        {
            get { return heartbeatCount; }
            set
            {
                if (value == this.HeartbeatCount) return;

                heartbeatCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"HeartbeatCount"));
            }
        }

        /// <summary>
        /// Returns false if the field is not present, otherwise true.
        /// (HeartbeatCount)
        /// </summary>
        public bool HasHeartbeatCount
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;

                return true;
            }
        }


        #endregion

        #region width

        /// <summary>
        /// Number of bytes that follow the width byte, as Pack writes them: the present fields plus
        /// the unparsed bytes.
        /// </summary>
        public byte Width
        {
            get
            {
                // A cached value of 128 or more is returned as it stands. No field is present in
                // that case, so Pack writes only this byte and any unparsed bytes.
                if (widthCache >= 128)
                {
                    return this.widthCache;
                }
                else
                {
                    // Starts from the leftover bytes kept by the last unpack and adds the size of
                    // each present field. MgcIP and BackupMgcIP count 4 bytes each, and Mid counts
                    // 64.
                    int retValue = this.unparsedBytes.Count;

                    // With all fields present and no unparsed bytes, the total is
                    // 2+4+2+4+2+1+1+64+1+2+1 = 84.
                    if (this.HasMGPortNumber) retValue += 2;
                    if (this.HasMgcIP) retValue += 4;
                    if (this.HasMgcComPort) retValue += 2;
                    if (this.HasBackupMgcIP) retValue += 4;
                    if (this.HasBackupMgcComPort) retValue += 2;
                    if (this.HasUseActiveMgc) retValue += 1;
                    if (this.HasRegMode) retValue += 1;
                    if (this.HasMid) retValue += 64;
                    if (this.HasHeartbeatMode) retValue += 1;
                    if (this.HasHeartbeatCycle) retValue += 2;
                    if (this.HasHeartbeatCount) retValue += 1;

                    // The total must fit the one-byte width field, which can express at most 128
                    // bytes.
                    if (retValue > 128)
                        throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

                    // 128 itself is sent as 0, and UnpackClassifiedFields reads 0 back as a
                    // 128-byte limit. For example, 44 unparsed bytes give 84 + 44 = 128, which is
                    // written as 0.
                    if (retValue == 128)
                        retValue = 0;

                    return (byte)retValue;
                }
            }
            set
            {
                // Only a value of 128 or more changes what the getter returns. A smaller stored
                // value still marks every field present, and the getter recomputes the size from
                // the fields.
                this.widthCache = value;
            }
        }

        #endregion

        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Any other leaf throws. The matching value is accepted but not stored, because
                // the constructor has already set the base value.
                if (value != TelbezoLeafExtAttribute.H248Parameters)
                    throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from H248Parameters");
            }
        }

        #region UnparsedBytes

        /// <summary>
        /// Returns unparsed bytes.  For OAM messages that have not 
        /// been parsed, this will always return an empty byte array.
        /// </summary>
        public IList<byte> GetUnparsedBytes() { return this.unparsedBytes; }

        #endregion

        #region Framework Methods



        #region IEquatable<TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// IEquatable<TelbezoExtAttributeValueH248Parameters>
        /// </summary>
        /// <param name="other">Object to Compare</param>
        public bool Equals(TelbezoExtAttributeValueH248Parameters other)
        {
            if (other == null) return false;

            // base.Equals runs the base class comparison first. Each value is then compared
            // together with its presence flag, and Mid is compared entry by entry through
            // EntriesEqual. The unparsed bytes are not part of the comparison.
            if (base.Equals(other)
                && this.MGPortNumber.Equals(other.MGPortNumber)
                   && (this.HasMGPortNumber == other.HasMGPortNumber)

                && this.MgcIP.Equals(other.MgcIP)
                   && (this.HasMgcIP == other.HasMgcIP)

                && this.MgcComPort.Equals(other.MgcComPort)
                   && (this.HasMgcComPort == other.HasMgcComPort)

                && this.BackupMgcIP.Equals(other.BackupMgcIP)
                   && (this.HasBackupMgcIP == other.HasBackupMgcIP)

                && this.BackupMgcComPort.Equals(other.BackupMgcComPort)
                   && (this.HasBackupMgcComPort == other.HasBackupMgcComPort)

                && this.UseActiveMgc.Equals(other.UseActiveMgc)
                   && (this.HasUseActiveMgc == other.HasUseActiveMgc)

                && this.RegMode.Equals(other.RegMode)
                   && (this.HasRegMode == other.HasRegMode)

                && this.Mid.EntriesEqual(other.Mid)
                   && (this.HasMid == other.HasMid)

                && this.HeartbeatMode.Equals(other.HeartbeatMode)
                   && (this.HasHeartbeatMode == other.HasHeartbeatMode)

                && this.HeartbeatCycle.Equals(other.HeartbeatCycle)
                   && (this.HasHeartbeatCycle == other.HasHeartbeatCycle)

                && this.HeartbeatCount.Equals(other.HeartbeatCount)
                   && (this.HasHeartbeatCount == other.HasHeartbeatCount)
                
                )
                return true;

            return false;
        }


        #endregion



        #region IMessageValue Members

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            if (other == null) return false;
            // IsAssignableFrom accepts this type and any subclass, then hands the comparison to
            // the typed Equals.
            if (!typeof(TelbezoExtAttributeValueH248Parameters).IsAssignableFrom(other.GetType())) 
                return false;
            
            return this.Equals((TelbezoExtAttributeValueH248Parameters)other);
        }

        /// <summary>
        /// IPackStreamable.Pack(BinaryWriter writer)
        /// </summary>
        /// <param name="writer">BinaryWriter to write into</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The field order must match UnpackClassifiedFields exactly, since nothing on the wire
            // tags the fields: the width byte first, then the fields, then the leftover bytes.
            base.Pack(writer);
            // Reading Width here throws InvalidOperationException when the fields plus the
            // unparsed bytes exceed 128.
            writer.Write(this.Width);
            if (HasMGPortNumber)
            {
                // BinaryWriter writes a UInt16 as two little-endian bytes, which is the 2 bytes
                // Width counts for each port and HeartbeatCycle.
                writer.Write(this.MGPortNumber);
            }
            if (HasMgcIP)
            {
                this.MgcIP.Pack(writer);
            }
            if (HasMgcComPort)
            {
                writer.Write(this.MgcComPort);
            }
            if (HasBackupMgcIP)
            {
                this.BackupMgcIP.Pack(writer);
            }
            if (HasBackupMgcComPort)
            {
                writer.Write(this.BackupMgcComPort);
            }
            if (HasUseActiveMgc)
            {
                // BinaryWriter writes a bool as a single byte, matching the 1 byte Width counts
                // for UseActiveMgc.
                writer.Write(this.UseActiveMgc);
            }
            if (HasRegMode)
            {
                // The enum is cast to byte, so only its low byte is written; the same applies to
                // HeartbeatMode below.
                writer.Write((byte)RegMode);
            }
            if (HasMid)
            {
                // Writes each entry in list order; Width and GetSpecificByteLength count 64 bytes
                // for this field.
                for (int i = 0; i < this.Mid.Count; i++)
                    writer.Write(this.Mid[i]);
            }
            if (HasHeartbeatMode)
            {
                writer.Write((byte)HeartbeatMode);
            }
            if (HasHeartbeatCycle)
            {
                writer.Write(this.HeartbeatCycle);
            }
            if (HasHeartbeatCount)
            {
                writer.Write(this.HeartbeatCount);
            }
            // Leftover bytes from the last unpack are written after the known fields, so an
            // unpacked container is repacked together with its trailing data.
            for (int i = 0; i < this.unparsedBytes.Count; i++)
                writer.Write(this.unparsedBytes[i]);
        }

        /// <summary>
        /// TelbezoExtAttributeValueH248Parameters.CloneSpecific()
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters CloneSpecific()
        {
            // The width cache and unparsed bytes are copied as well, so the clone reports the same
            // fields as present.
            TelbezoExtAttributeValueH248Parameters retValue = new TelbezoExtAttributeValueH248Parameters();
            retValue.MGPortNumber = this.MGPortNumber;
            // The IP addresses and Mid are cloned rather than shared, because
            // UnpackClassifiedFields fills MgcIP, BackupMgcIP and Mid in place and would otherwise
            // change both objects.
            retValue.MgcIP = this.MgcIP.Clone();
            retValue.MgcComPort = this.MgcComPort;
            retValue.BackupMgcIP = this.BackupMgcIP.Clone();
            retValue.BackupMgcComPort = this.BackupMgcComPort;
            retValue.UseActiveMgc = this.UseActiveMgc;
            retValue.RegMode = this.RegMode;
            // The cloned list keeps the 64 and 64 bounds, so the Mid setter's bound check passes.
            retValue.Mid = this.Mid.Clone();
            retValue.HeartbeatMode = this.HeartbeatMode;
            retValue.HeartbeatCycle = this.HeartbeatCycle;
            retValue.HeartbeatCount = this.HeartbeatCount;
            retValue.widthCache = this.widthCache;
            // The read-only unparsed list is shared by reference rather than copied.
            retValue.unparsedBytes = this.unparsedBytes;
            return retValue;
        }

        /// <summary>
        /// TelbezoExtAttributeValueH248Parameters.GetSpecificByteLength()
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int retValue = 0;
            retValue += this.unparsedBytes.Count;
            // Adds the width byte itself, which Width does not count. With all fields present and
            // no unparsed bytes, the result is 1 + 84 = 85.
            retValue += 1;
            // The field sizes below must stay equal to the ones in Width and to what Pack writes.
            if (HasMGPortNumber)
            {
                retValue += 2;
            }
            if (HasMgcIP)
            {
                retValue += 4;
            }
            if (HasMgcComPort)
            {
                retValue += 2;
            }
            if (HasBackupMgcIP)
            {
                retValue += 4;
            }
            if (HasBackupMgcComPort)
            {
                retValue += 2;
            }
            if (HasUseActiveMgc)
            {
                retValue += 1;
            }
            if (HasRegMode)
            {
                retValue += 1;
            }
            if (HasMid)
            {
                retValue += 64;
            }
            if (HasHeartbeatMode)
            {
                retValue += 1;
            }
            if (HasHeartbeatCycle)
            {
                retValue += 2;
            }
            if (HasHeartbeatCount)
            {
                retValue += 1;
            }
            return retValue;
        }

        /// <summary>
        /// Provides the unpack method as defined in IPackStreamable for this container.
        /// </summary>
        /// <param name="reader">BinaryReader to read from</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            byte iWidth = 0;
            try
            {
                // The first byte is the width. 0 gives a limit of 128 bytes, 1 to 127 give that
                // many bytes, and 128 or more gives a limit of 0, so the reads that follow take
                // nothing.
                iWidth = reader.ReadByte();
                // A reader of the same runtime type is rebuilt over a ConstrainedStream that wraps
                // the base stream, so every field read below goes through that limit rather than
                // through the caller's reader.
                System.Type type = reader.GetType();
                object[] args = new object[] { new Utilities.ConstrainedStream(reader.BaseStream, iWidth == 0 ? 128 : (iWidth < 128 ? iWidth : 0)) };
                reader = (System.IO.BinaryReader)System.Activator.CreateInstance(type, args);
            }
            catch (System.Exception)
            {
                // Any failure while reading the width or building the new reader is reported as a
                // MessageUnpackException naming Width.
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Width");
            }
            // Stored before any field is read, because every Has check below depends on it.
            this.widthCache = iWidth;
            //MGPortNumber : UInt16
            try
            {
            // Each field read sits in its own try block, so a failure is reported with that
            // field's name.
            if (HasMGPortNumber)
                MGPortNumber = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MGPortNumber");
            }
            //MgcIP : IpAddress
            try
            {
            // MgcIP is filled in place by its own Unpack rather than replaced; BackupMgcIP below
            // works the same way.
            if (HasMgcIP)
                MgcIP.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MgcIP");
            }
            //MgcComPort : UInt16
            try
            {
            if (HasMgcComPort)
                MgcComPort = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MgcComPort");
            }
            //BackupMgcIP : IpAddress
            try
            {
            if (HasBackupMgcIP)
                BackupMgcIP.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("BackupMgcIP");
            }
            //BackupMgcComPort : UInt16
            try
            {
            if (HasBackupMgcComPort)
                BackupMgcComPort = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("BackupMgcComPort");
            }
            //UseActiveMgc : Boolean
            try
            {
            if (HasUseActiveMgc)
                UseActiveMgc = reader.ReadBoolean();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("UseActiveMgc");
            }
            //RegMode : TelbezoH248RegMode
            try
            {
            // The byte is cast to the enum without a range check, so an unknown value is kept as
            // it is.
            if (HasRegMode)
                RegMode = (TelbezoH248RegMode)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("RegMode");
            }
            //Mid : BoundedList<Byte>
            try
            {
            // Overwrites the existing entries one by one, reading Mid.Count bytes; the list is not
            // resized here.
            if (HasMid)
                for (int i = 0; i < Mid.Count; i++)
                    Mid[i] = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Mid");
            }
            //HeartbeatMode : TelbezoH248HeartbeatMode
            try
            {
            if (HasHeartbeatMode)
                HeartbeatMode = (TelbezoH248HeartbeatMode)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("HeartbeatMode");
            }
            //HeartbeatCycle : UInt16
            try
            {
            if (HasHeartbeatCycle)
                HeartbeatCycle = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("HeartbeatCycle");
            }
            //HeartbeatCount : Byte
            try
            {
            if (HasHeartbeatCount)
                HeartbeatCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("HeartbeatCount");
            }

            // Whatever remains in the constrained stream after the known fields is kept as
            // unparsed bytes. For example, a width of 90 leaves 90 - 84 = 6 bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion



        #region ICloneable Members

        public override object Clone()
        {
            // Returns the typed copy, width cache and unparsed bytes included, as CloneSpecific
            // makes it.
            return this.CloneSpecific();
        }

        #endregion


        #endregion
    }

    #endregion
}
