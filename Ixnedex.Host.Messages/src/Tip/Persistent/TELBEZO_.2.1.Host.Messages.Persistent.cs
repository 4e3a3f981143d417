namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;

    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using OltCommunicationLib;

    /// <summary>
    /// This object provides read and write access to a target Onu's TELBEZO .2.1 Sip Parameter Configuration
    /// </summary>
    public class Telbezo21SipParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21SipParametersUtil>
    {
        #region Private Fields
        /// <summary>
        /// May be null when the parameterless constructor is used; TryGet and TrySet pass it
        /// unchecked to the request.
        /// </summary>
        private global::OltCommunicationLib.OltCommunication olt;
        private MacAddress targetOnu;
        private UInt16 mGPortNumber;
        private IpAddress activeSipIP;
        private UInt16 activeSipComPort;
        private IpAddress backupSipIP;
        private UInt16 backupSipComPort;
        private IpAddress activeSipProxyServer;
        private IpAddress activeSipRegistrationServerIP;
        private UInt16 activeSipRegistrationServerComPort;
        private IpAddress backupSipRegIP;
        private UInt16 backupSipRegComPort;
        private IpAddress outboundServerIP;
        private UInt16 outboundServerPort;
        private UInt32 sipRegistrationInterval;
        private bool disableHeartbeatSwitch;
        private UInt16 heartbeatCycle;
        private UInt16 heartbeatCount;
        #endregion

        #region Constructors & Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        public Telbezo21SipParametersUtil(global::OltCommunicationLib.OltCommunication olt)
        {
            // Stores the connection first, through the same method callers use later to replace
            // it.
            this.ReInitializeOltConnection(olt);
            this.targetOnu = new MacAddress();
            // MGPortNumber starts at 5060, the standard SIP port, while every other port starts at
            // 0.
            this.mGPortNumber = 5060;
            this.activeSipIP = new IpAddress();
            this.activeSipComPort = 0;
            this.backupSipIP = new IpAddress();
            this.backupSipComPort = 0;
            this.activeSipProxyServer = new IpAddress();
            this.activeSipRegistrationServerIP = new IpAddress();
            this.activeSipRegistrationServerComPort = 0;
            this.backupSipRegIP = new IpAddress();
            this.backupSipRegComPort = 0;
            this.outboundServerIP = new IpAddress();
            this.outboundServerPort = 0;
            this.sipRegistrationInterval = 0;
            this.disableHeartbeatSwitch = false;
            this.heartbeatCycle = 0;
            this.heartbeatCount = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Telbezo21SipParametersUtil()
            : this(null)
        { }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Target Onu parameter. Specify a Utilities.MacAddress of the target Onu to configure
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            // The equality check runs before the null check, so assigning null fails only when the
            // current value is not already null.
            set
            {
                // no updates required if values are equal
                if (value == this.TargetOnu)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.targetOnu = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Gets or sets the MGPortNumber 
        /// </summary>
        public UInt16 MGPortNumber
        {
            get { return this.mGPortNumber; }
            // Value types need no null check; an equal value returns before any event fires.
            set
            {
                // no updates required if values are equal
                if (value == this.MGPortNumber)
                    return;

                // save value
                this.mGPortNumber = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("MGPortNumber"));
            }
        }

        /// <summary>
        /// Gets or sets the Active Sip Proxy IP 
        /// </summary>
        public IpAddress ActiveSipIP
        {
            get { return this.activeSipIP; }
            set
            {
                // no updates required if values are equal
                if (value == this.ActiveSipIP)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.activeSipIP = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipIP"));
            }
        }

        /// <summary>
        /// Gets or sets the ActiveSipComPort 
        /// </summary>
        public UInt16 ActiveSipComPort
        {
            get { return this.activeSipComPort; }
            set
            {
                // no updates required if values are equal
                if (value == this.ActiveSipComPort)
                    return;

                // save value
                this.activeSipComPort = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipComPort"));
            }
        }

        /// <summary>
        /// Gets or sets the Backup Sip IP 
        /// </summary>
        public IpAddress BackupSipIP
        {
            get { return this.backupSipIP; }
            set
            {
                // no updates required if values are equal
                if (value == this.BackupSipIP)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.backupSipIP = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("BackupSipIP"));
            }
        }

        /// <summary>
        /// Gets or sets the Backup Sip ComPort 
        /// </summary>
        public UInt16 BackupSipComPort
        {
            get { return this.backupSipComPort; }
            set
            {
                // no updates required if values are equal
                if (value == this.BackupSipComPort)
                    return;

                // save value
                this.backupSipComPort = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("BackupSipComPort"));
            }
        }

        /// <summary>
        /// Gets or sets Active Sip Proxy Server 
        /// </summary>
        public IpAddress ActiveSipProxyServer
        {
            get { return this.activeSipProxyServer; }
            set
            {
                // no updates required if values are equal
                if (value == this.ActiveSipProxyServer)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.activeSipProxyServer = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipProxyServer"));
            }
        }

        /// <summary>
        /// Gets or sets Active Sip Registration Server IP 
        /// </summary>
        public IpAddress ActiveSipRegistrationServerIP
        {
            get { return this.activeSipRegistrationServerIP; }
            set
            {
                // no updates required if values are equal
                if (value == this.ActiveSipRegistrationServerIP)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.activeSipRegistrationServerIP = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipRegistrationServerIP"));
            }
        }

        /// <summary>
        /// Gets or sets the Active Sip Registration Server ComPort Number 
        /// </summary>
        public UInt16 ActiveSipRegistrationServerComPort
        {
            get { return this.activeSipRegistrationServerComPort; }
            set
            {
                // no updates required if values are equal
                if (value == this.ActiveSipRegistrationServerComPort)
                    return;

                // save value
                this.activeSipRegistrationServerComPort = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipRegistrationServerComPort"));
            }
        }

        /// <summary>
        /// Gets or sets the Backup Sip Registration IP's 
        /// </summary>
        public IpAddress BackupSipRegIP
        {
            get { return this.backupSipRegIP; }
            set
            {
                // no updates required if values are equal
                if (value == this.BackupSipRegIP)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.backupSipRegIP = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("BackupSipRegIP"));
            }
        }

        /// <summary>
        /// Gets or sets Backup Sip Registration ComPort Number 
        /// </summary>
        public UInt16 BackupSipRegComPort
        {
            get { return this.backupSipRegComPort; }
            set
            {
                // no updates required if values are equal
                if (value == this.BackupSipRegComPort)
                    return;

                // save value
                this.backupSipRegComPort = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("BackupSipRegComPort"));
            }
        }

        /// <summary>
        /// Gets or sets Outbound Server IP
        /// </summary>
        public IpAddress OutboundServerIP
        {
            get { return this.outboundServerIP; }
            set
            {
                // no updates required if values are equal
                if (value == this.OutboundServerIP)
                    return;

				// verify value != null
				if (value == null)
					throw new ArgumentNullException();

                // save value
                this.outboundServerIP = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("OutboundServerIP"));
            }
        }

        /// <summary>
        /// Gets or sets Outbound Server Port Number
        /// </summary>
        public UInt16 OutboundServerPort
        {
            get { return this.outboundServerPort; }
            set
            {
                // no updates required if values are equal
                if (value == this.OutboundServerPort)
                    return;

                // save value
                this.outboundServerPort = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("OutboundServerPort"));
            }
        }

        /// <summary>
        /// Gets or sets SIP Registration Interval 
        /// </summary>
        public UInt32 SipRegistrationInterval
        {
            get { return this.sipRegistrationInterval; }
            set
            {
                // no updates required if values are equal
                if (value == this.SipRegistrationInterval)
                    return;

                // save value
                this.sipRegistrationInterval = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("SipRegistrationInterval"));
            }
        }

        /// <summary>
        /// Gets or sets Disable Heartbeat Switch 
        /// </summary>
        public bool DisableHeartbeatSwitch
        {
            get { return this.disableHeartbeatSwitch; }
            set
            {
                // no updates required if values are equal
                if (value == this.DisableHeartbeatSwitch)
                    return;

                // save value
                this.disableHeartbeatSwitch = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("DisableHeartbeatSwitch"));
            }
        }

        /// <summary>
        /// Gets or sets Heartbeat Cycle 
        /// </summary>
        public UInt16 HeartbeatCycle
        {
            get { return this.heartbeatCycle; }
            set
            {
                // no updates required if values are equal
                if (value == this.HeartbeatCycle)
                    return;

                // save value
                this.heartbeatCycle = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatCycle"));
            }
        }

        /// <summary>
        /// Gets or sets Heartbeat Count 
        /// </summary>
        public UInt16 HeartbeatCount
        {
            get { return this.heartbeatCount; }
            set
            {
                // no updates required if values are equal
                if (value == this.HeartbeatCount)
                    return;

                // save value
                this.heartbeatCount = value;

                // update GUI
                this.OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatCount"));
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Updates the OltCommunication object used for this Telbezo21SipParametersUtil object.
        /// (For use when underlying OltCommunication object has been replaced.)
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        public void ReInitializeOltConnection(global::OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Performs the operation to get the TELBEZO .2.1 SIP configuration from the target Onu
        /// </summary>
        /// <exception cref="OltCommunicationException">Thrown in the case of communications error with the Olt.</exception>
        public void Get()
        {
            // Throws only when the result reports an error; on success the properties are already
            // updated from the response.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Performs the operation to get the TELBEZO .2.1 SIP configuration from the target Onu
        /// </summary>
        /// <returns>
        /// GetTelbezo21SipParametersRequest.SendResult object  that contains communication status
        /// about the send operation and GetTelbezo21SipParametersResponse response object. This object will be null if the
        /// operation is not successful. GetTelbezo21SipParametersResponse object will be marked as ignore if the response is 
        /// a broadcast response from a different Onu (not the targetOnu we requested data from).
        /// </returns>
        public GetTelbezo21SipParametersRequest.SendResult TryGet()
        {
            var request = new GetTelbezo21SipParametersRequest();
            // The request is addressed using the current TargetOnu, so set that before calling.
            request.TargetOnu = this.TargetOnu;

            var result = request.TrySend(this.olt);
            // On failure nothing here is changed, so the object keeps its previous values.
            if (result.IsSuccess)
            {
                // Copies TargetOnu from the response as well, so a reply from another terminal can
                // re-point this object.
                this.TargetOnu = result.Response.TargetOnu;
                this.MGPortNumber = result.Response.MGPortNumber;
                // The address properties take the response objects by reference, so later changes
                // to them show up here too.
                this.ActiveSipIP = result.Response.ActiveSipIP;
                this.ActiveSipComPort = result.Response.ActiveSipComPort;
                this.BackupSipIP = result.Response.BackupSipIP;
                this.BackupSipComPort = result.Response.BackupSipComPort;
                this.ActiveSipProxyServer = result.Response.ActiveSipProxyServer;
                this.ActiveSipRegistrationServerIP = result.Response.ActiveSipRegistrationServerIP;
                this.ActiveSipRegistrationServerComPort = result.Response.ActiveSipRegistrationServerComPort;
                this.BackupSipRegIP = result.Response.BackupSipRegIP;
                this.BackupSipRegComPort = result.Response.BackupSipRegComPort;
                this.OutboundServerIP = result.Response.OutboundServerIP;
                this.OutboundServerPort = result.Response.OutboundServerPort;
                this.SipRegistrationInterval = result.Response.SipRegistrationInterval;
                this.DisableHeartbeatSwitch = result.Response.DisableHeartbeatSwitch;
                this.HeartbeatCycle = result.Response.HeartbeatCycle;
                this.HeartbeatCount = result.Response.HeartbeatCount;

            }
            return result;
        }
        
        /// <summary>
        /// Performs the operation to set the TELBEZO .2.1 SIP configuration on a target Onu
        /// </summary>
        /// <exception cref="OltCommunicationException">Thrown in the case of communications error with the Olt.</exception>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Performs the operation to set the TELBEZO .2.1 Sip configuration on a target Onu
        /// </summary>
        /// <returns>
        /// SetTelbezo21SipParametersRequest.SendResult object that contains communication status
        /// about the send operation and SetTelbezo21SipParametersResponse response object. This object will be null if the
        /// operation is not successful. SetTelbezo21SipParametersResponse object will be marked as ignore if the response is 
        /// a broadcast response from a different Onu (not the targetOnu we requested data from).
        /// </returns>
        public SetTelbezo21SipParametersRequest.SendResult TrySet()
        {
            var request = new SetTelbezo21SipParametersRequest();
            // Every field goes into the request from the properties as they stand; nothing is read
            // back except TargetOnu.
            request.TargetOnu = this.TargetOnu;
            request.MGPortNumber = this.MGPortNumber;
            request.ActiveSipIP = this.ActiveSipIP;
            request.ActiveSipComPort = this.ActiveSipComPort;

            request.BackupSipIP = this.BackupSipIP;
            request.BackupSipComPort = this.BackupSipComPort;

            request.ActiveSipProxyServer = this.ActiveSipProxyServer;
            request.ActiveSipRegistrationServerIP = this.ActiveSipRegistrationServerIP;
            request.ActiveSipRegistrationServerComPort = this.ActiveSipRegistrationServerComPort;

            request.BackupSipRegIP = this.BackupSipRegIP;
            request.BackupSipRegComPort = this.BackupSipRegComPort;

            request.OutboundServerIP = this.OutboundServerIP;
            request.OutboundServerPort = this.OutboundServerPort;
            request.SipRegistrationInterval = this.SipRegistrationInterval;
            request.DisableHeartbeatSwitch = this.DisableHeartbeatSwitch;
            request.HeartbeatCycle = this.HeartbeatCycle;
            request.HeartbeatCount = this.HeartbeatCount;


            // Sends with whatever connection is stored, which may be null.
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only TargetOnu is updated on success; the settings just sent are assumed to be
                // in effect.
                this.TargetOnu = result.Response.TargetOnu;
            }
            return result;
        }

        /// <summary>
        /// Clones a Telbezo21SipParametersUtil Object
        /// </summary>
        /// <returns>Returns a cloned Telbezo21SipParametersUtil Object</returns>
        public Telbezo21SipParametersUtil Clone()
        {
            // The clone shares the same connection object; only the address values are copied
            // deeply.
            var clone = new Telbezo21SipParametersUtil(this.olt);
            // Clone is called on each address, so these throw if a field is null; the setters
            // never allow null, but the constructor assigns its fields directly.
            clone.TargetOnu = this.TargetOnu.Clone();
            clone.MGPortNumber = this.MGPortNumber;
            clone.ActiveSipIP = this.ActiveSipIP.Clone();
            clone.ActiveSipComPort = this.ActiveSipComPort;

            clone.BackupSipIP = this.BackupSipIP.Clone();
            clone.BackupSipComPort = this.BackupSipComPort;

            clone.ActiveSipProxyServer = this.ActiveSipProxyServer.Clone();
            clone.ActiveSipRegistrationServerIP = this.ActiveSipRegistrationServerIP.Clone();
            clone.ActiveSipRegistrationServerComPort = this.ActiveSipRegistrationServerComPort;

            clone.BackupSipRegIP = this.BackupSipRegIP.Clone();
            clone.BackupSipRegComPort = this.BackupSipRegComPort;

            clone.OutboundServerIP = this.OutboundServerIP.Clone();
            clone.OutboundServerPort = this.OutboundServerPort;
            clone.SipRegistrationInterval = this.SipRegistrationInterval;
            clone.DisableHeartbeatSwitch = this.DisableHeartbeatSwitch;
            clone.HeartbeatCycle = this.HeartbeatCycle;
            clone.HeartbeatCount = this.HeartbeatCount;
            return clone;
        }

        /// <summary>
        /// Clones a Telbezo21SipParametersUtil Object if ICloneable interface is used
        /// </summary>
        /// <returns>Returns a cloned Telbezo21SipParametersUtil Object</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Checks if equal
        /// <summary>
        /// Checks if this Telbezo21SipParametersUtil Object is the same as another Telbezo21SipParametersUtil object
        /// </summary>
        /// <param name="other">Object to be compared to current object</param>
        /// <returns>Returns if both Objects are equal</returns>
        public bool Equals(Telbezo21SipParametersUtil other)
        {
            //Check for null

            if (other == null)
            {
                return false;
            }
            // Compares all seventeen fields; TargetOnu is included, so the same settings on two
            // terminals are not equal.
            if (this.TargetOnu.Equals(other.TargetOnu) && 
                this.MGPortNumber.Equals(other.MGPortNumber) &&
                this.ActiveSipIP.Equals(other.ActiveSipIP) &&
                this.ActiveSipComPort.Equals(other.ActiveSipComPort) &&
                this.BackupSipIP.Equals(other.BackupSipIP) &&
                this.BackupSipComPort.Equals(other.BackupSipComPort) &&
                this.ActiveSipProxyServer.Equals(other.ActiveSipProxyServer) &&
                this.ActiveSipRegistrationServerIP.Equals(other.ActiveSipRegistrationServerIP) &&
                this.ActiveSipRegistrationServerComPort.Equals(other.ActiveSipRegistrationServerComPort) &&
                this.BackupSipRegIP.Equals(other.BackupSipRegIP) &&
                this.BackupSipRegComPort.Equals(other.BackupSipRegComPort) &&
                this.OutboundServerIP.Equals(other.OutboundServerIP) &&
                this.OutboundServerPort.Equals(other.OutboundServerPort) &&
                this.SipRegistrationInterval.Equals(other.SipRegistrationInterval) &&
                this.DisableHeartbeatSwitch.Equals(other.DisableHeartbeatSwitch) &&
                this.HeartbeatCycle.Equals(other.HeartbeatCycle) &&
                this.HeartbeatCount.Equals(other.HeartbeatCount))
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Wire order must match Unpack exactly: each port follows its address, then the 32-bit
        /// interval, one-byte flag, cycle and count.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            // BinaryWriter writes integers little-endian; 5060 becomes bytes C4 13.
            writer.Write(this.MGPortNumber);
            this.ActiveSipIP.Pack(writer);
            writer.Write(this.ActiveSipComPort);

            this.BackupSipIP.Pack(writer);
            writer.Write(this.BackupSipComPort);

            this.ActiveSipProxyServer.Pack(writer);
            this.ActiveSipRegistrationServerIP.Pack(writer);
            writer.Write(this.ActiveSipRegistrationServerComPort);

            this.BackupSipRegIP.Pack(writer);
            writer.Write(this.BackupSipRegComPort);

            this.OutboundServerIP.Pack(writer);
            writer.Write(this.OutboundServerPort);
            // Four bytes; 3600 becomes 10 0E 00 00.
            writer.Write(this.SipRegistrationInterval);
            // BinaryWriter writes a bool as one byte, 0 or 1.
            writer.Write(this.DisableHeartbeatSwitch);
            writer.Write(this.HeartbeatCycle);
            writer.Write(this.HeartbeatCount);
        }

        /// <summary>
        /// Reads fields in the same order Pack wrote them. A failure names the field and drops the
        /// original exception, and fields already read keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The address and MAC fields are unpacked in place into the existing objects, so
                // no new instance is created.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                this.MGPortNumber = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MGPortNumber");
            }
            try
            {
                this.ActiveSipIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActiveSipIP");
            }
            try
            {
                this.ActiveSipComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActiveSipComPort");
            }
            try
            {
                this.BackupSipIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupSipIP");
            }
            try
            {
                this.BackupSipComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupSipComPort");
            }
            try
            {
                this.ActiveSipProxyServer.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActiveSipProxyServer");
            }
            try
            {
                this.ActiveSipRegistrationServerIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActiveSipRegistrationServerIP");
            }
            try
            {
                this.ActiveSipRegistrationServerComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActiveSipRegistrationServerComPort");
            }
            try
            {
                this.BackupSipRegIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupSipRegIP");
            }
            try
            {
                this.BackupSipRegComPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BackupSipRegComPort");
            }
            try
            {
                this.OutboundServerIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OutboundServerIP");
            }
            try
            {
                this.OutboundServerPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OutboundServerPort");
            }
            try
            {
                this.SipRegistrationInterval = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SipRegistrationInterval");
            }
            try
            {
                // BinaryReader reads any non-zero byte as true.
                this.DisableHeartbeatSwitch = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DisableHeartbeatSwitch");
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
                this.HeartbeatCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HeartbeatCount");
            }
        }
    }
}
