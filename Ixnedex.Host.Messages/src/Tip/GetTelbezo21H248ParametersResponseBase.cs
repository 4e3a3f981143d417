/*
 * Holds the settings reported for one ONU, identified by MAC address, and converts them to and
 * from a fixed binary layout. Every property setter skips unchanged values and raises
 * PropertyChanged otherwise, and the four reference-typed setters also reject null. Pack and
 * Unpack walk the twelve fields in one fixed order. Each Unpack step is wrapped so that a failure
 * is reported as a MessageUnpackException naming the field. GetByteLength derives the packed size
 * from per-field sizes, counting Mid as 64 one-byte entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This message is sent by the OLT in response to a <c>GetTelbezo21H248ParametersRequest</c> message.
    /// </summary>
    public class GetTelbezo21H248ParametersResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21H248ParametersResponseBase>
    {
        #region Backing Fields

        /// <summary>
        /// The reference-typed fields are created by the default constructor, and their setters
        /// throw on null, so they are never null afterwards.
        /// </summary>
        private MacAddress targetOnu;
        private UInt16 mGPortNumber;
        private IpAddress mgcIP;
        private UInt16 mgcComPort;
        private IpAddress backupMgcIP;
        private UInt16 backupMgcComPort;
        private Boolean useActiveMgc;
        private Telbezo21H248RegMode regMode;
        /// <summary>
        /// Mid's minimum and maximum entry counts cannot change once the object is built, because
        /// the Mid setter enforces this; Pack and Unpack size their loops by its Count.
        /// </summary>
        private BoundedList<Byte> mid;
        private Telbezo21H248HeartbeatMode heartbeatMode;
        private UInt16 heartbeatCycle;
        private Byte heartbeatCount;
        #endregion Backing Fields

        #region Constructors
        public GetTelbezo21H248ParametersResponseBase() : base ()
        {
            targetOnu = new MacAddress();
            // These defaults stay in a freshly built message until the setters or Unpack replace
            // them: both controller ports start at zero, the heartbeat cycle at 60 and the
            // heartbeat count at 3.
            mGPortNumber = 0x0B80;
            mgcIP = new IpAddress();
            mgcComPort = 0x0000;
            backupMgcIP = new IpAddress();
            backupMgcComPort = 0x0000;
            useActiveMgc = false;
            regMode = Telbezo21H248RegMode.IPAddress;
            // Minimum and maximum entries are both 64; GetByteLength counts Mid as 64 bytes, and
            // the Mid setter accepts only lists with these same bounds.
            mid = new BoundedList<Byte>(64, 64);
            heartbeatMode = Telbezo21H248HeartbeatMode.Close;
            heartbeatCycle = 60;
            heartbeatCount = 3;
        }

        /// <summary>
        /// Starts from the defaults via this() and then goes through the setters. A null MAC or IP
        /// argument therefore throws ArgumentNullException, and each value that differs from its
        /// default raises PropertyChanged.
        /// </summary>
        public GetTelbezo21H248ParametersResponseBase(MacAddress targetOnu, UInt16 mGPortNumber, IpAddress mgcIP, UInt16 mgcComPort, IpAddress backupMgcIP, UInt16 backupMgcComPort, Boolean useActiveMgc, Telbezo21H248RegMode regMode, IList<Byte> mid, Telbezo21H248HeartbeatMode heartbeatMode, UInt16 heartbeatCycle, Byte heartbeatCount) : this()
        {
            this.TargetOnu = targetOnu;
            this.MGPortNumber = mGPortNumber;
            this.MgcIP = mgcIP;
            this.MgcComPort = mgcComPort;
            this.BackupMgcIP = backupMgcIP;
            this.BackupMgcComPort = backupMgcComPort;
            this.UseActiveMgc = useActiveMgc;
            this.RegMode = regMode;
            // Mid is filled through SetEntries on the existing list rather than replaced, which
            // keeps the 64/64 bounds set by the default constructor.
            this.Mid.SetEntries(mid);
            this.HeartbeatMode = heartbeatMode;
            this.HeartbeatCycle = heartbeatCycle;
            this.HeartbeatCount = heartbeatCount;
        }
        #endregion Constructors

        #region Public Properties
        /// <summary>
        /// MAC address of the target ONU.
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // An equal value returns before the null check and touches neither the field nor
                // the listeners; otherwise null is refused before the field is overwritten.
                if (value == TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Transfer protocol UDP protocol number. It is used in controlling user-side port and network-side port of media gateway.
        /// </summary>
        public UInt16 MGPortNumber
        {
            get { return mGPortNumber; }
            set
            {
                // Value-typed properties have no validation, so any UInt16 is accepted, including
                // 0.
                if (value == MGPortNumber)
                    return;
                mGPortNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MGPortNumber"));
            }
        }

        /// <summary>
        /// Media Gateway Controller IP address
        /// </summary>
        public IpAddress MgcIP
        {
            get { return mgcIP; }
            set
            {
                if (value == MgcIP)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                mgcIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MgcIP"));
            }
        }

        /// <summary>
        /// Transfer protocol TCP/SCTP protocol port number
        /// </summary>
        public UInt16 MgcComPort
        {
            get { return mgcComPort; }
            set
            {
                if (value == MgcComPort)
                    return;
                mgcComPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MgcComPort"));
            }
        }

        /// <summary>
        /// Backup Media Gateway Controller IP address.
        /// </summary>
        public IpAddress BackupMgcIP
        {
            get { return backupMgcIP; }
            set
            {
                if (value == BackupMgcIP)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                backupMgcIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackupMgcIP"));
            }
        }

        /// <summary>
        /// Backup transfer protocol TCP/SCTP protocol port number.
        /// </summary>
        public UInt16 BackupMgcComPort
        {
            get { return backupMgcComPort; }
            set
            {
                if (value == BackupMgcComPort)
                    return;
                backupMgcComPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackupMgcComPort"));
            }
        }

        /// <summary>
        /// Identification to confirm if use Master Media Gateway Controller
        /// </summary>
        public Boolean UseActiveMgc
        {
            get { return useActiveMgc; }
            set
            {
                if (value == UseActiveMgc)
                    return;
                useActiveMgc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UseActiveMgc"));
            }
        }

        /// <summary>
        /// Registro node format
        /// </summary>
        public Telbezo21H248RegMode RegMode
        {
            get { return regMode; }
            set
            {
                if (value == RegMode)
                    return;
                regMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RegMode"));
            }
        }

        /// <summary>
        /// String for the MID name. If the registration mode is MID the MID name takes this value. If if the registration mode is Domain Name the MID name is the concatenation of this value and the Domain Name.
        /// A null-termination may be included at the end of the name.
        /// </summary>
        public BoundedList<Byte> Mid
        {
            get { return mid; }
            set
            {
                if (value == Mid)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum entry counts as the
                // current one, so this setter cannot change the Mid bounds that Pack, Unpack and
                // GetByteLength depend on.
                if ((value.MinimumEntries != mid.MinimumEntries) || (value.MaximumEntries != mid.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                mid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mid"));
            }
        }

        /// <summary>
        /// Heartbeat mode
        /// </summary>
        public Telbezo21H248HeartbeatMode HeartbeatMode
        {
            get { return heartbeatMode; }
            set
            {
                if (value == HeartbeatMode)
                    return;
                heartbeatMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatMode"));
            }
        }

        /// <summary>
        /// Heartbeat packet detection cycle
        /// </summary>
        public UInt16 HeartbeatCycle
        {
            get { return heartbeatCycle; }
            set
            {
                if (value == HeartbeatCycle)
                    return;
                heartbeatCycle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatCycle"));
            }
        }

        /// <summary>
        /// Max number of heartbeat packet retries.
        /// </summary>
        public Byte HeartbeatCount
        {
            get { return heartbeatCount; }
            set
            {
                if (value == HeartbeatCount)
                    return;
                heartbeatCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatCount"));
            }
        }
        #endregion Public Properties

        #region Methods

        #region Equality Overrides

        /// <summary>
        /// Returns true if these object's current values are the same.
        /// </summary>
        /// <param name="other">The value to compare.</param>
        public Boolean Equals(GetTelbezo21H248ParametersResponseBase other)
        {
            if (((object)other == null))
                return false;
            // Fields are compared in wire order, and the first mismatch falls through to return
            // false. For example, two messages that differ only in HeartbeatCount pass every
            // earlier check and fail at the last one.
            if (TargetOnu.Equals(other.TargetOnu))
            {
                if (MGPortNumber.Equals(other.MGPortNumber))
                {
                    if (MgcIP.Equals(other.MgcIP))
                    {
                        if (MgcComPort.Equals(other.MgcComPort))
                        {
                            if (BackupMgcIP.Equals(other.BackupMgcIP))
                            {
                                if (BackupMgcComPort.Equals(other.BackupMgcComPort))
                                {
                                    if (UseActiveMgc.Equals(other.UseActiveMgc))
                                    {
                                        if (RegMode.Equals(other.RegMode))
                                        {
                                            // Mid is compared entry by entry with EntriesEqual
                                            // rather than by Equals on the list object.
                                            if (Mid.EntriesEqual(other.Mid))
                                            {
                                                if (HeartbeatMode.Equals(other.HeartbeatMode))
                                                {
                                                    if (HeartbeatCycle.Equals(other.HeartbeatCycle))
                                                    {
                                                        if (HeartbeatCount.Equals(other.HeartbeatCount))
                                                        {
                                                            return true;
                                                        }
                                                        
                                                        // HeartbeatCount does not match
                                                        
                                                    }
                                                    
                                                    // HeartbeatCycle does not match
                                                    
                                                }
                                                
                                                // HeartbeatMode does not match
                                                
                                            }
                                            
                                            // Mid does not match
                                            
                                        }
                                        
                                        // RegMode does not match
                                        
                                    }
                                    
                                    // UseActiveMgc does not match
                                    
                                }
                                
                                // BackupMgcComPort does not match
                                
                            }
                            
                            // BackupMgcIP does not match
                            
                        }
                        
                        // MgcComPort does not match
                        
                    }
                    
                    // MgcIP does not match
                    
                }
                
                // MGPortNumber does not match
                
            }
            
            // TargetOnu does not match
            
            return false;
        }
        #endregion // equality overrides

        #region Packing
        /// <summary>
        /// This write order is the wire layout; it must stay identical to the read order in Unpack
        /// and to the sizes summed in GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            // BinaryWriter writes a UInt16 as two little-endian bytes and a Boolean as one byte.
            writer.Write(this.MGPortNumber);
            this.MgcIP.Pack(writer);
            writer.Write(this.MgcComPort);
            this.BackupMgcIP.Pack(writer);
            writer.Write(this.BackupMgcComPort);
            writer.Write(this.UseActiveMgc);
            // Both enums are cast to a single byte, matching the one-byte enum size counted in
            // GetByteLength.
            writer.Write((byte)this.RegMode);
            // Writes one byte per current Mid entry with no length prefix, so the reader has to
            // know the count in advance; Unpack takes it from its own Mid.Count.
            for (int idx = 0; idx < this.Mid.Count; idx++)
                writer.Write(this.Mid[idx]);
            writer.Write((byte)this.HeartbeatMode);
            writer.Write(this.HeartbeatCycle);
            writer.Write(this.HeartbeatCount);
        }
        #endregion // packing

        #region Unpacking
        /// <summary>
        /// Reads the fields in the same order Pack wrote them. Earlier fields are already updated
        /// when a later step fails, so a partly read message holds new values up to the failing
        /// field and old values after it.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // TargetOnu, MgcIP and BackupMgcIP are read into their existing objects rather
                // than through the setters, so this class raises no PropertyChanged for them here.
                // Any exception from such a step becomes a MessageUnpackException carrying only
                // the field name.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                // Scalar fields are assigned through their setters, so PropertyChanged fires when
                // a read value differs from the current one.
                this.MGPortNumber = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MGPortNumber");
            }
            try
            {
                this.MgcIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MgcIP");
            }
            try
            {
                this.MgcComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MgcComPort");
            }
            try
            {
                this.BackupMgcIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupMgcIP");
            }
            try
            {
                this.BackupMgcComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupMgcComPort");
            }
            try
            {
                // ReadBoolean treats any nonzero byte as true.
                this.UseActiveMgc = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UseActiveMgc");
            }
            try
            {
                // The cast does not check that the byte names a defined enum member, so undefined
                // values are stored as they are.
                this.RegMode = (Telbezo21H248RegMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RegMode");
            }
            try
            {
                // Overwrites the existing Mid entries one byte at a time through the indexer,
                // reading exactly Mid.Count bytes; the list object and its bounds are kept.
                for (int idx = 0; idx < this.Mid.Count; idx++)
                    this.Mid[idx] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mid");
            }
            try
            {
                this.HeartbeatMode = (Telbezo21H248HeartbeatMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatMode");
            }
            try
            {
                this.HeartbeatCycle = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatCycle");
            }
            try
            {
                this.HeartbeatCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatCount");
            }
        }
        #endregion // unpacking

        /// <summary>
        /// Returns the byte length of this object after packing.
        /// </summary>
        /// <returns>Length in byte.</returns>
        public virtual int GetByteLength()
        {
            // Sums fixed sizes in wire order: 6 + 2 + 4 + 2 + 4 + 2 + 1 + 1 + 64 + 1 + 2 + 1 = 90
            // bytes, taking the MAC as 6 bytes and each IP as 4.
            int len_ = 0;

            // targetOnu
            len_ += 6; // bytes in targetOnu
            // mGPortNumber
            len_ += 2;
            // mgcIP
            len_ += 4; // bytes in mgcIP
            // mgcComPort
            len_ += 2;
            // backupMgcIP
            len_ += 4; // bytes in backupMgcIP
            // backupMgcComPort
            len_ += 2;
            // useActiveMgc
            len_ += 1;
            // regMode
            len_ += 1; // enum size
            // mid
            for (short i = 0; i < 64; ++i) {
                // Adds 1 byte for each of 64 entries, a fixed 64 bytes whatever Mid.Count
                // currently is.
                len_ += 1; // bytes in mid
            }
            // heartbeatMode
            len_ += 1; // enum size
            // heartbeatCycle
            len_ += 2;
            // heartbeatCount
            len_ += 1;
            return len_;
        }
        #endregion // methods
    }
}
