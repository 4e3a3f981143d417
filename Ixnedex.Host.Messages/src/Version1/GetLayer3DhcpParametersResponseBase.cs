using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Gets dhcp parameters
    /// </summary>
    public class GetLayer3DhcpParametersResponseBase : PackableNotifyBase, IEquatable<GetLayer3DhcpParametersResponseBase>
    {
        /// <summary>
        /// Holds the fields of the Layer 3/DHCP parameter payload, which packs to 22 bytes in the
        /// order the fields are declared here. The Set request derives from this class so that one
        /// layout serves both directions.
        /// </summary>
        private OltL3Mode mode;
        private UInt16 maxLearnedIps;
        private UInt16 timerInterval;
        private UInt16 respTimerTicks;
        private UInt16 arpRetryTicks;
        private IpAddress relayAgentSa;
        private UInt32 maxLeaseTime;
        private OltL3ExtendedOptions extendedOptions;
        private UInt16 reserved;

        public GetLayer3DhcpParametersResponseBase()
            :base()
        {
            // The default constructor fills every field, so Pack and GetByteLength work on an
            // instance that was never unpacked.
            this.mode = OltL3Mode.None;
            this.maxLearnedIps = 0;
            this.timerInterval = 0;
            this.respTimerTicks = 0;
            this.arpRetryTicks = 0;
            // RelayAgentSa starts as a real object rather than null because Pack and Unpack call
            // it without a null check, and its setter refuses null.
            this.relayAgentSa = new IpAddress();
            this.maxLeaseTime = 0U;
            this.extendedOptions = OltL3ExtendedOptions.None;
            this.reserved = 0;
        }

        /// <summary>
        /// Values go through the property setters, so a null relayAgentSa throws
        /// ArgumentNullException here instead of failing later in Pack.
        /// </summary>
        public GetLayer3DhcpParametersResponseBase(
                OltL3Mode mode,
                UInt16 maxLearnedIps,
                UInt16 timerInterval,
                UInt16 respTimerTicks,
                UInt16 arpRetryTicks,
                IpAddress relayAgentSa,
                UInt32 maxLeaseTime,
                OltL3ExtendedOptions extendedOptions,
                UInt16 reserved
            )
            : this()
        {
            this.Mode = mode;
            this.MaxLearnedIps = maxLearnedIps;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.ArpRetryTicks = arpRetryTicks;
            this.RelayAgentSa = relayAgentSa;
            this.MaxLeaseTime = maxLeaseTime;
            this.ExtendedOptions = extendedOptions;
            this.Reserved = reserved;
        }

        public OltL3Mode Mode
        {
            get { return this.mode; }
            set
            {
                // Setting a value equal to the current one returns early and raises no
                // PropertyChanged, so bound editors are only told of real changes.
                if (value == this.Mode) { return; }
                this.mode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        /// the maximum number of learned subscribers that can be kept in the OLT
        /// </summary>
        /// <remarks>
        /// 0 means subscriber learning is disabled.  Only one-word subscriber keys are supported for dynamic layer 3 learning.  Multi-word subscriber keys will cause un-learned multicast packets to be dropped.
        /// 
        /// It is recommended that the maximum number of learned subscribers does not exceed 90% of the EQOS limits set for the OLT Uplink interface.
        /// </remarks>
        public UInt16 MaxLearnedIps
        {
            get { return this.maxLearnedIps; }
            set
            {
                if (value == this.MaxLearnedIps) { return; }
                this.maxLearnedIps = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxLearnedIps"));
            }
        }

        /// <summary>
        /// the controller sends this value for storage in the associated internal variable
        /// </summary>
        /// <remarks>
        /// the value sets the master clock speed used for the OLT's real-time functions, measured in (10 millisecond) ticks
        /// </remarks>
        public UInt16 TimerInterval
        {
            get { return this.timerInterval; }
            set
            {
                if (value == this.TimerInterval) { return; }
                this.timerInterval = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimerInterval"));
            }
        }

        /// <summary>
        /// the controller sends this value for storage in the associated internal variable
        /// </summary>
        /// <remarks>
        /// 0xFFFF – disables the DHCP relay agent functions of the OLT
        /// </remarks>
        public UInt16 RespTimerTicks
        {
            get { return this.respTimerTicks; }
            set
            {
                if (value == this.RespTimerTicks) { return; }
                this.respTimerTicks = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RespTimerTicks"));
            }
        }

        /// <summary>
        /// the controller sends this value for storage in the associated internal variable
        /// </summary>
        /// <remarks>
        /// 0xFFFF – disables the dynamic layer 3 forwarding functions of the OLT
        /// </remarks>
        public UInt16 ArpRetryTicks
        {
            get { return this.arpRetryTicks; }
            set
            {
                if (value == this.ArpRetryTicks) { return; }
                this.arpRetryTicks = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ArpRetryTicks"));
            }
        }

        /// <summary>
        /// this defines the address the OLT uses to identify itself as a DHCP relay agent
        /// </summary>
        public IpAddress RelayAgentSa
        {
            get { return this.relayAgentSa; }
            set
            {
                // The equality test runs before the null check, so the check only matters when a
                // null is assigned over a non-null current value.
                if (value == this.RelayAgentSa) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.relayAgentSa = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RelayAgentSa"));
            }
        }

        /// <summary>
        /// the controller sends this value for storage in the associated internal variable
        /// </summary>
        /// <remarks>
        /// this is used when Lease Snooping is configured so that the OLT can time out dynamic subscribers that are no longer active in the network
        /// 
        /// 0xFFFFFFFF indicates infinite lease time
        /// </remarks>
        public UInt32 MaxLeaseTime
        {
            get { return this.maxLeaseTime; }
            set
            {
                if (value == this.MaxLeaseTime) { return; }
                this.maxLeaseTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxLeaseTime"));
            }
        }

        /// <summary>
        /// extended Layer 3/DHCP options bit mask
        /// </summary>
        /// <remarks>
        /// Bit \# Mask
        /// 15..2 (Reserved)
        /// 1 1 = DHCP Relay ARP Request Scope Auto 1 Option
        /// 1 = DHCP CA/DA Monitoring Ignores Time to Live (TTL)
        /// </remarks>
        public OltL3ExtendedOptions ExtendedOptions
        {
            get { return this.extendedOptions; }
            set
            {
                if (value == this.ExtendedOptions) { return; }
                this.extendedOptions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtendedOptions"));
            }
        }

        /// <summary>
        /// reserved for future use 
        /// </summary>
        public UInt16 Reserved
        {
            get { return this.reserved; }
            set
            {
                if (value == this.Reserved) { return; }
                this.reserved = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Returns true if this instance of GetLayer3DhcpParametersResponseBase and another GetLayer3DhcpParametersResponseBase object instance have the same value.
        /// </summary>
        /// <param name="other">A GetLayer3DhcpParametersResponseBase object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public bool Equals(GetLayer3DhcpParametersResponseBase other)
        {
            if ((object)other == null) { return false; }
            // Mode and ExtendedOptions are boxed and compared with object.Equals, which compares
            // the underlying enum values. RelayAgentSa is compared through its own Equals
            // override.
            return
                ((object)this.Mode).Equals((object)other.Mode) &&
                this.MaxLearnedIps.Equals(other.MaxLearnedIps) &&
                this.TimerInterval.Equals(other.TimerInterval) &&
                this.RespTimerTicks.Equals(other.RespTimerTicks) &&
                this.ArpRetryTicks.Equals(other.ArpRetryTicks) &&
                ((object)this.RelayAgentSa).Equals((object)other.RelayAgentSa) &&
                this.MaxLeaseTime.Equals(other.MaxLeaseTime) &&
                ((object)this.ExtendedOptions).Equals((object)other.ExtendedOptions) &&
                this.Reserved.Equals(other.Reserved);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            // The write order here must match the read order in Unpack and the sizes in
            // GetByteLength. Both enums are written as two bytes each.
            writer.Write((UInt16)this.Mode);
            writer.Write(this.MaxLearnedIps);
            writer.Write(this.TimerInterval);
            writer.Write(this.RespTimerTicks);
            writer.Write(this.ArpRetryTicks);
            // RelayAgentSa writes itself into the stream. GetByteLength assumes it takes four
            // bytes.
            this.RelayAgentSa.Pack(writer);
            writer.Write(this.MaxLeaseTime);
            writer.Write((UInt16)this.ExtendedOptions);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of GetLayer3DhcpParametersResponseBase instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short or broken buffer reports the
            // first field that could not be read. The fields read before it keep their new values,
            // so a failed unpack can leave a partly updated instance.
            try
            {
                this.Mode = (OltL3Mode)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
            try
            {
                this.MaxLearnedIps = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLearnedIps");
            }
            try
            {
                this.TimerInterval = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimerInterval");
            }
            try
            {
                this.RespTimerTicks = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RespTimerTicks");
            }
            try
            {
                this.ArpRetryTicks = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ArpRetryTicks");
            }
            try
            {
                // RelayAgentSa is unpacked into the existing object instead of being replaced.
                // That is why it must never be null.
                this.RelayAgentSa.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RelayAgentSa");
            }
            try
            {
                this.MaxLeaseTime = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLeaseTime");
            }
            try
            {
                this.ExtendedOptions = (OltL3ExtendedOptions)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtendedOptions");
            }
            try
            {
                this.Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public virtual int GetByteLength()
        {
            // The total is 2+2+2+2+2+4+4+2+2 = 22 bytes. This must stay in step with Pack whenever
            // a field is added or resized.
            int byteCount = 0;
            byteCount += 2; //Mode.
            byteCount += 2; //MaxLearnedIps.
            byteCount += 2; //TimerInterval.
            byteCount += 2; //RespTimerTicks.
            byteCount += 2; //ArpRetryTicks.
            byteCount += 4; //RelayAgentSa.
            byteCount += 4; //MaxLeaseTime.
            byteCount += 2; //ExtendedOptions.
            byteCount += 2; //Reserved.
            return byteCount;
        }
    }
}
