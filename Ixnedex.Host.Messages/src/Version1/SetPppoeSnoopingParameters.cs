/*
 * Defines a message pair whose request carries eight PPPoE snooping parameter fields and whose
 * response carries none, plus the descriptor that registers the pair with the message framework.
 * The request inherits GetPppoeSnoopingParametersResponseBase, which packs its fields in declared
 * order into 20 bytes and unpacks them through the property setters. The response inherits
 * GetPppoeSnoopingParametersRequestBase, which has no payload. Send and TrySend pass the request
 * and a new empty response to OltCommunication, and Send also turns error responses into
 * exceptions. The descriptor registers both types under ID 255 and converts each to its Get
 * counterpart at ID 254 by copying fields.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    #region GetPppoeSnoopingParametersResponseBase
    /// <summary>
    /// Holds the eight parameter values that the Set request inherits. Each setter ignores an
    /// unchanged value, so PropertyChanged fires only on a real change.
    /// </summary>
    public class GetPppoeSnoopingParametersResponseBase : PackableNotifyBase, IEquatable<GetPppoeSnoopingParametersResponseBase>
    {
        #region Private Fields
        /// <summary>
        /// Backing fields, kept in the order Pack writes them and Unpack reads them.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.OltPppoeMode mode;
        private ushort maxLearnedMacs;
        private ushort minGuaranteedMacs;
        private ushort maxSessionsPerClient;
        private ushort timerInterval;
        private ushort respTimerTicks;
        private uint sessionTimeout;
        private uint reserved;
        #endregion
        #region Constructors
        /// <summary>
        /// Starts every field at zero and Mode at None. The value constructor chains here before
        /// assigning its arguments.
        /// </summary>
        public GetPppoeSnoopingParametersResponseBase() :
            base(){
            this.mode = Ixnedex.Host.Messages.Version1.Structures.OltPppoeMode.None;
            this.maxLearnedMacs = 0;      
            this.minGuaranteedMacs = 0;   
            this.maxSessionsPerClient = 0;
            this.timerInterval = 0;       
            this.respTimerTicks = 0;      
            this.sessionTimeout = 0;      
            this.reserved = 0;            
            
        }

        /// <summary>
        /// Assigns through the properties after the defaults are in place, so PropertyChanged is
        /// raised only for arguments that differ from those defaults. For example, passing 0 for
        /// MaxLearnedMacs raises no event for it.
        /// </summary>
        public GetPppoeSnoopingParametersResponseBase(Ixnedex.Host.Messages.Version1.Structures.OltPppoeMode mode, ushort maxLearnedMacs, ushort minGuaranteedMacs, ushort maxSessionsPerClient, ushort timerInterval, ushort respTimerTicks, uint sessionTimeout, uint reserved) :
            this(){
            this.Mode = mode;
            this.MaxLearnedMacs = maxLearnedMacs;
            this.MinGuaranteedMacs = minGuaranteedMacs;
            this.MaxSessionsPerClient = maxSessionsPerClient;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.SessionTimeout = sessionTimeout;
            this.Reserved = reserved;
        }
        #endregion
        #region Public Properties
        
        public Ixnedex.Host.Messages.Version1.Structures.OltPppoeMode Mode
        {
            get
            {
                return mode;
            }

            set
            {
                // Checking against the current value first keeps repeated assignments, including
                // those made by Unpack, from raising a change event when nothing changed.
                if (value == Mode)
                    return;
                this.mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }
        
        public ushort MaxLearnedMacs
        {
            get
            {
                return maxLearnedMacs;
            }

            set
            {
                if (value == MaxLearnedMacs)
                    return;
                this.maxLearnedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedMacs"));
            }
        }
        
        public ushort MinGuaranteedMacs
        {
            get
            {
                return minGuaranteedMacs;
            }

            set
            {
                if (value == MinGuaranteedMacs)
                    return;
                this.minGuaranteedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinGuaranteedMacs"));
            }
        }
        
        public ushort MaxSessionsPerClient
        {
            get
            {
                return maxSessionsPerClient;
            }

            set
            {
                if (value == MaxSessionsPerClient)
                    return;
                this.maxSessionsPerClient = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxSessionsPerClient"));
            }
        }
        
        public ushort TimerInterval
        {
            get
            {
                return timerInterval;
            }

            set
            {
                if (value == TimerInterval)
                    return;
                this.timerInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
            }
        }
        
        public ushort RespTimerTicks
        {
            get
            {
                return respTimerTicks;
            }

            set
            {
                if (value == RespTimerTicks)
                    return;
                this.respTimerTicks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RespTimerTicks"));
            }
        }
        
        public uint SessionTimeout
        {
            get
            {
                return sessionTimeout;
            }

            set
            {
                if (value == SessionTimeout)
                    return;
                this.sessionTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionTimeout"));
            }
        }
        
        /// <summary>
        /// Reserved is compared, packed and unpacked like the other fields, so it takes part in
        /// equality and round-trips unchanged.
        /// </summary>
        public uint Reserved
        {
            get
            {
                return reserved;
            }

            set
            {
                if (value == Reserved)
                    return;
                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        #endregion
        
        #region Equality
        /// <summary>
        /// Two instances are equal only when all eight fields match. Mode is compared through its
        /// boxed enum value, which is equal only for the same enum value. A null argument gives
        /// false rather than throwing.
        /// </summary>
        public bool Equals(GetPppoeSnoopingParametersResponseBase other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return
                ((object)this.Mode).Equals(other.Mode) &&
                this.MaxLearnedMacs.Equals(other.MaxLearnedMacs) &&
                this.MinGuaranteedMacs.Equals(other.MinGuaranteedMacs) &&
                this.MaxSessionsPerClient.Equals(other.MaxSessionsPerClient) &&
                this.TimerInterval.Equals(other.TimerInterval) &&
                this.RespTimerTicks.Equals(other.RespTimerTicks) &&
                this.SessionTimeout.Equals(other.SessionTimeout) &&
                this.Reserved.Equals(other.Reserved);
        }
       
        #endregion
        
        #region IPackable
        /// <summary>
        /// BinaryWriter writes little-endian. The layout is Mode cast to a 2-byte ushort, five
        /// ushorts, then two uints, 20 bytes in all, which must agree with GetByteLength and
        /// Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)this.Mode);
            writer.Write(this.MaxLearnedMacs);
            writer.Write(this.MinGuaranteedMacs);
            writer.Write(this.MaxSessionsPerClient);
            writer.Write(this.TimerInterval);
            writer.Write(this.RespTimerTicks);
            writer.Write(this.SessionTimeout);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Reads in the same order Pack writes. Any read failure, such as a stream that ends early,
        /// is replaced with a MessageUnpackException naming the field, and fields read before the
        /// failure keep their new values. Mode accepts any ushort, whether or not OltPppoeMode
        /// defines it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Mode = (Structures.OltPppoeMode)reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("Mode"); }
            try { this.MaxLearnedMacs = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("MaxLearnedMacs"); }
            try { this.MinGuaranteedMacs = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("MinGuaranteedMacs"); }
            try { this.MaxSessionsPerClient = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("MaxSessionsPerClient"); }
            try { this.TimerInterval = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("TimerInterval"); }
            try { this.RespTimerTicks = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("RespTimerTicks"); }
            try { this.SessionTimeout = reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("SessionTimeout"); }
            try { this.Reserved = reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("Reserved"); }
        }
        #endregion

        /// <summary>
        /// Returns a fixed 20: six 2-byte fields (12) plus two 4-byte fields (8). It is virtual so
        /// derived messages can add their own bytes, although the Set request's override adds none.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            
            // Mode
            length += 2;
            
            // MaxLearnedMacs
            length += 2;
            
            // MinGuaranteedMacs
            length += 2;
            
            // MaxSessionsPerClient
            length += 2;
            
            // TimerInterval
            length += 2;
            
            // RespTimerTicks
            length += 2;
            
            // SessionTimeout
            length += 4;
            
            // Reserved
            length += 4;
            
            return length;
        }
    }
    #endregion

    #region SetPppoeSnoopingParametersRequest
    /// <summary>
    /// The request's whole payload is the inherited parameter block, so its Pack, Unpack and
    /// GetByteLength defer to the base class.
    /// </summary>
    public class SetPppoeSnoopingParametersRequest : GetPppoeSnoopingParametersResponseBase, IMessageRequest, ICloneable, IEquatable<SetPppoeSnoopingParametersRequest>
    {
        #region Constructors
        public SetPppoeSnoopingParametersRequest() :
            base(){
        }

        /// <summary>
        /// Repeats the base value constructor's assignments instead of chaining to it. Each
        /// assignment goes through the inherited properties after the defaults are set.
        /// </summary>
        public SetPppoeSnoopingParametersRequest(Ixnedex.Host.Messages.Version1.Structures.OltPppoeMode mode, ushort maxLearnedMacs, ushort minGuaranteedMacs, ushort maxSessionsPerClient, ushort timerInterval, ushort respTimerTicks, uint sessionTimeout, uint reserved) :
            this(){
            this.Mode = mode;
            this.MaxLearnedMacs = maxLearnedMacs;
            this.MinGuaranteedMacs = minGuaranteedMacs;
            this.MaxSessionsPerClient = maxSessionsPerClient;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.SessionTimeout = sessionTimeout;
            this.Reserved = reserved;
        }
        #endregion
        #region IMessagePart Members
        /// <summary>
        /// Implemented explicitly, so the ID can be reached only through IMessagePart. It is the
        /// same 255 the response and the descriptor use.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort) 255;
            }
        }
        #endregion

        /// <summary>
        /// Sends this message and returns an object containing this request, the received response or an error response.
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send this message.</param>
        /// <returns>The result as a SetPppoeSnoopingParametersRequest.SendResult.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Creates a new, empty response object for every send and passes it to olt.Send with
            // this request. The returned framework result is wrapped in a SendResult for typed
            // access.
            return new SendResult(olt.Send(this, new SetPppoeSnoopingParametersResponse()));
        }

        /// <summary>
        /// Sends this message and returns an object containing this request, the received response or an error response. Throws exceptions for error responses encapsulated in the SUB-PON API.
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send this message.</param>
        /// <returns>The result as a SetPppoeSnoopingParametersRequest.SendResult.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Runs TrySend and then ThrowErrorExceptions, so error responses surface as exceptions
            // instead of remaining inside the returned result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message and returns an object containing this request, the received response or an error response.
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send this message.</param>
        /// <param name="timeout">Time to wait for response before an exception is thrown. Pass TimeSpan.MaxValue to let the message frame work automatically determine the timeout or to wait indefinitely.</param>
        /// <returns>The result as a SetPppoeSnoopingParametersRequest.SendResult.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed TrySend, with the TimeSpan passed on to olt.Send.
            return new SendResult(olt.Send(this, new SetPppoeSnoopingParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends this message and returns an object containing this request, the received response or an error response. Throws exceptions for error responses encapsulated in the SUB-PON API.
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send this message.</param>
        /// <param name="timeout">Time to wait for response before an exception is thrown. Pass TimeSpan.MaxValue to let the message frame work automatically determine the timeout or to wait indefinitely.</param>
        /// <returns>The result as a SetPppoeSnoopingParametersRequest.SendResult.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Adds the error-exception step to the TimeSpan overload of TrySend.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message and returns an object containing this request, the received response or an error response.
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send this message.</param>
        /// <param name="timeoutMs">Milliseconds to wait for response before an exception is thrown. Pass -1 to let the message frame work automatically determine the timeout or to wait indefinitely.</param>
        /// <returns>The result as a SetPppoeSnoopingParametersRequest.SendResult.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same again, with the timeout given as an int of milliseconds.
            return new SendResult(olt.Send(this, new SetPppoeSnoopingParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message and returns an object containing this request, the received response or an error response. Throws exceptions for error responses encapsulated in the SUB-PON API.
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send this message.</param>
        /// <param name="timeoutMs">Milliseconds to wait for response before an exception is thrown. Pass -1 to let the message frame work automatically determine the timeout or to wait indefinitely.</param>
        /// <returns>The result as a SetPppoeSnoopingParametersRequest.SendResult.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Adds the error-exception step to the millisecond overload of TrySend.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Contains the request and response that are part of a SetPppoeSnoopingParameters communication
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Internal, so outside code obtains a SendResult only from these send methods, which
            /// wrap the framework's result object.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            /// <summary>
            /// The request message
            /// </summary>
            public new SetPppoeSnoopingParametersRequest Request
            {
                get
                {
                    // Hides the base property with a typed view by casting the stored request to
                    // SetPppoeSnoopingParametersRequest.
                    return (SetPppoeSnoopingParametersRequest) base.Request;
                }
            }

            /// <summary>
            /// The response or timedoutresponse
            /// </summary>
            public new SetPppoeSnoopingParametersResponse Response
            {
                get
                {
                    // Casts the stored response to SetPppoeSnoopingParametersResponse to give the
                    // same typed view.
                    return (SetPppoeSnoopingParametersResponse) base.Response;
                }
            }
        }

        #region Equality
        /// <summary>
        /// The request has no fields of its own, so equality rests on the base comparison. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(SetPppoeSnoopingParametersRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return base.Equals(other);
        }
        #endregion
        
        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            
            return length;
        }

        #region Cloning
        /// <summary>
        /// Copies the eight properties into a new request. All of them are value types, so the copy
        /// shares no state with the original.
        /// </summary>
        public SetPppoeSnoopingParametersRequest Clone()
        {
            return new SetPppoeSnoopingParametersRequest()
            {
                Mode = this.Mode,
                MaxLearnedMacs = this.MaxLearnedMacs,
                MinGuaranteedMacs = this.MinGuaranteedMacs,
                MaxSessionsPerClient = this.MaxSessionsPerClient,
                TimerInterval = this.TimerInterval,
                RespTimerTicks = this.RespTimerTicks,
                SessionTimeout = this.SessionTimeout,
                Reserved = this.Reserved
            };
        }
        #endregion
        #region ICloneable
        /// <summary>
        /// The ICloneable form returns the same typed copy as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region ToResponse
        /// <summary>
        /// Builds a Get response carrying the same eight values. The descriptor's request converter
        /// calls this method.
        /// </summary>
        public GetPppoeSnoopingParametersResponse ToGetResponse()
        {
            return new GetPppoeSnoopingParametersResponse()
            {
                Mode = this.Mode,
                MaxLearnedMacs = this.MaxLearnedMacs,
                MinGuaranteedMacs = this.MinGuaranteedMacs,
                MaxSessionsPerClient = this.MaxSessionsPerClient,
                TimerInterval = this.TimerInterval,
                RespTimerTicks = this.RespTimerTicks,
                SessionTimeout = this.SessionTimeout,
                Reserved = this.Reserved
            };
        }
        #endregion
    }
    #endregion

    #region GetPppoeSnoopingParametersRequestBase
    /// <summary>
    /// Gives the Set response an empty payload: there are no fields, Pack and Unpack do nothing,
    /// and the length is 0.
    /// </summary>
    public class GetPppoeSnoopingParametersRequestBase : PackableNotifyBase, IEquatable<GetPppoeSnoopingParametersRequestBase>
    {
        #region Constructors
        public GetPppoeSnoopingParametersRequestBase() :
            base()
        {
        }
        #endregion
        #region Equality
        /// <summary>
        /// With no fields to compare, any non-null instance counts as equal.
        /// </summary>
        public bool Equals(GetPppoeSnoopingParametersRequestBase other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return
               true;
        }
       
        #endregion
        
        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        public virtual int GetByteLength()
        {
            var length = 0;
            
            return length;
        }
    }
    #endregion

    #region SetPppoeSnoopingParametersResponse
    /// <summary>
    /// Inherits the empty base, so a response carries no data and any two non-null responses are
    /// equal.
    /// </summary>
    public class SetPppoeSnoopingParametersResponse : GetPppoeSnoopingParametersRequestBase, IMessageResponse, ICloneable, IEquatable<SetPppoeSnoopingParametersResponse>
    {
        #region Constructors
        public SetPppoeSnoopingParametersResponse() :
            base()
        {
        }

        #endregion
        #region IMessagePart Members
        /// <summary>
        /// Shares ID 255 with the request, matching the single ID under which the descriptor
        /// registers both types.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort) 255;
            }
        }
        #endregion

        #region Equality
        public bool Equals(SetPppoeSnoopingParametersResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return base.Equals(other);
        }
        #endregion
        
        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            
            return length;
        }

        #region Cloning
        /// <summary>
        /// There is nothing to copy, so a clone is simply a new empty response.
        /// </summary>
        public SetPppoeSnoopingParametersResponse Clone()
        {
            return new SetPppoeSnoopingParametersResponse()
            {
            };
        }
        #endregion
        #region ICloneable
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region ToRequest
        /// <summary>
        /// Produces an empty Get request. The descriptor's response converter calls this method.
        /// </summary>
        public GetPppoeSnoopingParametersRequest ToGetRequest()
        {
            return new GetPppoeSnoopingParametersRequest()
            {
            };
        }
        #endregion
    }
    #endregion

    #region MessageDescriptor
    /// <summary>
    /// Registers the request and response types under ID 255, with their names, display text and
    /// the Pppoe category.
    /// </summary>
    internal class SetPppoeSnoopingParametersDescriptor : MessageDescriptor
    {
        public SetPppoeSnoopingParametersDescriptor() : base(
            typeof(SetPppoeSnoopingParametersRequest),
            typeof(SetPppoeSnoopingParametersResponse),
            (ushort) 255,
            "SetPppoeSnoopingParameters",
            "Set PPPoE Snooping Parameters",
            "OLT PPPoE Parameters",
            Categories.Pppoe)
        {
        }
        
        /// <summary>
        /// Supplies one converter that turns a Set request into a Get response at ID 254 through
        /// ToGetResponse. The array and converter are rebuilt on every get.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters 
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetPppoeSnoopingParametersRequest, GetPppoeSnoopingParametersResponse>(
                      "Get PPPoE Snooping Parameters Response",
                      (ushort) 254,
                      ToGetResponse)
                };
            }
        }
        
        /// <summary>
        /// In the same way, a Set response becomes a Get request at ID 254.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters 
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetPppoeSnoopingParametersResponse, GetPppoeSnoopingParametersRequest>(
                      "Get PPPoE Snooping Parameters Request",
                      (ushort) 254,
                      ToGetRequest)
                };
            }
        }
        
        /// <summary>
        /// Static adapters that give the converters method groups, each forwarding to the instance
        /// method on the source message.
        /// </summary>
        private static GetPppoeSnoopingParametersResponse ToGetResponse(SetPppoeSnoopingParametersRequest source)
        {
            return source.ToGetResponse();
        }
        
        private static GetPppoeSnoopingParametersRequest ToGetRequest(SetPppoeSnoopingParametersResponse source)
        {
            return source.ToGetRequest();
        }
        
        /// <summary>
        /// Lists the eight parameter fields in packing order. It reuses the Get response's field
        /// descriptors because the request inherits the same layout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
                {
                    new GetPppoeSnoopingParameters_Response_ModeFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_MaxLearnedMacsFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_MinGuaranteedMacsFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_MaxSessionsPerClientFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_TimerIntervalFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_RespTimerTicksFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_SessionTimeoutFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_ReservedFieldDescriptor(),
                };
        }

        /// <summary>
        /// Identical to GetAllFields, because every field sits in the request and the response has
        /// none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
                {
                    new GetPppoeSnoopingParameters_Response_ModeFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_MaxLearnedMacsFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_MinGuaranteedMacsFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_MaxSessionsPerClientFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_TimerIntervalFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_RespTimerTicksFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_SessionTimeoutFieldDescriptor(),
                    new GetPppoeSnoopingParameters_Response_ReservedFieldDescriptor(),
                };
        }
    }
    #endregion
}
