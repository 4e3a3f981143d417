using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Sent from OLT to Host in response to SetPortAutoNegotiationCapabilitiesRequest
	/// </summary>
	public class SetPortAutoNegotiationCapabilitiesResponseBase : PackableNotifyBase, IEquatable<SetPortAutoNegotiationCapabilitiesResponseBase>
	{
		#region Property/Member Variables

		private PortLabel onuPort;
		/// <summary>
		/// 
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			// The early return compares references, so assigning the instance already held raises
			// no change event; null is rejected before storing, so OnuPort is never null after
			// construction.
			set { if (value == this.OnuPort) return; if (value == null) throw new ArgumentNullException(); onuPort = value; base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort")); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Create a new SetPortAutoNegotiationCapabilitiesResponseBase
		/// </summary>
		public SetPortAutoNegotiationCapabilitiesResponseBase()
		{
			// Starts with a fresh PortLabel so Equals, Pack and Clone can dereference OnuPort
			// without null checks.
			this.onuPort = new PortLabel();
		}

		/// <summary>
		/// Create a new SetPortAutoNegotiationCapabilitiesResponseBase
		/// </summary>
		public SetPortAutoNegotiationCapabilitiesResponseBase(PortLabel onuPort) 
			:this()
		{
			// Goes through the property setter, so a null argument throws ArgumentNullException
			// here rather than failing later in Pack.
			this.OnuPort = onuPort;
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
		public bool Equals( SetPortAutoNegotiationCapabilitiesResponseBase other )
		{
			if (ReferenceEquals(other, null)) return false;
			// Only OnuPort is compared; it is the whole content of this message.
			return this.OnuPort.Equals( other.OnuPort );
		}

		#endregion

		#region IPackable

		/// <summary>
		/// Write the fields of this message to the writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Writes exactly what GetByteLength counts; changing the field set here means changing
			// that count too.
			this.OnuPort.Pack(writer);
		}

		/// <summary>
		/// Read the fields of this message from the reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.OnuPort.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Rewraps the inner failure with the field name so the reported path says which
				// field failed to unpack.
				throw new MessageUnpackException("OnuPort", ex.FailurePath);
			}
		}

		/// <summary>
		/// Number of bytes of the packed form.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// Fixed size counted for the packed OnuPort, so every message of this type is 8 bytes
			// long.
			length += 8;
			return length;
		}

		#endregion
	}

	/// <summary>
	/// Sent from Host to OLT to get Port Auto Negotiation Capabilities.
	/// </summary>
	public class GetPortAutoNegotiationCapabilitiesRequest : SetPortAutoNegotiationCapabilitiesResponseBase, IMessageRequest, ICloneable, IEquatable<GetPortAutoNegotiationCapabilitiesRequest>
	{
		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesRequest()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesRequest(PortLabel onuPort)
			: this()
		{
			this.OnuPort = onuPort;
		}

		#endregion

		#region IMessagePart

		/// <summary>
		/// Request and response both report ID 128; the descriptor registers the pair under the
		/// same number.
		/// </summary>
		ushort IMessagePart.MessageID{ get{ return 128; } }

		#endregion

		#region Send inline methods

		/// <summary>
		/// Non-throwing Inline send method.  The result contains a Response object that will always be fully populated, 
		/// even if the return MessageResult was not successful or the deserialization had an exception.
		/// Note the ID fields of the Request and Response must match or an IDFieldMismatchException will be thrown.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A fresh response object is handed to Send to be filled, so the typed Response is
			// never null even on failure.
			return new SendResult(
				olt.Send((IMessageRequest)this,(IMessageResponse)new GetPortAutoNegotiationCapabilitiesResponse())
				);
		}

		/// <summary>
		/// Throwing inline send method.  If a valid response is not obtained (bad Response, MessageResult is not success), 
		/// an exception is thrown. Upon success, the Response object is returned.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			var result = TrySend(olt);
			// Throws only after the SendResult constructor has already checked the ID fields, so a
			// mismatch surfaces before any result error.
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// Non-throwing Inline send method.  The result contains a Response object that will always be fully populated, 
		/// even if the return MessageResult was not successful or the deserialization had an exception.
		/// Note the ID fields of the Request and Response must match or an IDFieldMismatchException will be thrown.
		/// The timeout parameter allows control of how long the blocking send method will wait for the response before it returns a Response Timeout error.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send((IMessageRequest)this,(IMessageResponse)new GetPortAutoNegotiationCapabilitiesResponse(), timeout)
				);
		}

		/// <summary>
		/// Throwing inline send method.  If a valid response is not obtained (bad Response, MessageResult is not success), 
		/// an exception is thrown. Upon success, the Response object is returned.
		/// The timeout parameter allows control of how long the blocking send method will wait for the response before it returns a Response Timeout error.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Non-throwing Inline send method.  The result contains a Response object that will always be fully populated, 
		/// even if the return MessageResult was not successful or the deserialization had an exception.
		/// Note the ID fields of the Request and Response must match or an IDFieldMismatchException will be thrown.
		/// The timeoutMs parameter allows control of how long the blocking send method will wait for the response before it returns a Response Timeout error.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(
				olt.Send((IMessageRequest)this,(IMessageResponse)new GetPortAutoNegotiationCapabilitiesResponse(), timeoutMs)
				);
		}

		/// <summary>
		/// Throwing inline send method.  If a valid response is not obtained (bad Response, MessageResult is not success), 
		/// an exception is thrown. Upon success, the Response object is returned.
		/// The timeoutMs parameter allows control of how long the blocking send method will wait for the response before it returns a Response Timeout error.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
		public bool Equals( GetPortAutoNegotiationCapabilitiesRequest other )
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		#endregion

		#region IPackable

		/// <summary>
		/// Write the fields of this message to the writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Read the fields of this message from the reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Number of bytes of the packed form.
		/// </summary>
		public override int GetByteLength()
		{
			// No fields of its own, so the length stays the base 8 bytes.
			int length = base.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// Create a deep copy of this message.
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesRequest Clone()
		{
			var returnValue = new GetPortAutoNegotiationCapabilitiesRequest();
			// Clones the PortLabel so the copy and the original do not share a mutable port
			// object.
			returnValue.OnuPort = this.OnuPort.Clone();
			return returnValue;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#endregion

		#region ToParallelResponse

		/// <summary>
		/// Builds the Set response from the same port; used by the descriptor's request converter
		/// for message 129.
		/// </summary>
		public SetPortAutoNegotiationCapabilitiesResponse ToSetResponse()
		{
			var setValue = new SetPortAutoNegotiationCapabilitiesResponse();
			setValue.OnuPort = this.OnuPort.Clone();
			return setValue;
		}

		#endregion

		#region Typed Response container

		/// <summary>
		/// <para>An override of SendMessageResponse that contains a typed Response property. 
		/// Also Validates that the the ID fields of the Request and Response are all equal. 
		/// If any of the ID fields between request and response are not equal, it throws an IDFieldMismatchException.</para>
		/// <para>The typed Request and Response properties will always be non-null and fully populated, 
		/// even if the MessageResult is not Success. Note that the Request and Response only contain data 
		/// if they actually received a serialized form of the message.</para>
		/// </summary>
		public new class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// The base constructor copies the raw result first, so IsSuccess, Request and Response
			/// are available for the check below.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// sanity check... the types should always match.
				// If a Response type doesn't match the Request's ResponseType, then an exception during serialization should have happened.
				if (IsSuccess)
				{
					// The reply must name the same port as the request; a different port means it
					// answers some other request, and an IDFieldMismatchException is thrown
					// instead of returning it.
					if (!Request.OnuPort.Equals(Response.OnuPort))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
				}
			}

			/// <summary>
			/// Typed request object.
			/// </summary>
			public new GetPortAutoNegotiationCapabilitiesRequest Request
			{
				// The cast holds because TrySend always passes this request type to Send.
				get { return (GetPortAutoNegotiationCapabilitiesRequest)base.Request; }
			}

			/// <summary>
			/// Typed response object
			/// </summary>
			public new GetPortAutoNegotiationCapabilitiesResponse Response
			{
				get { return (GetPortAutoNegotiationCapabilitiesResponse)base.Response; }
			}
		}
		#endregion
	}

}
