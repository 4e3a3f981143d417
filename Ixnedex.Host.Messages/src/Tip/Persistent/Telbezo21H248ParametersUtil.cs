#region

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Manages the connection to a specific OLT and a MacAddress target
    /// Provides access to the Telbezo21H248Parameters data for the target
    /// </summary>
    public class Telbezo21H248ParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21H248ParametersUtil>
    {
        #region Fields

        /// <summary>
        /// OLT connection used to retrive information from the OLT
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Mac Address of the target Olt or Onu.
        /// Specifies the target of the messages.
        /// </summary>
        private MacAddress targetOnu;

        /// <summary>
        /// TCP/UDP port used by the MG (VoIP GW)
        /// Default value: 2944
        /// </summary>
        private ushort mGPortNumber;

        /// <summary>
        /// Primary IP address of the Media Gateway Controller (MGC, SSC)
        /// </summary>
        private IpAddress mgcIP;

        /// <summary>
        /// Limit: Default/0
        /// Mgc_Port_Num (Mgc Port Number)
        /// TCP port used by the primary MGC.
        /// If I = 0 is specified, the MG shall use the standard port defined by RFC-3015 for the MGC.
        /// </summary>
        private ushort mgcComPort;

        /// <summary>
        /// Backup (redundant, secondary) IP address of the MGC;
        /// if no backup MGC is supported or configured the value of this string is 0.
        /// </summary>
        private IpAddress backupMgcIP;

        /// <summary>
        /// TCP port number used by the backup MGC,
        /// If I = 0 is specified, the MG shall use the standard port defined by RFC 3015 for the MGC.
        /// Limit: Default/0
        /// </summary>
        private ushort backupMgcComPort;

        /// <summary>
        /// 'true' indicates that the MG isactive in communication with the backup MGC;
        /// 'false' that it is active in communication with the primary MGC.
        /// If the MG is not currently active it shall send a request to register
        /// with the MGC indicated by its active indicator.
        /// </summary>
        private bool useActiveMgc;

        /// <summary>
        /// RegMode Indicates a physical address (MAC) or IP address in the identification
        /// of the MG, allowing these addresses to be used in setup signaling.
        /// Default value: 1
        /// Default/0  - MAC address based registration
        /// Osw/2	   - IP address based registration, MGC using an indirect method to learn IP address (LLDP)
        /// Default/1  - IP address registration, IP address configured via ONT OMCI
        /// </summary>
        private Telbezo21H248RegMode regMode;

        /// <summary>
        /// MID of the MG being supported by the termination.
        /// This
        /// parameter is a bound restriction on the number of octets (15) in
        /// the message identification.
        /// </summary>
        private BoundedList<byte> mid;

        /// <summary>
        /// Default value: 0 (not active)
        /// 0x00 Not active
        /// 0x01 Off
        /// 0x02 Active
        /// Heartbeat is the process of a device received a message in H.248
        /// from M-G and confirms that M-G is alive. The OLT becomes the
        /// Heartbeat process between M-G and MGC that is principal. The underline
        /// method could not be Hello message or UDP Heartbeat counting.
        /// 
        /// In H.248 connection phase, OLT (Heartbeat setup inquiry) packet sent by the
        /// message to command M-G outside. M-G set the message to OLT to start
        /// Heartbeat process, and OLT "in accordance with on ( loop ) cycle" and
        /// "repeat on ( count ) time" to active mode of notification and principal for
        /// M-G on State of Health asking. If M-G soon and OLT was
        /// not in the same cycle for asking, it is active HC (counting increased) cycle
        /// only when the count trigger principal alarm.
        /// </summary>
        private Telbezo21H248HeartbeatMode heartbeatMode;

        /// <summary>
        /// Default/60 (60 seconds)
        /// Limit: Default/0 (periodic off)
        /// Heartbeat ( loop ) cycle periodically, ms
        /// </summary>
        private ushort heartbeatCycle;

        /// <summary>
        /// Default/3
        /// Heartbeat repeat (count) per cycle
        /// </summary>
        private byte heartbeatCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs this Telbezo21H248ParametersUtil with a connection to an Olt
        /// </summary>
        /// <param name="olt">Connection to Olt to use for get/set</param>
        public Telbezo21H248ParametersUtil(OltCommunication olt)
        {
            // The connection is stored first and may be null; nothing here checks it, so Get and
            // Set need a connection before they are called.
            ReInitializeOltConnection(olt);

            targetOnu = new MacAddress();
            // These assignments go straight to the fields, so constructing an instance raises no
            // PropertyChanged events.
            mGPortNumber = 2944;
            mgcIP = new IpAddress();
            mgcComPort = 0;
            backupMgcIP = new IpAddress();
            backupMgcComPort = 0;
            useActiveMgc = false;
            // The default is IPAddress, which is not necessarily the first enum value, so a new
            // instance does not pack a zero byte for RegMode.
            regMode = Telbezo21H248RegMode.IPAddress;
            // Mid is created with a minimum and maximum of 64 entries, and the Mid setter later
            // rejects any list whose bounds differ. Changing these numbers changes the packed
            // frame length and the lists it will accept.
            mid = new BoundedList<byte>(64, 64);
            heartbeatMode = Telbezo21H248HeartbeatMode.Close;
            heartbeatCycle = 60;
            heartbeatCount = 3;
        }

        /// <summary>
        /// Constructs this Telbezo21H248ParametersUtil with no connection to an Olt
        /// </summary>
        public Telbezo21H248ParametersUtil()
            : this(null)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Mac Address of the target Olt or Onu.
        /// Specifies the target of the messages.
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // The comparison runs before the null check, so assigning null when the current
                // value is already null returns quietly instead of throwing.
                if (value == TargetOnu)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// TCP/UDP port used by the MG (VoIP GW)
        /// Default value: 2944
        /// </summary>
        public ushort MGPortNumber
        {
            get { return mGPortNumber; }
            set
            {
                // Assigning the same value returns early, so PropertyChanged fires only on a real
                // change. The other setters follow this same pattern.
                if (value == MGPortNumber)
                {
                    return;
                }
                mGPortNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MGPortNumber"));
            }
        }

        /// <summary>
        /// Primary IP address of the Media Gateway Controller (MGC, SSC)
        /// </summary>
        public IpAddress MgcIP
        {
            get { return mgcIP; }
            set
            {
                if (value == MgcIP)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                mgcIP = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MgcIP"));
            }
        }

        /// <summary>
        /// Limit: Default/0
        /// Mgc_Port_Num (Mgc Port Number)
        /// TCP port used by the primary MGC.
        /// If I = 0 is specified, the MG shall use the standard port defined by RFC-3015 for the MGC.
        /// </summary>
        public ushort MgcComPort
        {
            get { return mgcComPort; }
            set
            {
                if (value == MgcComPort)
                {
                    return;
                }
                mgcComPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MgcComPort"));
            }
        }

        /// <summary>
        /// Backup (redundant, secondary) IP address of the MGC;
        /// if no backup MGC is supported or configured the value of this string is 0.
        /// </summary>
        public IpAddress BackupMgcIP
        {
            get { return backupMgcIP; }
            set
            {
                if (value == BackupMgcIP)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                backupMgcIP = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BackupMgcIP"));
            }
        }

        /// <summary>
        /// TCP port number used by the backup MGC,
        /// If I = 0 is specified, the MG shall use the standard port defined by RFC 3015 for the MGC.
        /// Limit: Default/0
        /// </summary>
        public ushort BackupMgcComPort
        {
            get { return backupMgcComPort; }
            set
            {
                if (value == BackupMgcComPort)
                {
                    return;
                }
                backupMgcComPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BackupMgcComPort"));
            }
        }

        /// <summary>
        /// 'true' indicates that the MG isactive in communication with the backup MGC;
        /// 'false' that it is active in communication with the primary MGC.
        /// If the MG is not currently active it shall send a request to register
        /// with the MGC indicated by its active indicator.
        /// </summary>
        public bool UseActiveMgc
        {
            get { return useActiveMgc; }
            set
            {
                if (value == UseActiveMgc)
                {
                    return;
                }
                useActiveMgc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UseActiveMgc"));
            }
        }

        /// <summary>
        /// RegMode Indicates a physical address (MAC) or IP address in the identification
        /// of the MG, allowing these addresses to be used in setup signaling.
        /// </summary>
        public Telbezo21H248RegMode RegMode
        {
            get { return regMode; }
            set
            {
                if (value == RegMode)
                {
                    return;
                }
                regMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RegMode"));
            }
        }

        /// <summary>
        /// MID of the MG being supported by the termination. This
        /// parameter is a bound restriction on the number of octets (15) in
        /// the message identification.
        /// </summary>
        public BoundedList<byte> Mid
        {
            get { return mid; }
            set
            {
                // Assigning the same list instance does nothing, even if its contents were edited
                // in place, so no change event is raised.
                if (value == Mid)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The bounds must match because Pack and Unpack read and write Mid.Count bytes. A
                // list with different bounds would change the frame layout.
                if (value.MinimumEntries != mid.MinimumEntries ||
                    value.MaximumEntries != mid.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                mid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mid"));
            }
        }

        /// <summary>
        /// Default value: 0 (not active)
        /// 0x00 Not active
        /// 0x01 Off
        /// 0x02 Active
        /// Heartbeat is the process of a device received a message in H.248
        /// from M-G and confirms that M-G is alive. The OLT becomes the
        /// Heartbeat process between M-G and MGC that is principal. The underline
        /// method could not be Hello message or UDP Heartbeat counting.
        /// 
        /// In H.248 connection phase, OLT (Heartbeat setup inquiry) packet sent by the
        /// message to command M-G outside. M-G set the message to OLT to start
        /// Heartbeat process, and OLT "in accordance with on ( loop ) cycle" and
        /// "repeat on ( count ) time" to active mode of notification and principal for
        /// M-G on State of Health asking. If M-G soon and OLT was
        /// not in the same cycle for asking, it is active HC (counting increased) cycle
        /// only when the count trigger principal alarm.
        /// </summary>
        public Telbezo21H248HeartbeatMode HeartbeatMode
        {
            get { return heartbeatMode; }
            set
            {
                if (value == HeartbeatMode)
                {
                    return;
                }
                heartbeatMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HeartbeatMode"));
            }
        }

        /// <summary>
        /// Default/60 (60 seconds)
        /// Limit: Default/0 (periodic off)
        /// Heartbeat ( loop ) cycle periodically, ms
        /// </summary>
        public ushort HeartbeatCycle
        {
            get { return heartbeatCycle; }
            set
            {
                if (value == HeartbeatCycle)
                {
                    return;
                }
                heartbeatCycle = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HeartbeatCycle"));
            }
        }

        /// <summary>
        /// Default/3
        /// Heartbeat repeat (count) per cycle
        /// </summary>
        public byte HeartbeatCount
        {
            get { return heartbeatCount; }
            set
            {
                if (value == HeartbeatCount)
                {
                    return;
                }
                heartbeatCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HeartbeatCount"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Uses a new OltCommunication connection for any future communications.
        /// </summary>
        /// <param name="olt">OltCommunication to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a GetTelbezo21H248ParametersRequest and updates this utility's data with the response.
        /// Throws any exceptions encountered.
        /// </summary>
        public void Get()
        {
            // Get and Set are throwing wrappers around TryGet and TrySet and add no behaviour of
            // their own.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a GetTelbezo21H248ParametersRequest and updates this utility's data with the response.
        /// </summary>
        /// <returns>Result of GetTelbezo21H248ParametersRequest</returns>
        public GetTelbezo21H248ParametersRequest.SendResult TryGet()
        {
            var request = new GetTelbezo21H248ParametersRequest();
            // Only TargetOnu is sent in the request; every other field is filled in from the
            // reply.
            request.TargetOnu = TargetOnu;
            var result = request.TrySend(olt);
            // On failure no field is touched, so the instance keeps the values it had before the
            // call.
            if (result.IsSuccess)
            {
                // Each assignment goes through its setter, so only the fields that actually
                // changed raise PropertyChanged. Mid takes the response's list instance rather
                // than a copy, and that assignment throws if the response's Mid bounds differ from
                // 64.
                TargetOnu = result.Response.TargetOnu;
                MGPortNumber = result.Response.MGPortNumber;
                MgcIP = result.Response.MgcIP;
                MgcComPort = result.Response.MgcComPort;
                BackupMgcIP = result.Response.BackupMgcIP;
                BackupMgcComPort = result.Response.BackupMgcComPort;
                UseActiveMgc = result.Response.UseActiveMgc;
                RegMode = result.Response.RegMode;
                Mid = result.Response.Mid;
                HeartbeatMode = result.Response.HeartbeatMode;
                HeartbeatCycle = result.Response.HeartbeatCycle;
                HeartbeatCount = result.Response.HeartbeatCount;
            }
            return result;
        }

        /// <summary>
        /// Sends this Telbezo21H248Parameters data to the Olt, and throws any exceptions encountered.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends this Telbezo21H248Parameters data to the Olt
        /// </summary>
        /// <returns>Result of SetTelbezo21H248ParametersRequest</returns>
        public SetTelbezo21H248ParametersRequest.SendResult TrySet()
        {
            var request = new SetTelbezo21H248ParametersRequest();
            request.TargetOnu = this.TargetOnu;
            request.MGPortNumber = this.MGPortNumber;
            request.MgcIP = this.MgcIP;
            request.MgcComPort = this.MgcComPort;
            request.BackupMgcIP = this.BackupMgcIP;
            request.BackupMgcComPort = this.BackupMgcComPort;
            request.UseActiveMgc = this.UseActiveMgc;
            request.RegMode = this.RegMode;
            // The request receives the same Mid instance, so later edits to Mid also affect this
            // request object.
            request.Mid = this.Mid;
            request.HeartbeatMode = this.HeartbeatMode;
            request.HeartbeatCycle = this.HeartbeatCycle;
            request.HeartbeatCount = this.HeartbeatCount;
            var result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // After a successful set, only TargetOnu is taken from the reply; the other values
                // stay as they were sent.
                TargetOnu = result.Response.TargetOnu;
            }
            return result;
        }

        /// <summary>
        /// Gets a copy of this instance and the connection to the olt.
        /// </summary>
        /// <returns>A deep copy of this Telbezo21H248ParametersUtil</returns>
        public Telbezo21H248ParametersUtil Clone()
        {
            // The clone shares the same OLT connection but gets fresh copies of the
            // reference-typed values.
            var clone = new Telbezo21H248ParametersUtil(olt);
            // These go through the public setters, so they raise change events on the clone; the
            // clone has no subscribers yet.
            clone.TargetOnu = this.TargetOnu.Clone();
            clone.MGPortNumber = this.MGPortNumber;
            clone.MgcIP = this.MgcIP.Clone();
            clone.MgcComPort = this.MgcComPort;
            clone.BackupMgcIP = this.BackupMgcIP.Clone();
            clone.BackupMgcComPort = this.BackupMgcComPort;
            clone.UseActiveMgc = this.UseActiveMgc;
            clone.RegMode = this.RegMode;
            clone.Mid = this.Mid.Clone();
            clone.HeartbeatMode = this.HeartbeatMode;
            clone.HeartbeatCycle = this.HeartbeatCycle;
            clone.HeartbeatCount = this.HeartbeatCount;
            return clone;
        }

        /// <summary>
        /// Provides type unsafe clone method.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// After calling Get, this will return true of both Utils 
        /// have identical parameters.
        /// </summary>
        /// <param name="other">Util to compare to</param>
        /// <returns>True if all parameters match</returns>
        public bool Equals(Telbezo21H248ParametersUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // Every field must match, including TargetOnu; Mid is compared by its entries rather
            // than by reference. The olt connection is not compared.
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
                                            if (Mid.EntriesEqual(other.Mid))
                                            {
                                                if (HeartbeatMode.Equals(other.HeartbeatMode))
                                                {
                                                    if (HeartbeatCycle.Equals(other.HeartbeatCycle))
                                                    {
                                                        return HeartbeatCount.Equals(other.HeartbeatCount);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Packs the message contents into the appropriate byte order and writes them into
        /// the provided BinaryWriter
        /// </summary>
        /// <param name="writer">The stream to write the byte array into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The field order here must mirror Unpack exactly. BinaryWriter writes ushort values
            // little-endian, so a port of 2944 goes out as the bytes 0x80 0x0B.
            TargetOnu.Pack(writer);
            writer.Write(MGPortNumber);
            MgcIP.Pack(writer);
            writer.Write(MgcComPort);
            BackupMgcIP.Pack(writer);
            writer.Write(BackupMgcComPort);
            writer.Write(UseActiveMgc);
            writer.Write((byte) RegMode);
            // Mid always writes Mid.Count bytes, which is 64 while the bounds are 64/64. This
            // makes Mid a fixed-width block with no length prefix.
            for (int i = 0; i < Mid.Count; i++)
            {
                writer.Write(Mid[i]);
            }
            writer.Write((byte) HeartbeatMode);
            writer.Write(HeartbeatCycle);
            writer.Write(HeartbeatCount);
        }

        /// <summary>
        /// Reconstructs a message from the provided BinaryReader stream
        /// </summary>
        /// <param name="reader">The stream to read a message from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each field's failure is wrapped so the exception names the field that failed.
                // Fields before the failing one have already been overwritten.
                TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                MGPortNumber = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MGPortNumber");
            }
            try
            {
                MgcIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MgcIP");
            }
            try
            {
                MgcComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MgcComPort");
            }
            try
            {
                BackupMgcIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupMgcIP");
            }
            try
            {
                BackupMgcComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupMgcComPort");
            }
            try
            {
                UseActiveMgc = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UseActiveMgc");
            }
            try
            {
                // The cast does not validate the byte, so values outside the enum are stored as
                // they are.
                RegMode = (Telbezo21H248RegMode) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RegMode");
            }
            try
            {
                // Mid is filled in place up to its current Count, so the list's size decides how
                // many bytes are read.
                for (int i = 0; i < Mid.Count; i++)
                {
                    Mid[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mid");
            }
            try
            {
                HeartbeatMode = (Telbezo21H248HeartbeatMode) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatMode");
            }
            try
            {
                HeartbeatCycle = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatCycle");
            }
            try
            {
                HeartbeatCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatCount");
            }
        }

        #endregion
    }
}
