using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetOnuGpioData Request Base 
    /// </summary>
    public class GetOnuGpioDataRequestBase : PackableNotifyBase, IEquatable<GetOnuGpioDataRequestBase>
    {
        #region Private Fields

        /// <summary>
        /// Never null; the constructor fills it and the setter rejects null.
        /// </summary>
        private MacAddress _onu;

        /// <summary>
        /// GPIO ports to retrieve data from. For each bit, set to 1 for ports to read from, 
        /// set or ignore for any other ports. Bit 0 must set this requests data from 
        /// ONU on-board LEDs; set Bit 0 to 0 to ignore on-board LED data. Bit 1 and above 
        /// represent GPIO pins 0-30 respectively.
        /// </summary>
        private uint _requestPorts;
 
	    #endregion

		#region Constructors

        /// <summary>
        /// Initializes a new default instance of the <see cref="GetOnuGpioDataRequestBase"/> class.
        /// </summary>
        public GetOnuGpioDataRequestBase()
			: base()
        {
			_onu = new MacAddress();
			_requestPorts = 0;
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="GetOnuGpioDataRequestBase"/> class, using args.
		/// </summary>
		/// <param name="onu">Target ONU</param>
		/// <param name="requestPorts">GPIO ports to retrieve data from. For each bit, set to 1 for ports to read from, 
		/// set or ignore for any other ports. Bit 0 must set this requests data from 
		/// ONU on-board LEDs; set Bit 0 to 0 to ignore on-board LED data. Bit 1 and above 
		/// represent GPIO pins 0-30 respectively.</param>
		public GetOnuGpioDataRequestBase(MacAddress onu, UInt32 requestPorts)
			: this()
		{
			// Assigned through the setters, so a null onu throws ArgumentNullException.
			this.Onu = onu;
			this.RequestPorts = requestPorts;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Target ONU
		/// </summary>
		public MacAddress Onu
		{
			get { return _onu; }
			set
			{
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();

				_onu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		/// <summary>
		/// GPIO ports to retrieve data from. For each bit, set to 1 for ports to read from, 
		/// set or ignore for any other ports. Bit 0 must set this requests data from 
		/// ONU on-board LEDs; set Bit 0 to 0 to ignore on-board LED data. Bit 1 and above 
		/// represent GPIO pins 0-30 respectively.
		/// </summary>
		public UInt32 RequestPorts
		{
			get { return _requestPorts; }
			set
			{
				if (value == RequestPorts)
					return;

				_requestPorts = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("RequestPorts"));
			}
		}

		#endregion

        #region IEquatable Members

        public bool Equals(GetOnuGpioDataRequestBase other)
        {
            if (other == null)
                return false;

			if (!this.Onu.Equals(other.Onu))
				return false;
			if (!this.RequestPorts.Equals(other.RequestPorts))
				return false;

			return true;
		}

		#endregion

		#region IPackable<IPackHelper> Members

		public override void Pack( BinaryWriter writer )
		{
			// Wire order: 6-byte Onu, then a 4-byte little-endian port mask, for 10 bytes in
			// total.
			this.Onu.Pack( writer );
			writer.Write( this.RequestPorts );
		}

		public override void Unpack( BinaryReader reader )
		{
			// Each field is read in its own try block so an exception names the field that failed.
			try { this.Onu.Unpack( reader ); }
			catch ( Exception e )
			{
				throw new MessageUnpackException( "Onu" );
			}
			try { this.RequestPorts = reader.ReadUInt32(); }
			catch ( Exception e )
			{
				throw new MessageUnpackException( "RequestPorts" );
			}
		}

		/// <summary>
		/// Gets the byte length of this message.
		/// </summary>
		/// <returns>The byte length of the message.</returns>
		public virtual Int32 GetByteLength()
		{
			// Fixed length 6 + 4 = 10; this must match Pack if a field is added.
			Int32 bytes = 0;
			bytes += 6; //use literal for speed
			bytes += 4; //use literal for speed
			return bytes; 
		}
        #endregion
    }

    /// <summary>
    /// GetOnuGpioData Request
    /// </summary>
    public class GetOnuGpioDataRequest : GetOnuGpioDataRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuGpioDataRequest>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new default instance of the <see cref="GetOnuGpioDataRequest"/> class.
        /// </summary>
        public GetOnuGpioDataRequest()
            : base()
        { }

        /// <summary>
		/// Initializes a new instance of the <see cref="GetOnuGpioDataRequest"/> class, using args.
		/// </summary>
		/// <param name="onu">Target ONU</param>
		/// <param name="requestPorts">GPIO ports to retrieve data from. For each bit, set to 1 for ports to read from, 
		/// set or ignore for any other ports. Bit 0 must set this requests data from 
		/// ONU on-board LEDs; set Bit 0 to 0 to ignore on-board LED data. Bit 1 and above 
		/// represent GPIO pins 0-30 respectively.</param>
		public GetOnuGpioDataRequest(MacAddress onu, UInt32 requestPorts)
			: this()
		{
			this.Onu = onu;
			this.RequestPorts = requestPorts;
		}

		#endregion

		#region Properties

		// The message ID for this message
		UInt16 IMessagePart.MessageID
		{
			// Message ID 0x5D identifies this request on the wire.
			get { return 0x5D; }
		}

		#endregion

		#region Methods

		#region Send Methods

		/// <summary>
		/// Sends an GetOnuGpioDataRequest using the default request timeout (<see cref="OltCommunication.DefaultRequestTimeoutMs"/>).
		/// </summary>
		/// <param name="olt">The OltCommunication instance</param>
		/// <returns>The SendResult giving the details of the results of the communication.</returns>
		public GetOnuGpioDataRequest.SendResult TrySend(OltCommunication olt)
		{
			// A response object is supplied so the framework can unpack the reply into the
			// expected type.
			return new GetOnuGpioDataRequest.SendResult(olt.Send(this, new GetOnuGpioDataResponse()));
		}

		/// <summary>
		/// Sends an GetOnuGpioDataRequest using the default request timeout (<see cref="OltCommunication.DefaultRequestTimeoutMs"/>).
		/// <exception cref="MessageErrorException>;Thrown if the response is one of the following messages:</exception>
		/// </summary>
		/// <remarks>The request and response are checked for ID consistency. If the response is a ResponseMessage that declares a status (<see cref="IMessageResponseWithStatus"/>, 
		/// will throw a MessageStatusException if the status value is not (<see cref="MessageStatusExtensions.OK"/>).  Other messages that can be returned are: 
		/// <seealso cref="GenericResponse"/>, <seealso cref="WrongChassisResponse"/> and <seealso cref="TpidErrorResponse"/></remarks>
		/// <param name="olt">The OltCommunication instance</param>
		/// <returns>The SendResult giving the details of the results of the communication.</returns>
		public GetOnuGpioDataRequest.SendResult Send(OltCommunication olt)
		{
			GetOnuGpioDataRequest.SendResult result = this.TrySend(olt);

			// Send is TrySend followed by throwing on any error; the Try forms return the error
			// inside the result.
			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Sends an GetOnuGpioDataRequest using the given timeout.
		/// </summary>
		/// <param name="olt">The OltCommunication instance.</param>
		/// <param name="timeout">The time after which the attempt to receive the GetOnuGpioDataResponse will be cancelled.</param>
		/// <returns>The SendResult giving the details of the results of the communication.</returns>
		public GetOnuGpioDataRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new GetOnuGpioDataRequest.SendResult(olt.Send(this, new GetOnuGpioDataResponse(), timeout));
		}

		/// <summary>
		/// Sends an GetOnuGpioDataRequest using the given timeout.
		///<exception cref="MessageErrorException>;Thrown if the response is one of the following messages:</exception>
		///<see cref="GetOnuGpioDataRequest.Send(OltCommunication)"/>
		/// </summary>
		/// <param name="olt">The OltCommunication instance</param>
		/// <param name="timeout">The time after which the attempt to receive the GetOnuGpioDataResponse will be cancelled.</param>
		/// <returns>The SendResult giving the details of the results of the communication.</returns>
		public GetOnuGpioDataRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetOnuGpioDataRequest.SendResult result = this.TrySend(olt, timeout);

			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Sends an GetOnuGpioDataRequest using the given timeout.
		/// </summary>
		/// <param name="olt">The OltCommunication instance</param>
		/// <param name="timeoutMs">The time (in milliseconds) after which the attempt to receive the GetOnuGpioDataResponse will be cancelled</param>
		/// <returns>The SendResult giving the details of the results of the communication.</returns>
		public GetOnuGpioDataRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new GetOnuGpioDataRequest.SendResult(olt.Send(this, new GetOnuGpioDataResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends an GetOnuGpioDataRequest using the given timeout.
		///<exception cref="MessageErrorException>;Thrown if the response is one of the following messages:</exception>
		///<see cref="GetOnuGpioDataRequest.Send(OltCommunication)"/>
		/// </summary>
		/// <param name="olt">The OltCommunication instance</param>
		/// <param name="timeoutMs">The time (in milliseconds) after which the attempt to receive the GetOnuGpioDataResponse will be cancelled</param>
		/// <returns>The SendResult giving the details of the results of the communication.</returns>
		public GetOnuGpioDataRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			GetOnuGpioDataRequest.SendResult result = this.TrySend(olt, timeoutMs);

			result.ThrowErrorExceptions();

			return result;
		}

		#endregion

        #region IEquatable Members

        public bool Equals(GetOnuGpioDataRequest other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
		}

        #endregion

		/// <see cref="IMessagePart"/>
		public override void Pack( BinaryWriter writer )
		{
			base.Pack(writer);
		}

		/// <see cref="IMessagePart"/>
		public override void Unpack( BinaryReader reader )
		{
		    base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of this message.
		/// </summary>
		/// <returns>The byte length of the message.</returns>
        /// <see cref="IMessagePart"/>
		public override Int32 GetByteLength()
		{
			Int32 byteLength = base.GetByteLength();
			return byteLength;
		}

		public GetOnuGpioDataRequest Clone()
		{
			GetOnuGpioDataRequest clone = new GetOnuGpioDataRequest();

			clone.Onu = this.Onu.Clone();
			clone.RequestPorts = this.RequestPorts;

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		///     Creates a SetOnuGpioDataResponse message object for sending a response to this GetOnuGpioDataRequest message .
		/// </summary>
		/// <returns>
		///     SetOnuGpioDataResponse message object.
		/// </returns>
		public SetOnuGpioDataResponse ToSetResponse()
		{
			// Copies the ONU and port mask into the reply, cloning Onu so the two messages share
			// no mutable state.
			SetOnuGpioDataResponse response = new SetOnuGpioDataResponse();

			response.Onu = this.Onu.Clone();
			response.RequestPorts = this.RequestPorts;

			return response;
		}

		#region SendResult Nested Class

		/// <summary>
		/// The result from <see cref="GetOnuGpioDataRequest.TrySend(OltCommunication)"/>, 
		/// which sends a <see cref="GetOnuGpioDataRequest"/> and waits for the associated <see cref="GetOnuGpioDataResponse"/>.
		/// including the Request which was sent.
		/// If the errorcode of the response is <see cref="ErrorCode.Success"/>,
		/// then the response will also be included.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// ID checks run only on success, because Response is null otherwise.
				if (this.IsSuccess)
				{
					// A reply for a different ONU is rejected with an exception, even though the
					// exchange itself succeeded.
					if (!this.Request.Onu.Equals(this.Response.Onu))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}",
							this.Request.Onu, this.Response.Onu));
					// RequestPorts is also treated as an ID field, so the reply must echo the
					// exact mask that was sent; e.g. 0x3 sent with 0x1 returned throws.
					if (!this.Request.RequestPorts.Equals(this.Response.RequestPorts))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! RequestPorts value was {0}, is now {1}",
							this.Request.RequestPorts, this.Response.RequestPorts));
				}
			}

			/// <summary>
			/// The message sent as the request.
			/// </summary>
			public new GetOnuGpioDataRequest Request
			{
				// The cast holds because TrySend always builds this result from a request of this
				// type.
				get { return (GetOnuGpioDataRequest)base.Request; }
			}
			/// <summary>
			/// The response received, or null if the communication had an error.
			/// </summary>
			public new GetOnuGpioDataResponse Response
			{
				get { return (GetOnuGpioDataResponse)base.Response; }
			}

		}


    #endregion

    #endregion
    }
}
