using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// This message will request a list of the LUE field selectors that are supported for a given FIRL port.
	/// </summary>
	public class GetOnuLueFieldSelectorsRequestBase : PackableNotifyBase, IEquatable<GetOnuLueFieldSelectorsRequestBase>
	{
		#region Property/Member Variables

		/// <summary>
		/// Non-null after construction; the setter rejects null.
		/// </summary>
		private PortLabel port;
		/// <summary>
		/// This is the FIRL port to use to determine which LUE field selectors are supported.
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			// Reference comparison decides the early return; null throws before the field changes.
			set { if (value == this.Port) return; if (value == null) throw new ArgumentNullException(); port = value; base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port")); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Create a new GetOnuLueFieldSelectorsRequestBase
		/// </summary>
		public GetOnuLueFieldSelectorsRequestBase()
		{
			// Starts with a fresh PortLabel so Equals, Pack and Clone never meet a null port.
			this.port = new PortLabel();
		}

		/// <summary>
		/// Create a new GetOnuLueFieldSelectorsRequestBase
		/// </summary>
		public GetOnuLueFieldSelectorsRequestBase(PortLabel port) 
			:this()
		{
			this.Port = port;
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
		public bool Equals( GetOnuLueFieldSelectorsRequestBase other )
		{
			if (ReferenceEquals(other, null)) return false;
			return this.Port.Equals( other.Port );
		}

		#endregion

		#region IPackable

		/// <summary>
		/// Write the fields of this message to the writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
		}

		/// <summary>
		/// Read the fields of this message from the reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Port.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Rewraps the inner failure with the field name Port to build the failure path.
				throw new MessageUnpackException("Port", ex.FailurePath);
			}
		}

		/// <summary>
		/// Number of bytes of the packed form.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// The packed form is only the port, counted as 8 bytes.
			length += 8;
			return length;
		}

		#endregion
	}

	/// <summary>
	/// This message will request a list of the LUE field selectors that are supported for a given FIRL port.
	/// </summary>
	public class GetOnuLueFieldSelectorsRequest : GetOnuLueFieldSelectorsRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuLueFieldSelectorsRequest>
	{
		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		public GetOnuLueFieldSelectorsRequest()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public GetOnuLueFieldSelectorsRequest(PortLabel port)
			: this()
		{
			this.Port = port;
		}

		#endregion

		#region IMessagePart

		/// <summary>
		/// Message ID 155 identifies this request on the wire.
		/// </summary>
		ushort IMessagePart.MessageID{ get{ return 155; } }

		#endregion

		#region Send inline methods

		/// <summary>
		/// Non-throwing Inline send method.  The result contains a Response object that will always be fully populated, 
		/// even if the return MessageResult was not successful or the deserialization had an exception.
		/// Note the ID fields of the Request and Response must match or an IDFieldMismatchException will be thrown.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty response is supplied for Send to fill, so the typed Response is never
			// null.
			return new SendResult(
				olt.Send((IMessageRequest)this,(IMessageResponse)new GetOnuLueFieldSelectorsResponse())
				);
		}

		/// <summary>
		/// Throwing inline send method.  If a valid response is not obtained (bad Response, MessageResult is not success), 
		/// an exception is thrown. Upon success, the Response object is returned.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			var result = TrySend(olt);
			// The SendResult constructor has already checked the port, so a mismatch throws before
			// result errors do.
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
				olt.Send((IMessageRequest)this,(IMessageResponse)new GetOnuLueFieldSelectorsResponse(), timeout)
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
				olt.Send((IMessageRequest)this,(IMessageResponse)new GetOnuLueFieldSelectorsResponse(), timeoutMs)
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
		public bool Equals( GetOnuLueFieldSelectorsRequest other )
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
			int length = base.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// Create a deep copy of this message.
		/// </summary>
		public GetOnuLueFieldSelectorsRequest Clone()
		{
			var returnValue = new GetOnuLueFieldSelectorsRequest();
			// Clones the port so the copy shares no mutable state with the original.
			returnValue.Port = this.Port.Clone();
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

		public SetOnuLueFieldSelectorsResponse ToSetResponse()
		{
			var setValue = new SetOnuLueFieldSelectorsResponse();
			// Copies only the port, the sole field this request has.
			setValue.Port = this.Port.Clone();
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
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// sanity check... the types should always match.
				// If a Response type doesn't match the Request's ResponseType, then an exception during serialization should have happened.
				if (IsSuccess)
				{
					// The reply must name the same port as the request; otherwise an
					// IDFieldMismatchException is thrown instead of returning it.
					if (!Request.Port.Equals(Response.Port))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}

			/// <summary>
			/// Typed request object.
			/// </summary>
			public new GetOnuLueFieldSelectorsRequest Request
			{
				get { return (GetOnuLueFieldSelectorsRequest)base.Request; }
			}

			/// <summary>
			/// Typed response object
			/// </summary>
			public new GetOnuLueFieldSelectorsResponse Response
			{
				get { return (GetOnuLueFieldSelectorsResponse)base.Response; }
			}
		}
		#endregion
	}

}
