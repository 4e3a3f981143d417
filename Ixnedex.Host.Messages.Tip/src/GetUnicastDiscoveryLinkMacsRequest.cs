using System;
using System.IO;
using System.Net.Sockets;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for GetUnicastDiscoveryLinkMacs from Tip
	/// Described at line 533
	/// </summary>
	public sealed class GetUnicastDiscoveryLinkMacsRequest : PackableBase, IMessageRequest, IEquatable<GetUnicastDiscoveryLinkMacsRequest>
	{
		#region Fields

		private PortLabel oltEponPort;

		#endregion
		#region Constructor
		 
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetUnicastDiscoveryLinkMacsRequest()
		{
			oltEponPort = new PortLabel();
		 
		}
		 
		/// <summary>
		/// Constructer that takes the necessary fields as parameters
		/// </summary>
		/// <param name="oltEponPort"></param> 
		public GetUnicastDiscoveryLinkMacsRequest(PortLabel oltEponPort) : this()
		{
			OltEponPort = oltEponPort;
		 
		}
		#endregion
		#region Properties
		
		/// <summary>
		/// OLT EPON port
		/// </summary>
		public PortLabel OltEponPort
		{
			get
			{ 
				return oltEponPort;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				oltEponPort = value;
			}
		}
		#endregion
		#region IMessagePart Members
		
		/// <summary> 
		/// Gets the message id
		/// </summary> 
		ushort IMessagePart.MessageID
		{
			get { return 533; }
		} 
		 
		#endregion

		#region Send functions

		/// <summary>
		/// Sends a GetUnicastDiscoveryLinkMacsRequest with a GetUnicastDiscoveryLinkMacsResponse 
        /// response.  The class returned has OltEponPortID and OltEponPortIndex
        /// checked to make sure they are the same in the request and response.
        /// </summary>
		/// <param name="olt">The communication object to use to communicate
		/// with the device</param> 
		/// <returns>A SendResult object containing the Request,
		///Response, and response information</returns>
		/// <exception cref="SocketException">if socket could not be created or an error occurs while attempting to establish the connection.</exception>
        /// <exception cref="ResponseTimeoutException">No response was received in the default timeout period.</exception>
		/// <exception cref="IDFieldMismatchException">The Response value of the ID field(s) do not match</exception>
		/// <exception cref="CommunicationFailureException">Unable to communicate with device</exception> 
        /// <seealso cref="GetUnicastDiscoveryLinkMacsRequest.SendResult"/>
		public SendResult Send(OltCommunication olt)
		{
			// The reply is unpacked into a fresh response object, so nothing left over from an
			// earlier call can leak into this result.
			return new SendResult(olt.Send(this, new GetUnicastDiscoveryLinkMacsResponse()));
		}
		/// <summary>
		/// Sends a GetUnicastDiscoveryLinkMacsRequest with a GetUnicastDiscoveryLinkMacsResponse 
		/// response using the given timeout.  The class returned has OltEponPortID and OltEponPortIndex
		/// checked to make sure they are the same in the request and response.
		/// </summary>
		/// <param name="olt">The communication object to use to communicate
		/// with the device</param> 
		/// <param name="timeout">The time span to wait while
		/// attempting to get a response</param>
		/// <returns>A SendResult object containing the Request,
		///Response, and response information</returns>
		/// <exception cref="SocketException">if socket could not be created or an error occurs while attempting to establish the connection.</exception>
		/// <exception cref="ResponseTimeoutException">The response was not received in time.</exception>
		/// <exception cref="IDFieldMismatchException">The Response value of the ID field(s) do not match</exception>
		/// <exception cref="CommunicationFailureException">Unable to communicate with device</exception> 
		/// <seealso cref="GetUnicastDiscoveryLinkMacsRequest.SendResult"/>
	    public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetUnicastDiscoveryLinkMacsResponse(), timeout));
		}
		/// <summary>
		/// Sends a GetUnicastDiscoveryLinkMacsRequest with a GetUnicastDiscoveryLinkMacsResponse 
		/// response using the given timeout.  The class returned has OltEponPortID and OltEponPortIndex
		/// checked to make sure they are the same in the request and response.
		/// </summary>
		/// <param name="olt">The communication object to use to communicate
		/// with the device</param> 
		/// <param name="timeoutMs">The number of milliseconds to wait while
		/// attempting to get a response.</param>
		/// <returns>A SendResult object containing the Request,
		///Response, and response information</returns>
		/// <exception cref="SocketException">if socket could not be created or an error occurs while attempting to establish the connection.</exception>
		/// <exception cref="ResponseTimeoutException">No response was received in the default timeout period.</exception>
		/// <exception cref="IDFieldMismatchException">The Response value of the ID field(s) do not match</exception>
		/// <exception cref="CommunicationFailureException">Unable to communicate with device</exception> 
		/// <exception cref="ArgumentOutOfRangeException">timeoutMs is less than zero</exception> 
		/// <seealso cref="GetUnicastDiscoveryLinkMacsRequest.SendResult"/>
	    public SendResult Send(OltCommunication olt, int timeoutMs)
		{                                             
			// Whether a negative timeoutMs is rejected is up to olt.Send; this method passes the
			// value straight through.
			return new SendResult(olt.Send(this, new GetUnicastDiscoveryLinkMacsResponse(), timeoutMs));
		}
		#endregion

		#region Send Result Class
		/// <summary>
		/// Encapsulates information about a Send() call on the RequestGetUnicastDiscoveryLinkMacs structure.
		/// </summary> 
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Internal constructor.  This is used to create a SendResult from a SendMessageResult
			/// </summary>
			/// <param name="result"></param>
			internal SendResult(SendMessageResponse result) : base(result)
			{
                // Do ID field check if this is a success
				if (IsSuccess && !Request.OltEponPort.Equals(Response.OltEponPort))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", Request.OltEponPort, Response.OltEponPort));
				} 
			} 
		
			/// <summary>
			/// Gets the original request structure.
			/// </summary>
			public new GetUnicastDiscoveryLinkMacsRequest Request
			{
				get
				{
					// This cast holds only while every SendResult is built from a send of this
					// request type, which the Send overloads above guarantee.
					return (GetUnicastDiscoveryLinkMacsRequest) base.Request;
				}
			}

		     
			/// <summary>
			/// Gets the response structure.  If IsSuccess is false, the
			/// returned object's values were not updated by the send call.
			/// </summary>
			public new GetUnicastDiscoveryLinkMacsResponse Response
			{
				get
				{
					// The Send overloads always pass a GetUnicastDiscoveryLinkMacsResponse, so
					// this cast matches how the result was made.
					return (GetUnicastDiscoveryLinkMacsResponse) base.Response;
				}
			}
		}
		#endregion

		#region Pack/Unpack
		/// <summary>
		/// Packs the message to the given writer
		/// </summary>
		/// <param name="writer"> The writer to write message data to</param>
		public override void Pack(BinaryWriter writer)
		{
			// The request body is the port alone. Its layout must match what the device expects
			// for message 533.
			oltEponPort.Pack(writer);
		}
		/// <summary>
		/// Unpacks a message from the given reader
		/// </summary>
		/// <param name="reader">The reader to read message data from</param>
		public override void Unpack(BinaryReader reader)
		{
			// This fills the existing port object in place instead of replacing it, so any
			// reference a caller already holds sees the new values.
			oltEponPort.Unpack(reader);
		} 
		#endregion
		#region IHasByteLength Members
		 
		/// <summary>
		/// Gets the number of bytes needed to hold packed representation of the message
		/// </summary>
		/// <returns> Length of packed message</returns> 
		public int GetByteLength()
		{
			int length = 0;
			// The length is exactly the port's length because Pack writes nothing else.
			length += oltEponPort.GetByteLength();
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary> 
		/// Creates a copy of the GetUnicastDiscoveryLinkMacsRequest
		/// </summary>
		/// <returns> The memberwise clone</returns>
		public GetUnicastDiscoveryLinkMacsRequest Clone()
		{
		     
			GetUnicastDiscoveryLinkMacsRequest result = new GetUnicastDiscoveryLinkMacsRequest();
			// Copying the port keeps the clone independent, so a later edit to one label does not
			// change the other.
			result.OltEponPort = OltEponPort.Clone();
			return result;
		    
		}
    	
		/// <summary>
		/// Interface version of clone to implement ICloneable
		/// </summary>
		/// <returns></returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable Members
		
		/// <summary>
		/// Matches this to another instance of this type by simple property
		/// equality
		/// </summary>
		/// <param name="other">The instance to compare to this</param>
		/// <returns>True if the object is simple property-wise equal</returns> 
		public bool Equals(GetUnicastDiscoveryLinkMacsRequest other)
		{
			if (other == null)
			{ 
				return false;
			}
			// The null check above covers other; OltEponPort itself can never be null because the
			// setter rejects null and the constructor sets it.
			return OltEponPort.Equals(other.OltEponPort);
		}
		#endregion
		#region ToSetRequest Members
		
		/// <summary>
		/// Creates a SetUnicastDiscoveryLinkMacsResponse from the GetUnicastDiscoveryLinkMacsRequest,
        /// suitable for sending if the object is used as a response to a request from a device.
		/// </summary>
		/// <returns>The new object</returns>
		public SetUnicastDiscoveryLinkMacsResponse ToSetResponse()
		{
			SetUnicastDiscoveryLinkMacsResponse result = new SetUnicastDiscoveryLinkMacsResponse();
			// Only the port carries over, because the Set response has no list. This lets the tool
			// answer a device's Get with the Set reply shape.
			result.OltEponPort = OltEponPort.Clone();
			return result;
		}
		#endregion
    }
}
