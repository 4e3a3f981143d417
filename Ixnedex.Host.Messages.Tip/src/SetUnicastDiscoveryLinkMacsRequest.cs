using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Sockets;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for SetUnicastDiscoveryLinkMacs from Tip
	/// Described at line 534
	/// </summary>
	public sealed class SetUnicastDiscoveryLinkMacsRequest : PackableBase, IMessageRequest, IEquatable<SetUnicastDiscoveryLinkMacsRequest>
	{
		#region Fields

		private PortLabel oltEponPort;
		private BoundedList<MacAddress> linkMacs;

		#endregion
		#region Constructor
		 
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetUnicastDiscoveryLinkMacsRequest()
		{
			oltEponPort = new PortLabel();
			linkMacs = new BoundedList<MacAddress>();
		 
		}
		 
		/// <summary>
		/// Constructer that takes the necessary fields as parameters
		/// </summary>
		/// <param name="oltEponPort"></param>
		/// <param name="linkMacs"></param> 
		public SetUnicastDiscoveryLinkMacsRequest(PortLabel oltEponPort, IEnumerable<MacAddress> linkMacs) : this()
		{
			OltEponPort = oltEponPort;
			// AddRange runs after the property has rejected a null port, so a bad port fails
			// before any list work is done.
			LinkMacs.AddRange(linkMacs);
		 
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

		/// <summary>
		/// Number of elements in Link Macs
		/// </summary>
		public byte LinkMacsCount
		{
			get
			{
				// The count is written as a single byte, so the list must stay at 255 entries or
				// fewer for this value to match.
				return (byte) LinkMacs.Count;
			}
		}
		 

		/// <summary>
		/// List of Link Macs
		/// </summary>
		public BoundedList<MacAddress> LinkMacs
		{
			get
			{ 
				return linkMacs;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Both bounds must equal those of the list made by the default constructor, so
				// swapping lists cannot change the limits.
				if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				linkMacs = value;
			}
		}
		#endregion
		#region IMessagePart Members
		
		/// <summary> 
		/// Gets the message id
		/// </summary> 
		ushort IMessagePart.MessageID
		{
			get { return 534; }
		} 
		 
		#endregion

		#region Send functions

		/// <summary>
		/// Sends a SetUnicastDiscoveryLinkMacsRequest with a SetUnicastDiscoveryLinkMacsResponse 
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
        /// <seealso cref="SetUnicastDiscoveryLinkMacsRequest.SendResult"/>
		public SendResult Send(OltCommunication olt)
		{
			// This expects a Set reply with message id 534, which carries only the port that is
			// checked in SendResult.
			return new SendResult(olt.Send(this, new SetUnicastDiscoveryLinkMacsResponse()));
		}
		/// <summary>
		/// Sends a SetUnicastDiscoveryLinkMacsRequest with a SetUnicastDiscoveryLinkMacsResponse 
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
		/// <seealso cref="SetUnicastDiscoveryLinkMacsRequest.SendResult"/>
	    public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetUnicastDiscoveryLinkMacsResponse(), timeout));
		}
		/// <summary>
		/// Sends a SetUnicastDiscoveryLinkMacsRequest with a SetUnicastDiscoveryLinkMacsResponse 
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
		/// <seealso cref="SetUnicastDiscoveryLinkMacsRequest.SendResult"/>
	    public SendResult Send(OltCommunication olt, int timeoutMs)
		{                                             
			return new SendResult(olt.Send(this, new SetUnicastDiscoveryLinkMacsResponse(), timeoutMs));
		}
		#endregion

		#region Send Result Class
		/// <summary>
		/// Encapsulates information about a Send() call on the RequestSetUnicastDiscoveryLinkMacs structure.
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
			public new SetUnicastDiscoveryLinkMacsRequest Request
			{
				get
				{
					return (SetUnicastDiscoveryLinkMacsRequest) base.Request;
				}
			}

		     
			/// <summary>
			/// Gets the response structure.  If IsSuccess is false, the
			/// returned object's values were not updated by the send call.
			/// </summary>
			public new SetUnicastDiscoveryLinkMacsResponse Response
			{
				get
				{
					return (SetUnicastDiscoveryLinkMacsResponse) base.Response;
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
			oltEponPort.Pack(writer);
			
			// The order on the wire is port, then a one-byte count, then the MACs in order. Unpack
			// relies on this exact sequence.
			writer.Write(LinkMacsCount);
			for (int i = 0; i < LinkMacs.Count; i++)
			{
				LinkMacs[i].Pack(writer);
			}
		}
		/// <summary>
		/// Unpacks a message from the given reader
		/// </summary>
		/// <param name="reader">The reader to read message data from</param>
		public override void Unpack(BinaryReader reader)
		{
			oltEponPort.Unpack(reader);
			byte linkMacsCount = reader.ReadByte();
			// Clearing first keeps entries from an earlier unpack from surviving. A zero count
			// reads no further bytes.
			LinkMacs.Clear();
			// The loop stops once Count reaches the count that was read, so each Add must grow the
			// list by one.
			while (LinkMacs.Count < linkMacsCount)
			{
				MacAddress listItem = new MacAddress();
				listItem.Unpack(reader);
				LinkMacs.Add(listItem);
			}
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
			length += oltEponPort.GetByteLength();
			length += sizeof(byte);
			foreach (MacAddress element in LinkMacs)
			{
				// Each MAC counts as 6 bytes. For example, 2 entries give the port length plus 1
				// plus 12.
				length += 6;
			}
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary> 
		/// Creates a copy of the SetUnicastDiscoveryLinkMacsRequest
		/// </summary>
		/// <returns> The memberwise clone</returns>
		public SetUnicastDiscoveryLinkMacsRequest Clone()
		{
		 
			SetUnicastDiscoveryLinkMacsRequest result = new SetUnicastDiscoveryLinkMacsRequest();
			result.OltEponPort = OltEponPort.Clone();
			// The list goes through the setter, so the clone's bounds must match the default
			// bounds or the setter throws.
			result.LinkMacs = LinkMacs.Clone();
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
		public bool Equals(SetUnicastDiscoveryLinkMacsRequest other)
		{
			if (other == null)
			{ 
				return false;
			}
			return OltEponPort.Equals(other.OltEponPort) && LinkMacs.EntriesEqual(other.LinkMacs);
		}
		#endregion
		#region ToGetResponse Members
		
		/// <summary>
		/// Creates a GetUnicastDiscoveryLinkMacsResponse from the SetUnicastDiscoveryLinkMacsRequest,
        /// suitable for sending if the object is used as a response to a request from a device.
		/// </summary>
		/// <returns>The new object</returns>
		public GetUnicastDiscoveryLinkMacsResponse ToGetResponse()
		{
			GetUnicastDiscoveryLinkMacsResponse result = new GetUnicastDiscoveryLinkMacsResponse();
			result.OltEponPort = OltEponPort.Clone();
			// The copy keeps the list of the built response apart from this request's list. This
			// lets the tool answer a device's Get with the values of this Set.
			result.LinkMacs = LinkMacs.Clone();
			return result;
		}
		#endregion
    }
}
