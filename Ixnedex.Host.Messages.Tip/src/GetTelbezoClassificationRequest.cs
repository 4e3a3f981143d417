using System;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework.FieldDescriptorTypes;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request

	/// <summary>
	/// GetTelbezoClassificationRequest message
	/// </summary>
	public sealed class GetTelbezoClassificationRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoClassificationRequest>
	{
		/// <summary>
		/// The port label is the only field of this request and also the key used to match a reply
		/// to it.
		/// </summary>
		private TelbezoOnuPortLabel targetPort;

		/// <summary>
		/// Public constructor that will construct a new message with default values.
		/// </summary>
		public GetTelbezoClassificationRequest()
		{
			// Created here so TargetPort is never null when packing, comparing or measuring the
			// message.
			targetPort = new TelbezoOnuPortLabel();
		}

		/// <summary>
		/// Public constructor that will construct a new message with supplied values.
		/// </summary>
		/// <param name="targetPort">Target ONU port</param>
		public GetTelbezoClassificationRequest(TelbezoOnuPortLabel targetPort) : this()
		{
			TargetPort = targetPort;
		}

		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set 
			{ 
				if (value == null) throw new ArgumentNullException();
				targetPort = value; 
			}
		}

		#region IMessagePart Members

		/// <summary>
		/// ID of this message.  Auto-generated for conveniance.
		/// </summary>
		ushort IMessagePart.MessageID 
		{ 
			// 284 is the ID this request reports to the framework.
			get { return 284; } 
		}

		#endregion

		#region Send helper methods

		/// <summary>
		/// Send this request to the specified OLT.  
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send this request.</param>
		/// <returns>SendResult object with information about th success of sending this request.</returns>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoClassificationResponse()));
		}

		/// <summary>
		/// Send this request to the specified OLT.  
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send this request.</param>
		/// <param name="timeout">Timeout to wait for a response.  A TimeoutException will be thrown if a response is not received within this duration.</param>
		/// <returns>SendResult object with information about th success of sending this request.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoClassificationResponse(), timeout));
		}

		/// <summary>
		/// Send this request to the specified OLT.  
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send this request.</param>
		/// <param name="timeoutMs">Timeout (in whole ms) to wait for a response.  A TimeoutException will be thrown if a response is not received within this duration.</param>
		/// <returns>SendResult object with information about th success of sending this request.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoClassificationResponse(), timeoutMs));
		}

		/// <summary>
		/// SendResult class that is used by <see cref="Send(OltCommunication)"/>, <see cref="Send(OltCommunication,TimeSpan)"/>,
		/// and <see cref="Send(OltCommunication,Int32)"/> so that you can get the <see cref="GetTelbezoClassificationResponse"/>
		/// Response property returned instead of the base class' IMessageResponse.  Otherwise it behaves exactly as the
		/// base class SendMessageResponse.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// As with the other messages, a successful reply for a different port than the one
				// requested throws IDFieldMismatchException instead of returning.
				if (IsSuccess && !Request.TargetPort.Equals(this.Response.TargetPort))
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! TargetPort value was {0}, is now {1}",
						Request.TargetPort, Response.TargetPort));
			}

			/// <summary>
			/// Convenience property to get the original request buffer.
			/// This property just casts the base class' Request property to this type.
			/// </summary>
			public new GetTelbezoClassificationRequest Request
			{
				get { return (GetTelbezoClassificationRequest)base.Request; }
			}

			/// <summary>
			/// Convenience property to get the response buffer.
			/// This property just casts the base class' Response property to this type.
			/// </summary>
			public new GetTelbezoClassificationResponse Response
			{
				get { return (GetTelbezoClassificationResponse)base.Response; }
			}
		}

		#endregion

		#region IEquatable<GetTelbezoClassificationRequest> Members

		/// <summary>
		/// Check for equality between this message and the other message.  True if equal, false otherwise.
		/// </summary>
		/// <param name="other">Other message to compare against.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public bool Equals(GetTelbezoClassificationRequest other)
		{
			if (other == null) return false;

			return TargetPort.Equals(other.TargetPort);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Handles the packing of this message to binary.
		/// </summary>
		/// <param name="writer">BinaryWriter to write the bytes to.</param>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// Handles the unpacking of binary to this message.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Only the port label is read, so the packed length is exactly the label's own length,
			// as GetByteLength returns.
			TargetPort.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the lenth of the message, in bytes, once it is packed to binary.
		/// </summary>
		/// <returns>The length that the packed message would be, in bytes.</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += TargetPort.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a clone of this message that is identical to this message in every regard.
		/// </summary>
		/// <returns>A copy of this message.</returns>
		public GetTelbezoClassificationRequest Clone()
		{
			GetTelbezoClassificationRequest clone = new GetTelbezoClassificationRequest();
			// The clone gets its own copy of the port label, so the two messages do not share one
			// mutable object.
			clone.TargetPort = TargetPort.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// This message can elicit multiple types of responses.  This method returns an instance of 
		/// the AddTelbezoClassificationResponse message and initializes the identification fields.
		/// </summary>
		/// <returns>A new instance of the message with initializes identification fields.</returns>
		public AddTelbezoClassificationResponse ToAddResponse()
		{
			// Only the port is carried over to the Add and Delete responses, because it is the
			// only field this request holds.
			AddTelbezoClassificationResponse response = new AddTelbezoClassificationResponse();
			response.TargetPort = TargetPort.Clone();
			return response;
		}

		/// <summary>
		/// This message can elicit multiple types of responses.  This method returns an instance of 
		/// the DeleteTelbezoClassificationResponse message and initializes the identification fields.
		/// </summary>
		/// <returns>A new instance of the message with initializes identification fields.</returns>
		public DeleteTelbezoClassificationResponse ToDeleteResponse()
		{
			DeleteTelbezoClassificationResponse response = new DeleteTelbezoClassificationResponse();
			response.TargetPort = TargetPort.Clone();
			return response;
		}
	}

	#endregion
}
