/*
 * Defines the request and response for message 313, which asks an OLT for the bridging settings of
 * one ONU, chosen by its MAC address. The request carries only that 6-byte MAC. The response
 * echoes the MAC and adds a 16-bit aggregate learning limit and three boolean flags, 11 bytes in
 * all. Sending goes through OltCommunication with a new response object, and the result wrapper
 * rejects a successful reply whose MAC differs from the one asked for. Pack, Unpack and
 * GetByteLength walk the fields in one shared order, and each concrete class forwards to its base
 * for all three.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    #region GetOnuBridgingConfigurationRequest
    /// <summary>
    /// Holds and serializes the request's single field; the concrete request class below adds the
    /// messaging interfaces on top of it.
    /// </summary>
    public class GetOnuBridgingConfigurationRequestBase :
        PackableNotifyBase,
        IEquatable<GetOnuBridgingConfigurationRequestBase>
    {
        #region Constructors

        /// <summary>
        /// Starts with a new MacAddress, so Onu is not null and Pack and Unpack have an object to
        /// work on from the start.
        /// </summary>
        public GetOnuBridgingConfigurationRequestBase()
            : base()
        {
            onu = new MacAddress();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the setter compares against the default
        /// address and raises PropertyChanged only when the argument differs.
        /// </summary>
        public GetOnuBridgingConfigurationRequestBase(
            MacAddress onu)
            : this()
        {
            this.Onu = onu;
        }
        #endregion //Constructors

        #region Onu Property
        private MacAddress onu;
        /// <summary>
        /// MAC address of source ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                // A value that compares equal with == returns early and raises no PropertyChanged;
                // after that, null is rejected with ArgumentNullException, so the field stays
                // non-null.
                if (value == Onu) return;
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
                
            }
        }
        #endregion

        #region Equality Methods
        /// <summary>
        /// Two requests are equal when their ONU addresses are equal by MacAddress.Equals; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(GetOnuBridgingConfigurationRequestBase other)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(other, null))
                return false;

            return Onu.Equals(other.Onu);
        }
        #endregion

        #region Pack Method

        /// <summary>
        /// Writes only the MAC address, which GetByteLength counts as 6 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            
            Onu.Pack(writer);
        }
        #endregion

        #region Unpack Method
        
        
        public override void Unpack(BinaryReader reader)
        {
        
            // Reads into the existing MacAddress in place rather than through the setter, so this
            // object raises no Onu change notification. Any failure, including a stream that ends
            // early, is rethrown as MessageUnpackException naming the field.
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
        }
        #endregion

        #region GetByteLength
        /// <summary>
        /// Fixed size of 6 bytes for the MAC; the derived request adds to this through
        /// base.GetByteLength.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCount = 0;

            byteCount += 6; // Onu
            return byteCount;
        }
        #endregion
    }
    
    /// <summary>
    /// The sendable request: it reports message ID 313, and each send passes a new
    /// GetOnuBridgingConfigurationResponse to OltCommunication.Send.
    /// </summary>
    public class GetOnuBridgingConfigurationRequest :
        GetOnuBridgingConfigurationRequestBase,
        IMessageRequest,
        IBytePackable,
        IHasByteLength,
        ICloneable,
        IEquatable<GetOnuBridgingConfigurationRequest>
    {
        #region Constructors

        public GetOnuBridgingConfigurationRequest()
            : base()
        {
        }

        public GetOnuBridgingConfigurationRequest(
            MacAddress onu)
            : this()
        {
            this.Onu = onu;
        }
        #endregion //Constructors

        #region MessageID
        /// <summary>
        /// Implemented explicitly, so the ID is reachable only through the interface; the response
        /// class reports the same 313.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 313;
            }
        }
        #endregion
        #region Send

        /// <summary>
        /// The Try variants return the wrapped result without calling ThrowErrorExceptions, though
        /// a MAC mismatch still throws from the SendResult constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuBridgingConfigurationResponse()));
        }

        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions turns an error result into an exception
        /// before anything is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();

            return retval;
        }

        /// <summary>
        /// Passes the TimeSpan through to OltCommunication.Send; the Int32 overloads below take the
        /// timeout in milliseconds instead.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuBridgingConfigurationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();

            return retval;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuBridgingConfigurationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();

            return retval;
        }

        /// <summary>
        /// Typed view of the send outcome that exposes Request and Response as this message's own
        /// classes.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only a successful exchange is checked. If 00:11:22:33:44:55 was asked for and
                // 00:11:22:33:44:66 came back, IDFieldMismatchException is thrown with both values
                // in its text.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }

            /// <summary>
            /// The cast relies on the result having been built from a send of this request type, as
            /// TrySend does.
            /// </summary>
            public new GetOnuBridgingConfigurationRequest Request
            {
                get { return (GetOnuBridgingConfigurationRequest)base.Request; }
            }

            public new GetOnuBridgingConfigurationResponse Response
            {
                get { return (GetOnuBridgingConfigurationResponse)base.Response; }
            }

        }
        #endregion

        #region Equality Methods
        /// <summary>
        /// Adds nothing beyond the null check to the base comparison, so only the ONU address is
        /// compared.
        /// </summary>
        public bool Equals(GetOnuBridgingConfigurationRequest other)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }
        #endregion

        #region Pack Method

        /// <summary>
        /// Forwards to the base, so the wire form is just the 6-byte MAC.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            
            base.Pack(writer);
        }
        #endregion

        #region Clone Methods
        /// <summary>
        /// Copies the address through MacAddress.Clone, so changing the clone's Onu in place leaves
        /// this request alone.
        /// </summary>
        public GetOnuBridgingConfigurationRequest Clone()
        {
            GetOnuBridgingConfigurationRequest retval = new GetOnuBridgingConfigurationRequest();
            retval.Onu = this.Onu.Clone();
            return retval;
        }
        #endregion

        #region GetByteLength
        /// <summary>
        /// Equals the base count of 6 bytes, since this class adds no fields.
        /// </summary>
        public override int GetByteLength()
        {
            int byteCount = 0;

            byteCount += base.GetByteLength(); // base

            return byteCount;
        }
        #endregion

        #region Unpack Method
        
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region SetResponseMethods
        
        /// <summary>
        /// Create a temporary set response message.
        /// </summary>
        /// <returns>Copy of the request message formatted as a set response message.</returns>
        public SetOnuBridgingConfigurationResponse ToSetResponse()
        {
            // Only the ONU address is carried over; the set response's other members keep whatever
            // its constructor gives them.
            var retval = new SetOnuBridgingConfigurationResponse();
            retval.Onu = this.Onu.Clone();
            return retval;
        }
        
        #endregion
    }
    #endregion //GetOnuBridgingConfigurationRequest
    #region GetOnuBridgingConfigurationResponse
    /// <summary>
    /// Holds the response fields and fixes their wire order: MAC, learning limit, then the three
    /// flags.
    /// </summary>
    public class GetOnuBridgingConfigurationResponseBase :
        PackableNotifyBase,
        IEquatable<GetOnuBridgingConfigurationResponseBase>
    {
        #region Constructors

        /// <summary>
        /// Fields start as a new MacAddress, zero and false, so a response that is never unpacked
        /// still packs to 11 bytes.
        /// </summary>
        public GetOnuBridgingConfigurationResponseBase()
            : base()
        {
            onu = new MacAddress();
            aggLearnLim = default(UInt16);
            floodUnknownDa = default(Boolean);
            allowLocalSwitching = default(Boolean);
            downstreamBurstTolerance = default(Boolean);
        }

        /// <summary>
        /// Runs the defaults first, then assigns each value through its setter, so PropertyChanged
        /// fires only for values that differ from those defaults.
        /// </summary>
        public GetOnuBridgingConfigurationResponseBase(
            MacAddress onu,
            UInt16 aggLearnLim,
            Boolean floodUnknownDa,
            Boolean allowLocalSwitching,
            Boolean downstreamBurstTolerance)
            : this()
        {
            this.Onu = onu;
            this.AggLearnLim = aggLearnLim;
            this.FloodUnknownDa = floodUnknownDa;
            this.AllowLocalSwitching = allowLocalSwitching;
            this.DownstreamBurstTolerance = downstreamBurstTolerance;
        }
        #endregion //Constructors

        #region Onu Property
        private MacAddress onu;
        /// <summary>
        /// MAC address of source ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                // Same rule as the request: a value equal by == returns early, and null throws
                // ArgumentNullException.
                if (value == Onu) return;
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
                
            }
        }
        #endregion
        #region AggLearnLim Property
        /// <summary>
        /// Stored as a 16-bit value and written and read as 2 bytes; the setter has no range check,
        /// so any value from 0 to 65535 is kept.
        /// </summary>
        private UInt16 aggLearnLim;
        public UInt16 AggLearnLim
        {
            get
            {
                return aggLearnLim;
            }
            set
            {
                if (value == AggLearnLim) return;
                
                aggLearnLim = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AggLearnLim"));
                
            }
        }
        #endregion
        #region FloodUnknownDa Property
        private Boolean floodUnknownDa;
        public Boolean FloodUnknownDa
        {
            get
            {
                return floodUnknownDa;
            }
            set
            {
                if (value == FloodUnknownDa) return;
                
                floodUnknownDa = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FloodUnknownDa"));
                
            }
        }
        #endregion
        #region AllowLocalSwitching Property
        private Boolean allowLocalSwitching;
        public Boolean AllowLocalSwitching
        {
            get
            {
                return allowLocalSwitching;
            }
            set
            {
                if (value == AllowLocalSwitching) return;
                
                allowLocalSwitching = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllowLocalSwitching"));
                
            }
        }
        #endregion
        #region DownstreamBurstTolerance Property
        private Boolean downstreamBurstTolerance;
        public Boolean DownstreamBurstTolerance
        {
            get
            {
                return downstreamBurstTolerance;
            }
            set
            {
                if (value == DownstreamBurstTolerance) return;
                
                downstreamBurstTolerance = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamBurstTolerance"));
                
            }
        }
        #endregion

        #region Equality Methods
        public bool Equals(GetOnuBridgingConfigurationResponseBase other)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(other, null))
                return false;

            // All five fields must match, and evaluation stops at the first difference.
            return Onu.Equals(other.Onu) && AggLearnLim.Equals(other.AggLearnLim) && FloodUnknownDa.Equals(other.FloodUnknownDa) && AllowLocalSwitching.Equals(other.AllowLocalSwitching) && DownstreamBurstTolerance.Equals(other.DownstreamBurstTolerance);
        }
        #endregion

        #region Pack Method

        /// <summary>
        /// This order must match Unpack and GetByteLength. BinaryWriter writes the UInt16
        /// little-endian, so 300 goes out as 2C 01, and each Boolean as one byte, 1 or 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            
            Onu.Pack(writer);
            writer.Write(AggLearnLim);
            writer.Write(FloodUnknownDa);
            writer.Write(AllowLocalSwitching);
            writer.Write(DownstreamBurstTolerance);
        }
        #endregion

        #region Unpack Method
        
        
        /// <summary>
        /// Each field is read in its own try block, so the MessageUnpackException names the field
        /// that failed; fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            try
            {
                this.AggLearnLim = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AggLearnLim");
            }
            try
            {
                // BinaryReader.ReadBoolean treats any nonzero byte as true, so a byte of 2 unpacks
                // the same as 1.
                this.FloodUnknownDa = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FloodUnknownDa");
            }
            try
            {
                this.AllowLocalSwitching = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AllowLocalSwitching");
            }
            try
            {
                this.DownstreamBurstTolerance = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownstreamBurstTolerance");
            }
        }
        #endregion

        #region GetByteLength
        /// <summary>
        /// 6 + 2 + 1 + 1 + 1 = 11 bytes, matching what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCount = 0;

            byteCount += 6; // Onu
            byteCount += 2; // AggLearnLim
            byteCount += 1; // FloodUnknownDa
            byteCount += 1; // AllowLocalSwitching
            byteCount += 1; // DownstreamBurstTolerance
            return byteCount;
        }
        #endregion
    }
    
    /// <summary>
    /// The reply class for message 313; the request's TrySend methods pass a new instance of it to
    /// OltCommunication.Send.
    /// </summary>
    public class GetOnuBridgingConfigurationResponse :
        GetOnuBridgingConfigurationResponseBase,
        IMessageResponse,
        IBytePackable,
        IHasByteLength,
        ICloneable,
        IEquatable<GetOnuBridgingConfigurationResponse>
    {
        #region Constructors

        public GetOnuBridgingConfigurationResponse()
            : base()
        {
        }
        #endregion //Constructors

        #region MessageID
        /// <summary>
        /// Same ID as the request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 313;
            }
        }
        #endregion
        #region Equality Methods
        public bool Equals(GetOnuBridgingConfigurationResponse other)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }
        #endregion

        #region Pack Method

        public override void Pack(BinaryWriter writer)
        {
            
            base.Pack(writer);
        }
        #endregion

        #region Clone Methods
        /// <summary>
        /// Copies every field and clones the MAC, so the copy's address is a separate object.
        /// </summary>
        public GetOnuBridgingConfigurationResponse Clone()
        {
            GetOnuBridgingConfigurationResponse retval = new GetOnuBridgingConfigurationResponse();
            retval.Onu = this.Onu.Clone();
            retval.AggLearnLim = this.AggLearnLim;
            retval.FloodUnknownDa = this.FloodUnknownDa;
            retval.AllowLocalSwitching = this.AllowLocalSwitching;
            retval.DownstreamBurstTolerance = this.DownstreamBurstTolerance;
            return retval;
        }
        #endregion

        #region GetByteLength
        /// <summary>
        /// Equals the base count of 11 bytes, since this class adds no fields.
        /// </summary>
        public override int GetByteLength()
        {
            int byteCount = 0;

            byteCount += base.GetByteLength(); // base

            return byteCount;
        }
        #endregion

        #region Unpack Method
        
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region SetRequestMethods
        
        /// <summary>
        /// Create a temporary set request message.
        /// </summary>
        /// <returns>Copy of the response message formatted as a set request message.</returns>
        public SetOnuBridgingConfigurationRequest ToSetRequest()
        {
            // Copies all five values into a set request and clones the MAC, so the set request can
            // be changed without touching this response's address object.
            var retval = new SetOnuBridgingConfigurationRequest();
            retval.Onu = this.Onu.Clone();
            retval.AggLearnLim = this.AggLearnLim;
            retval.FloodUnknownDa = this.FloodUnknownDa;
            retval.AllowLocalSwitching = this.AllowLocalSwitching;
            retval.DownstreamBurstTolerance = this.DownstreamBurstTolerance;
            return retval;
        }
        
        #endregion
    }
    #endregion //GetOnuBridgingConfigurationResponse
}
