namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using OltCommunicationLib;

    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// Response base class.
    /// </summary>
    public class GetLayer3DhcpParametersResponseBase : PackableNotifyBase, IEquatable<GetLayer3DhcpParametersResponseBase>
    {
        /// <summary>
        /// Internal storage field for the Mode property.
        /// </summary>
        private OltL3Mode mode;

        /// <summary>
        /// Internal storage field for the MaxLearnedIps property.
        /// </summary>
        private ushort maxLearnedIps;

        /// <summary>
        /// Internal storage field for the TimerInterval property.
        /// </summary>
        private ushort timerInterval;

        /// <summary>
        /// Internal storage field for the RespTimerTicks property.
        /// </summary>
        private ushort respTimerTicks;

        /// <summary>
        /// Internal storage field for the ArpRetryTicks property.
        /// </summary>
        private ushort arpRetryTicks;

        /// <summary>
        /// Internal storage field for the RelayAgentSa property.
        /// </summary>
        private IpAddress relayAgentSa;

        /// <summary>
        /// Internal storage field for the MaxLeaseTime property.
        /// </summary>
        private uint maxLeaseTime;

        /// <summary>
        /// Internal storage field for the ExtOptions property.
        /// </summary>
        private OltL3ExtendedOptions extOptions;

        /// <summary>
        /// Internal storage field for the Reserved property.
        /// </summary>
        private ushort reserved;

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public GetLayer3DhcpParametersResponseBase()
        {
             // Every field starts at a defined default, so an object built empty packs to a full,
             // fixed-size record.
             this.mode = OltL3Mode.None;
             this.maxLearnedIps = 0;
             this.timerInterval = 0;
             this.respTimerTicks = 0;
             this.arpRetryTicks = 0;
             // RelayAgentSa must never be null: Unpack fills this instance in place instead of
             // assigning a new one, and Pack, Equals and Clone all dereference it.
             this.relayAgentSa = new IpAddress();
             this.maxLeaseTime = 0;
             this.extOptions = OltL3ExtendedOptions.None;
             this.reserved = 0;
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="maxLearnedIps">The maximum learned ips.</param>
        /// <param name="timerInterval">The timer interval.</param>
        /// <param name="respTimerTicks">The resp timer ticks.</param>
        /// <param name="arpRetryTicks">The arp retry ticks.</param>
        /// <param name="relayAgentSa">The relay agent sa.</param>
        /// <param name="maxLeaseTime">The maximum lease time.</param>
        /// <param name="extOptions">The ext options.</param>
        /// <param name="reserved">The reserved.</param>
        public GetLayer3DhcpParametersResponseBase(OltL3Mode mode, ushort maxLearnedIps, ushort timerInterval, ushort respTimerTicks, ushort arpRetryTicks, IpAddress relayAgentSa, uint maxLeaseTime, OltL3ExtendedOptions extOptions, ushort reserved) : this()
        {
            // This runs after this(), so the defaults are set first and then overwritten through
            // the setters. Any differing value raises PropertyChanged during construction.
            this.Mode = mode;
            this.MaxLearnedIps = maxLearnedIps;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.ArpRetryTicks = arpRetryTicks;
            this.RelayAgentSa = relayAgentSa;
            this.MaxLeaseTime = maxLeaseTime;
            this.ExtOptions = extOptions;
            this.Reserved = reserved;
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        public OltL3Mode Mode
        {
            get
            {
                return this.mode;
            }

            // Setters raise PropertyChanged only when the value actually changes. Assigning the
            // same value again is a silent no-op.
            set
            {
                if (value == this.Mode)
                {
                     return;
                }

                this.mode = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        /// Gets or sets the max learned ips.
        /// </summary>
        public ushort MaxLearnedIps
        {
            get
            {
                return this.maxLearnedIps;
            }

            set
            {
                if (value == this.MaxLearnedIps)
                {
                     return;
                }

                this.maxLearnedIps = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxLearnedIps"));
            }
        }

        /// <summary>
        /// Gets or sets the timer interval.
        /// </summary>
        public ushort TimerInterval
        {
            get
            {
                return this.timerInterval;
            }

            set
            {
                if (value == this.TimerInterval)
                {
                     return;
                }

                this.timerInterval = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimerInterval"));
            }
        }

        /// <summary>
        /// Gets or sets the respTimer ticks.
        /// </summary>
        public ushort RespTimerTicks
        {
            get
            {
                return this.respTimerTicks;
            }

            set
            {
                if (value == this.RespTimerTicks)
                {
                     return;
                }

                this.respTimerTicks = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RespTimerTicks"));
            }
        }

        /// <summary>
        /// Gets or sets the arpRetry ticks.
        /// </summary>
        public ushort ArpRetryTicks
        {
            get
            {
                return this.arpRetryTicks;
            }

            set
            {
                if (value == this.ArpRetryTicks)
                {
                     return;
                }

                this.arpRetryTicks = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ArpRetryTicks"));
            }
        }

        /// <summary>
        /// Gets or sets the relayAgent sa.
        /// </summary>
        public IpAddress RelayAgentSa
        {
            get
            {
                return this.relayAgentSa;
            }

            // The equality check comes before the null check. The stored address is never null, so
            // a null value always reaches the throw, and the field is never cleared.
            set
            {
                if (value == this.RelayAgentSa)
                {
                     return;
                }

                // This rejects null so the invariant set up in the empty constructor holds after
                // any assignment.
                if (value == null)
                {
                     throw new ArgumentNullException();
                }

                this.relayAgentSa = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RelayAgentSa"));
            }
        }

        /// <summary>
        /// Gets or sets the maxLease time.
        /// </summary>
        public uint MaxLeaseTime
        {
            get
            {
                return this.maxLeaseTime;
            }

            set
            {
                if (value == this.MaxLeaseTime)
                {
                     return;
                }

                this.maxLeaseTime = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxLeaseTime"));
            }
        }

        /// <summary>
        /// Gets or sets the ext options.
        /// </summary>
        public OltL3ExtendedOptions ExtOptions
        {
            get
            {
                return this.extOptions;
            }

            set
            {
                if (value == this.ExtOptions)
                {
                     return;
                }

                this.extOptions = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtOptions"));
            }
        }

        /// <summary>
        /// Gets or sets the reserved.
        /// </summary>
        public ushort Reserved
        {
            get
            {
                return this.reserved;
            }

            set
            {
                if (value == this.Reserved)
                {
                     return;
                }

                this.reserved = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Indicates whether or not the specified GetLayer3DhcpParameters_Response_Base is equal to this one.
        /// </summary>
        /// <param name="other">GetLayer3DhcpParameters_Response_Base to test for equality.</param>
        /// <returns>
        ///   <c>true</c> if the specified GetLayer3DhcpParameters_Response_Base is equal to this one; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(GetLayer3DhcpParametersResponseBase other)
        {
            if (other == null)
            {
                 return false;
            }

            // All nine fields take part, including Reserved, so two messages that differ only in
            // Reserved are not equal. RelayAgentSa is compared through its own Equals, not by
            // reference.
            if (this.Mode.Equals(other.Mode) && this.MaxLearnedIps.Equals(other.MaxLearnedIps) && this.TimerInterval.Equals(other.TimerInterval) && this.RespTimerTicks.Equals(other.RespTimerTicks) && this.ArpRetryTicks.Equals(other.ArpRetryTicks) && this.RelayAgentSa.Equals(other.RelayAgentSa) && this.MaxLeaseTime.Equals(other.MaxLeaseTime) && this.ExtOptions.Equals(other.ExtOptions) && this.Reserved.Equals(other.Reserved))
            {
                 return true;
            }

            return false;
        }

        /// <summary>
        /// Packs this instance into the specified binary writer.
        /// </summary>
        /// <param name="writer">A writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Mode goes out as a 2-byte value regardless of the enum's declared underlying type,
            // and Unpack reads it back the same way.
            writer.Write((ushort)this.Mode);
            writer.Write(this.MaxLearnedIps);
            writer.Write(this.TimerInterval);
            writer.Write(this.RespTimerTicks);
            writer.Write(this.ArpRetryTicks);
            // The address writes itself. GetByteLength counts it as 4 bytes.
            this.RelayAgentSa.Pack(writer);
            writer.Write(this.MaxLeaseTime);
            // ExtOptions is also cast to 2 bytes. Flags or values outside the enum's names are
            // written as their raw number.
            writer.Write((ushort)this.ExtOptions);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Unpacks this instance from the specified binary reader.
        /// </summary>
        /// <param name="reader">A BinaryReader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                 // Unpack does not check the read value against the defined OltL3Mode members. Any
                 // 16-bit number is stored as is.
                 this.Mode = (OltL3Mode)reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("Mode");
            }

            try
            {
                 // Fields are assigned as they are read. If a later field fails, the earlier ones
                 // keep their new values and have already raised PropertyChanged, so a failed
                 // Unpack can leave the object partly updated.
                 this.MaxLearnedIps = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("MaxLearnedIps");
            }

            try
            {
                 this.TimerInterval = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("TimerInterval");
            }

            try
            {
                 this.RespTimerTicks = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("RespTimerTicks");
            }

            try
            {
                 this.ArpRetryTicks = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("ArpRetryTicks");
            }

            try
            {
                 // This fills the existing address object in place, which is why it must never be
                 // null.
                 this.RelayAgentSa.Unpack(reader);
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("RelayAgentSa");
            }

            try
            {
                 this.MaxLeaseTime = reader.ReadUInt32();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("MaxLeaseTime");
            }

            try
            {
                 // Unknown bit patterns are kept as raw enum values, the same as for Mode.
                 this.ExtOptions = (OltL3ExtendedOptions)reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("ExtOptions");
            }

            try
            {
                 this.Reserved = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                 throw new MessageUnpackException("Reserved");
            }
        }

        /// <summary>
        /// Gets the size of the message in bytes.
        /// </summary>
        /// <returns>Size of the message in bytes.</returns>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 2;  // ushort mode
            size += 2;  // ushort maxLearnedIps
            size += 2;  // ushort timerInterval
            size += 2;  // ushort respTimerTicks
            size += 2;  // ushort arpRetryTicks
            size += 4;  // IpAddress relayAgentSa
            size += 4;  // UInt maxLeaseTime
            size += 2;  // ushort extOptions
            size += 2;  // ushort reserved
            return size;
        }
    }

    /// <summary>
    /// Request object.
    /// </summary>
    public class SetLayer3DhcpParametersRequest : GetLayer3DhcpParametersResponseBase, System.ICloneable, IEquatable<SetLayer3DhcpParametersRequest>, IMessageRequest
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public SetLayer3DhcpParametersRequest()
        {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="maxLearnedIps">The maxLearned ips.</param>
        /// <param name="timerInterval">The timer interval.</param>
        /// <param name="respTimerTicks">The resp timer ticks.</param>
        /// <param name="arpRetryTicks">The arp retry ticks.</param>
        /// <param name="relayAgentSa">The relay agent sa.</param>
        /// <param name="maxLeaseTime">The maxLease time.</param>
        /// <param name="extOptions">The ext options.</param>
        /// <param name="reserved">The reserved.</param>
        public SetLayer3DhcpParametersRequest(OltL3Mode mode, ushort maxLearnedIps, ushort timerInterval, ushort respTimerTicks, ushort arpRetryTicks, IpAddress relayAgentSa, uint maxLeaseTime, OltL3ExtendedOptions extOptions, ushort reserved) : this()
        {
            // The empty constructor chains to the base defaults, so the address is already
            // non-null before these setters run.
            this.Mode = mode;
            this.MaxLearnedIps = maxLearnedIps;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.ArpRetryTicks = arpRetryTicks;
            this.RelayAgentSa = relayAgentSa;
            this.MaxLeaseTime = maxLeaseTime;
            this.ExtOptions = extOptions;
            this.Reserved = reserved;
        }

        #region IMessage Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The request and its response share ID 0xA7, and the descriptor registers the same
            // value. These three must stay in step.
            get { return 0xA7; }
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <returns>Response object.</returns>
        public SetLayer3DhcpParametersRequest.SendResult TrySend(OltCommunication olt)
        {
            // TrySend passes in a fresh, empty response object for the reply to be unpacked into.
            // Errors are recorded on the result, not thrown.
            return new SendResult(olt.Send(this, new SetLayer3DhcpParametersResponse())); 
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <returns>Response object.</returns>
        public SetLayer3DhcpParametersRequest.SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so any failure recorded on the
            // result surfaces as an exception here.
            SetLayer3DhcpParametersRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeout">TimeSpan to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetLayer3DhcpParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // This overload is the same as the one above, but with a caller-chosen response
            // timeout.
            return new SendResult(olt.Send(this, new SetLayer3DhcpParametersResponse(), timeout)); 
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeout">TimeSpan to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetLayer3DhcpParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SetLayer3DhcpParametersRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeoutMs">Timeout in milliseconds to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetLayer3DhcpParametersRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // This timeout is given in milliseconds, not as a TimeSpan.
            return new SendResult(olt.Send(this, new SetLayer3DhcpParametersResponse(), timeoutMs)); 
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeoutMs">Timeout in milliseconds to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetLayer3DhcpParametersRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SetLayer3DhcpParametersRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion IMessage Members

        #region IEquatable<SetLayer3DhcpParametersRequest> Members

        /// <summary>
        /// Indicates whether or not the specified SetLayer3DhcpParameters_Request is equal to this one.
        /// </summary>
        /// <param name="other">SetLayer3DhcpParameters_Request to test for equality.</param>
        /// <returns>
        ///   <c>true</c> if the specified SetLayer3DhcpParameters_Request is equal to this one; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetLayer3DhcpParametersRequest other)
        {
            if (other == null)
            {
                 return false;
            }

            // Equality is decided entirely by the nine base fields, because the request adds no
            // state of its own.
            return base.Equals(other);
        }

        #endregion IEquatable<SetLayer3DhcpParametersRequest> Members

        #region IPackable Members

        /// <summary>
        /// Packs this instance into the specified binary writer.
        /// </summary>
        /// <param name="writer">A writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the specified binary reader.
        /// </summary>
        /// <param name="reader">A BinaryReader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion IPackable Members

        #region IHasByteLength members

        /// <summary>
        /// Gets the size of the message in bytes.
        /// </summary>
        /// <returns>Size of the message in bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion IHasByteLength members

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public SetLayer3DhcpParametersRequest Clone()
        {
            // Every field is copied. The address is cloned so that changing the copy's address
            // does not change this request's address.
            SetLayer3DhcpParametersRequest result = new SetLayer3DhcpParametersRequest(); 
            result.Mode = this.Mode;
            result.MaxLearnedIps = this.MaxLearnedIps;
            result.TimerInterval = this.TimerInterval;
            result.RespTimerTicks = this.RespTimerTicks;
            result.ArpRetryTicks = this.ArpRetryTicks;
            result.RelayAgentSa = this.RelayAgentSa.Clone();
            result.MaxLeaseTime = this.MaxLeaseTime;
            result.ExtOptions = this.ExtOptions;
            result.Reserved = this.Reserved;
            return result;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// This builds the get response that the device would report after this set succeeds. It
        /// reuses the same field values, with a separately cloned address.
        /// </summary>
        public GetLayer3DhcpParametersResponse ToGetResponse()
        {
            GetLayer3DhcpParametersResponse result = new GetLayer3DhcpParametersResponse();

            result.Mode = this.Mode;
            result.MaxLearnedIps = this.MaxLearnedIps;
            result.TimerInterval = this.TimerInterval;
            result.RespTimerTicks = this.RespTimerTicks;
            result.ArpRetryTicks = this.ArpRetryTicks;
            result.RelayAgentSa = this.RelayAgentSa.Clone();
            result.MaxLeaseTime = this.MaxLeaseTime;
            result.ExtOptions = this.ExtOptions;
            result.Reserved = this.Reserved;

            return result;
        }

        /// <summary>
        /// This wraps the framework result so that Request and Response come back already typed.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }
            public new SetLayer3DhcpParametersRequest Request
            {
                get { return (SetLayer3DhcpParametersRequest)base.Request; }
            }

            public new SetLayer3DhcpParametersResponse Response
            {
                // The cast holds because TrySend always supplies a SetLayer3DhcpParametersResponse
                // as the reply object.
                get { return (SetLayer3DhcpParametersResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Request base class.
    /// </summary>
    public class GetLayer3DhcpParametersRequestBase : PackableNotifyBase, IEquatable<GetLayer3DhcpParametersRequestBase>
    {

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public GetLayer3DhcpParametersRequestBase()
        {
        }

        /// <summary>
        /// Indicates whether or not the specified GetLayer3DhcpParameters_Request_Base is equal to this one.
        /// </summary>
        /// <param name="other">GetLayer3DhcpParameters_Request_Base to test for equality.</param>
        /// <returns>
        ///   <c>true</c> if the specified GetLayer3DhcpParameters_Request_Base is equal to this one; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(GetLayer3DhcpParametersRequestBase other)
        {
            if (other == null)
            {
                 return false;
            }

            // Any non-null instance is equal, because there are no fields to compare.
            return true;
        }

        /// <summary>
        /// Packs this instance into the specified binary writer.
        /// </summary>
        /// <param name="writer">A writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks this instance from the specified binary reader.
        /// </summary>
        /// <param name="reader">A BinaryReader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the size of the message in bytes.
        /// </summary>
        /// <returns>Size of the message in bytes.</returns>
        public virtual int GetByteLength()
        {
            // Zero, because Pack writes nothing and Unpack reads nothing.
            int size = 0;
            return size;
        }
    }

    /// <summary>
    /// Response object.
    /// </summary>
    public class SetLayer3DhcpParametersResponse : GetLayer3DhcpParametersRequestBase, System.ICloneable, IEquatable<SetLayer3DhcpParametersResponse>, IMessageResponse
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public SetLayer3DhcpParametersResponse()
        {
        }

        #region IMessage Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This must match the request's ID, 0xA7.
            get { return 0xA7; }
        }


        #endregion IMessage Members

        #region IEquatable<SetLayer3DhcpParametersResponse> Members

        /// <summary>
        /// Indicates whether or not the specified SetLayer3DhcpParameters_Response is equal to this one.
        /// </summary>
        /// <param name="other">SetLayer3DhcpParameters_Response to test for equality.</param>
        /// <returns>
        ///   <c>true</c> if the specified SetLayer3DhcpParameters_Response is equal to this one; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetLayer3DhcpParametersResponse other)
        {
            if (other == null)
            {
                 return false;
            }

            return base.Equals(other);
        }

        #endregion IEquatable<SetLayer3DhcpParametersResponse> Members

        #region IPackable Members

        /// <summary>
        /// Packs this instance into the specified binary writer.
        /// </summary>
        /// <param name="writer">A writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the specified binary reader.
        /// </summary>
        /// <param name="reader">A BinaryReader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion IPackable Members

        #region IHasByteLength members

        /// <summary>
        /// Gets the size of the message in bytes.
        /// </summary>
        /// <returns>Size of the message in bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion IHasByteLength members

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public SetLayer3DhcpParametersResponse Clone()
        {
            // There is no state to copy, so a new empty instance is a full clone.
            SetLayer3DhcpParametersResponse result = new SetLayer3DhcpParametersResponse(); 
            return result;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// This produces a get request that can read back the parameters this set just applied. The
        /// body is empty, so there is nothing to copy.
        /// </summary>
        public GetLayer3DhcpParametersRequest ToGetRequest()
        {
            GetLayer3DhcpParametersRequest result = new GetLayer3DhcpParametersRequest();

            return result;
        }
    }


    /// <summary>
    /// Defines a message descriptor.
    /// </summary>
    internal class SetLayer3DhcpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetLayer3DhcpParametersDescriptor"/> class.
        /// </summary>
        public SetLayer3DhcpParametersDescriptor()
            : base(
            typeof(SetLayer3DhcpParametersRequest),
            typeof(SetLayer3DhcpParametersResponse),
            0xA7,
            "SetLayer3DhcpParameters",
            "Set Layer 3 DHCP Parameters",
            "OLT L3/DHCP parameters",
            Categories.Layer3
            )
        {
        }

        /// <summary>
        /// Gets all specialized converters for this message descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLayer3DhcpParametersRequest, GetLayer3DhcpParametersResponse>("Get Layer 3 DHCP Parameters Response", 0xA6, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// Gets all specialized converters for this message descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLayer3DhcpParametersResponse, GetLayer3DhcpParametersRequest>("Get Layer 3 DHCP Parameters Request", 0xA6, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Converts a Request to a Response.
        /// </summary>
        /// <param name="source">The source Request.</param>
        /// <returns>The destination Response.</returns>
        private static GetLayer3DhcpParametersResponse ToGetResponse(SetLayer3DhcpParametersRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converts a Response to a Request.
        /// </summary>
        /// <param name="source">The source Response.</param>
        /// <returns>The destination Request.</returns>
        private static GetLayer3DhcpParametersRequest ToGetRequest(SetLayer3DhcpParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Retreives all defined fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // These are the get response's field descriptors, listed in wire order. The set
            // request shares that body.
            return new IFieldDescriptor[]
                {
                    new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_ExtOptionsFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor()                    
                };
        }

        /// <summary>
        /// Retrieves all Request fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request fields are the same nine as in GetAllFields, because the whole body
            // travels in the request.
            return new IFieldDescriptor[]
                {
                    new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_ExtOptionsFieldDescriptor(),
                    new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor()                    
                };
        }
    }
}
