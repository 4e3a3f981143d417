using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region Definition
    /// <summary>
    /// Shared field layout for the set bridging request and the get bridging response: a 6-byte
    /// MAC, a ushort and three bools, 11 bytes in all.
    /// </summary>
    public class GetOnuBridgingConfigurationResponseBase : 
        PackableNotifyBase, IEquatable<GetOnuBridgingConfigurationResponseBase>
    {
        #region Construction
        public GetOnuBridgingConfigurationResponseBase()
        {
            // Onu starts as a fresh MacAddress rather than null, because Pack, Equals and Unpack
            // dereference it without checking.
            this.onu = new Utilities.MacAddress();
			this.aggLearnLim = 0;
			this.floodUnknownDa = false;
			this.allowLocalSwitching = false;
			this.downstreamBurstTolerance = false;
		}
        public GetOnuBridgingConfigurationResponseBase(
                    Utilities.MacAddress onu,
					ushort aggLearnLim,
					bool floodUnknownDa,
					bool allowLocalSwitching,
					bool downstreamBurstTolerance
            ) : this()
        {
            // This goes through the property setters, so a null onu throws ArgumentNullException
            // here.
            this.Onu = onu;
			this.AggLearnLim = aggLearnLim;
			this.FloodUnknownDa = floodUnknownDa;
			this.AllowLocalSwitching = allowLocalSwitching;
			this.DownstreamBurstTolerance = downstreamBurstTolerance;
		}
        #endregion

		#region Fields

        private Utilities.MacAddress onu;
        public Utilities.MacAddress Onu 
        { 
            get 
            { 
                return this.onu; 
            }
            set
            {
                // When the value has not changed the setter returns early, so no PropertyChanged
                // event fires. The check runs before the null check, so assigning null only throws
                // when the current value is not itself equal to null.
                if (value == this.Onu) return;
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        private ushort aggLearnLim;
        public ushort AggLearnLim 
        { 
            get 
            { 
                return this.aggLearnLim; 
            }
            set
            {
                if (value == this.AggLearnLim) return;
                this.aggLearnLim = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AggLearnLim"));
            }
        }

        private bool floodUnknownDa;
        public bool FloodUnknownDa 
        { 
            get 
            { 
                return this.floodUnknownDa; 
            }
            set
            {
                if (value == this.FloodUnknownDa) return;
                this.floodUnknownDa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FloodUnknownDa"));
            }
        }

        private bool allowLocalSwitching;
        public bool AllowLocalSwitching 
        { 
            get 
            { 
                return this.allowLocalSwitching; 
            }
            set
            {
                if (value == this.AllowLocalSwitching) return;
                this.allowLocalSwitching = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AllowLocalSwitching"));
            }
        }

        private bool downstreamBurstTolerance;
        public bool DownstreamBurstTolerance 
        { 
            get 
            { 
                return this.downstreamBurstTolerance; 
            }
            set
            {
                if (value == this.DownstreamBurstTolerance) return;
                this.downstreamBurstTolerance = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DownstreamBurstTolerance"));
            }
        }

		#endregion

		/// <summary>
		/// Field-by-field comparison. Onu.Equals is called on this instance, which the constructor
		/// and setter keep non-null.
		/// </summary>
		public bool Equals(GetOnuBridgingConfigurationResponseBase other)
		{
			if (other == null) return false;

			return 
                this.Onu.Equals(other.Onu) &&
				this.AggLearnLim.Equals(other.AggLearnLim) &&
				this.FloodUnknownDa.Equals(other.FloodUnknownDa) &&
				this.AllowLocalSwitching.Equals(other.AllowLocalSwitching) &&
				this.DownstreamBurstTolerance.Equals(other.DownstreamBurstTolerance) &&
				true;
		}

        #region Packing
        #region Pack
        /// <summary>
        /// Field order here must match Unpack and GetByteLength. BinaryWriter writes the ushort
        /// little-endian and each bool as one byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
			writer.Write(this.AggLearnLim);
			writer.Write(this.FloodUnknownDa);
			writer.Write(this.AllowLocalSwitching);
			writer.Write(this.DownstreamBurstTolerance);
		}
        #endregion
        #region Unpack
        /// <summary>
        /// Each field is read in its own try block so a short or malformed buffer reports the name
        /// of the first field that failed. Fields read before the failure keep their new values.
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
				// Going through the setters means PropertyChanged fires for every field whose
				// value differs from the previous one.
				this.AggLearnLim = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("AggLearnLim");
			}
			try
			{
				this.FloodUnknownDa = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("FloodUnknownDa");
			}
			try
			{
				this.AllowLocalSwitching = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("AllowLocalSwitching");
			}
			try
			{
				this.DownstreamBurstTolerance = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("DownstreamBurstTolerance");
			}
		}
        #endregion

        /// <summary>
        /// Virtual so derived messages can add trailing fields. For this layout the total is 6 + 2
        /// + 1 + 1 + 1 = 11 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retVal = 0;
            retVal += 6; // Onu
			retVal += sizeof(ushort);; // AggLearnLim
			retVal += 1; // FloodUnknownDa
			retVal += 1; // AllowLocalSwitching
			retVal += 1; // DownstreamBurstTolerance
			return retVal;
		}
        #endregion
    }
    #endregion Definition

    #region Class
    /// <summary>
    /// Class representing the Set ONU Bridging Configuration Request message.
    /// </summary>
	public class SetOnuBridgingConfigurationRequest : GetOnuBridgingConfigurationResponseBase,
                                                             IMessageRequest,
                                                             IEquatable<SetOnuBridgingConfigurationRequest>, ICloneable
	{
        #region Construction

        /// <summary>
        /// Every field starts at its default (zero MAC, limit 0, all flags false) through the base
        /// constructor.
        /// </summary>
        public SetOnuBridgingConfigurationRequest()
            : base()
        {
        }

        public SetOnuBridgingConfigurationRequest(
                    Utilities.MacAddress onu,
					ushort aggLearnLim,
					bool floodUnknownDa,
					bool allowLocalSwitching,
					bool downstreamBurstTolerance
            ) : this()
        {
            this.Onu = onu;
			this.AggLearnLim = aggLearnLim;
			this.FloodUnknownDa = floodUnknownDa;
			this.AllowLocalSwitching = allowLocalSwitching;
			this.DownstreamBurstTolerance = downstreamBurstTolerance;
		}
        #endregion
        
        #region Message ID
        /// <summary>
        /// Explicit interface implementation. The request and the response both use ID 0x013A,
        /// which is how the framework pairs them.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x013A; } }
        #endregion Message ID

        #region Send WITH Receive
        #region Send With Receive

        /// <summary>
        /// The result of a <see cref="SetOnuBridgingConfigurationRequest.TrySend"/>. Provides access to the expected response message.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the response must echo the request's ONU address. A mismatch throws here
            /// from the constructor, even when called from TrySend.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Onu.Equals(this.Response.Onu))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                    }
                }
            }

            /// <summary>
            /// The <see cref="IMessageRequest"/> used to generate the response.
            /// </summary>
            public SetOnuBridgingConfigurationRequest Request
            {
                get { return (SetOnuBridgingConfigurationRequest)base.Request; }
            }
            /// <summary>
            /// <para>The <see cref="IMessageResponse"/> received from the Service.</para>
            /// </summary>
            public SetOnuBridgingConfigurationResponse Response
            {
                get { return (SetOnuBridgingConfigurationResponse)base.Response; }
            }
        }

        /// <summary>
        /// Try to send the message across the specified OLT connection.
        /// </summary>
        /// <param name="olt">The OLT connection.</param>
        /// <returns>The result of the send operation.</returns>
        /// <remarks>
        /// If an exception would be thrown by <see cref="Send(OltCommunicationLib.OltCommunication)"/>,
        /// it is instead encoded in the result. (and <see cref="SendRawMessageResponse.ErrorCondition"/> is returned)
        /// Normal timeout settings for OLT are used.
        /// </remarks>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // TrySend returns failures inside the result instead of throwing, except for the ID
            // mismatch check in SendResult.
            return new SendResult(olt.Send(this, new SetOnuBridgingConfigurationResponse()));
        }
        /// <summary>
        /// Send the message across the specified OLT connection.
        /// </summary>
        /// <param name="olt">The OLT connection.</param>
        /// <returns>The result of the send operation.</returns>
        /// <exception cref="ResponseErrorException">Thrown when the OLT returns a non-success error or warning condition.</exception>
        /// <remarks>
        /// Uses a default timeout (defined when the OltCommunication object was constructed).
        /// </remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult retVal = this.TrySend(olt);
            // Turns an error condition held in the result into an exception, which is the only
            // difference from TrySend.
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        /// <summary>
        /// Try to send the message across the specified OLT connection.
        /// </summary>
        /// <param name="olt">The OLT connection.</param>
        /// <param name="timeout">The timeout to wait for the response</param>
        /// <returns>The result of the send operation.</returns>
        /// <remarks>
        /// If an exception would be thrown by <see cref="Send(OltCommunicationLib.OltCommunication, System.TimeSpan)"/>,
        /// it is instead encoded in the result. (and <see cref="SendRawMessageResponse.ErrorCondition"/> is returned)
        /// </remarks>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuBridgingConfigurationResponse(), timeout));
        }
        /// <summary>
        /// Send the message across the specified OLT connection with the specified timeout.
        /// </summary>
        /// <param name="olt">The OLT connection.</param>
        /// <param name="timeout">The timeout to wait for the response</param>
        /// <returns>The result of the send operation.</returns>
        /// <exception cref="ResponseErrorException">Thrown when the OLT returns a non-success error or warning condition.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult retVal = this.TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        /// <summary>
        /// Try to send the message across the specified OLT connection.
        /// </summary>
        /// <param name="olt">The OLT connection.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for the response</param>
        /// <returns>The result of the send operation.</returns>
        /// <remarks>
        /// If an exception would be thrown by <see cref="Send(OltCommunicationLib.OltCommunication, System.TimeSpan)"/>,
        /// it is instead encoded in the result. (and <see cref="SendRawMessageResponse.ErrorCondition"/> is returned)
        /// </remarks>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuBridgingConfigurationResponse(), timeoutMs));
        }
        /// <summary>
        /// Send the message across the specified OLT connection with the specified timeout.
        /// </summary>
        /// <param name="olt">The OLT connection.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for the response</param>
        /// <returns>The result of the send operation.</returns>
        /// <exception cref="ResponseErrorException">Thrown when the OLT returns a non-success error or warning condition.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult retVal = this.TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        #endregion Send With Receive
        #endregion Send WITH Receive 


        #region Equality
        public bool Equals(SetOnuBridgingConfigurationRequest other)
        {
            if (other == null) return false;

            // The request adds no fields, so equality is fully decided by the base comparison.
            return base.Equals(other);
        }
        #endregion Equality

        #region Packing
        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion Pack

        #region Unpack
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion Unpack

        public override int GetByteLength()
        {
            int retVal = base.GetByteLength();
            return retVal;
        }
        #endregion Packing

        /// <summary>
        /// Onu is cloned so the copy does not share the mutable MacAddress instance. The value-type
        /// fields are copied directly.
        /// </summary>
        public SetOnuBridgingConfigurationRequest Clone()
        {
            SetOnuBridgingConfigurationRequest retVal = new SetOnuBridgingConfigurationRequest();
            retVal.Onu = this.Onu.Clone();// Implements an object of main type (eg not Optional<T>)
            retVal.AggLearnLim = this.AggLearnLim;
            retVal.FloodUnknownDa = this.FloodUnknownDa;
            retVal.AllowLocalSwitching = this.AllowLocalSwitching;
            retVal.DownstreamBurstTolerance = this.DownstreamBurstTolerance;
            
            return retVal;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region Round-Trip Converter Methods
        /// <summary>
        /// Builds the get response (0x0139) holding the same values as this request, used by the
        /// descriptor's request converter.
        /// </summary>
        public GetOnuBridgingConfigurationResponse ToGetResponse()
        {
            GetOnuBridgingConfigurationResponse retVal = new GetOnuBridgingConfigurationResponse();
            retVal.Onu = this.Onu.Clone();
            retVal.AggLearnLim = this.AggLearnLim;
            retVal.FloodUnknownDa = this.FloodUnknownDa;
            retVal.AllowLocalSwitching = this.AllowLocalSwitching;
            retVal.DownstreamBurstTolerance = this.DownstreamBurstTolerance;
            return retVal;
        }
        #endregion
    }
    #endregion Class

	#region Packing
    #region Definition
    /// <summary>
    /// Shared layout for the get bridging request and the set bridging response: only the 6-byte
    /// ONU address.
    /// </summary>
    public class GetOnuBridgingConfigurationRequestBase : 
        PackableNotifyBase, IEquatable<GetOnuBridgingConfigurationRequestBase>
    {
        #region Construction
        public GetOnuBridgingConfigurationRequestBase()
        {
            this.onu = new Utilities.MacAddress();
		}
        public GetOnuBridgingConfigurationRequestBase(
                    Utilities.MacAddress onu
            ) : this()
        {
            this.Onu = onu;
		}
        #endregion

		#region Fields

        private Utilities.MacAddress onu;
        public Utilities.MacAddress Onu 
        { 
            get 
            { 
                return this.onu; 
            }
            set
            {
                if (value == this.Onu) return;
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

		#endregion

		public bool Equals(GetOnuBridgingConfigurationRequestBase other)
		{
			if (other == null) return false;

			return 
                this.Onu.Equals(other.Onu) &&
				true;
		}

        #region Packing
        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
		}
        #endregion
        #region Unpack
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
		}
        #endregion

        /// <summary>
        /// Only the 6-byte MAC, so this always returns 6.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retVal = 0;
            retVal += 6; // Onu
			return retVal;
		}
        #endregion
    }
    #endregion Definition
	#region Class
    /// <summary>
    /// Class representing the Set ONU Bridging Configuration Response message.
    /// </summary>
	public class SetOnuBridgingConfigurationResponse : GetOnuBridgingConfigurationRequestBase,
												   IMessageResponse,
												   IEquatable<SetOnuBridgingConfigurationResponse>, ICloneable
	{
        #region Construction

        public SetOnuBridgingConfigurationResponse()
            : base()
        {
        }

		#endregion
        
        #region MessageID
        UInt16 IMessagePart.MessageID { get { return 0x013A; } }
        #endregion

        #region Equality
        public bool Equals(SetOnuBridgingConfigurationResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }
        #endregion Equality
	
        #region Packing
        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion Pack

        #region Unpack
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion Unpack

        public override int GetByteLength()
        {
            int retVal = base.GetByteLength();
            return retVal;
        }
        #endregion Packing

        public SetOnuBridgingConfigurationResponse Clone()
        {
            SetOnuBridgingConfigurationResponse retVal = new SetOnuBridgingConfigurationResponse();
            retVal.Onu = this.Onu.Clone();// Implements an object of main type (eg not Optional<T>)
            
            return retVal;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region Round-Trip Converter Methods
        /// <summary>
        /// Builds a get request for the same ONU, cloning the address so the two messages do not
        /// share it.
        /// </summary>
        public GetOnuBridgingConfigurationRequest ToGetRequest()
        {
            GetOnuBridgingConfigurationRequest retVal = new GetOnuBridgingConfigurationRequest();
            retVal.Onu = this.Onu.Clone();
            return retVal;
        }
        #endregion Round-Trip Converter Methods

    }
    #endregion Class
	#endregion Packing
}
