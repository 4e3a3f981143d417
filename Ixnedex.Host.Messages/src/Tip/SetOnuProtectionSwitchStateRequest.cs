using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set ONU Protection Switch State
	/// </summary>
	public class  SetOnuProtectionSwitchStateRequest : GetOnuProtectionSwitchStateResponseBase, IMessageRequest, IEquatable<SetOnuProtectionSwitchStateRequest>
	{
		/// <summary>
		/// Initializes a new instance of SetOnuProtectionSwitchStateRequest.
		/// </summary>
		public SetOnuProtectionSwitchStateRequest()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of SetOnuProtectionSwitchStateRequest with initial values.
		/// </summary>
		public SetOnuProtectionSwitchStateRequest(PortLabel eponPort, OnuPSStateFlags onuPSStateFlags)
			: this()
		{
			EponPort				= eponPort;
			OnuPSStateFlags			= onuPSStateFlags;
		}

		/// <summary>
		/// Gets the Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 638; } }

		/// <summary>
		/// Attempts to send a Set ONU Protection Switch State.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// The expected response object is created fresh here so the OLT layer can unpack the
			// reply into it; SendResult then checks its ID field.
			return new SendResult(olt.Send(this, new SetOnuProtectionSwitchStateResponse()));
		}

		/// <summary>
		/// Sends a Set ONU Protection Switch State.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			// Send differs from TrySend only in raising the errors recorded in the result instead
			// of leaving them for the caller to inspect.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to send a Set ONU Protection Switch State with a given timeout.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuProtectionSwitchStateResponse(), timeout));
		}

		/// <summary>
		/// Sends a Set ONU Protection Switch State with a given timeout.
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to send a Set ONU Protection Switch State with a given timeout in milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuProtectionSwitchStateResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends a Set ONU Protection Switch State with a given timeout in milliseconds.
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send Result container for Set ONU Protection Switch State.
		/// </summary>
		public class  SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The reply must name the same EPON port as the request; a successful reply for
				// another port is treated as a mismatch and throws rather than being returned.
				// Failed sends skip the check.
				if (IsSuccess && !Request.EponPort.Equals(Response.EponPort))
					throw new IDFieldMismatchException(string.Format(
						 "ID field mismatch! EponPort value was {0}, is now {1}",
						 Request.EponPort,
						 Response.EponPort));
			}
			
			/// <summary>
			/// Gets the Set ONU Protection Switch State Request.
			/// </summary>
			public new SetOnuProtectionSwitchStateRequest Request { get { return (SetOnuProtectionSwitchStateRequest) base.Request; } }

			/// <summary>
			/// Gets the Set ONU Protection Switch State Response.
			/// </summary>
			public new SetOnuProtectionSwitchStateResponse Response { get { return (SetOnuProtectionSwitchStateResponse) base.Response; } }
		}

		/// <summary>
		/// Checks if this instance is equal to another instance of Set ONU Protection Switch State through value comparison.
		/// </summary>
		public bool Equals(SetOnuProtectionSwitchStateRequest other)
		{
			if (other == null)
				return false;

			// All fields live in the base type, which is shared with the Get response, so
			// equality, packing and length come entirely from there.
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the Set ONU Protection Switch State into a binary stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the Set ONU Protection Switch State from a binary stream.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the Set ONU Protection Switch State.
		/// </summary>
		public override int GetByteLength()
		{
			// No fields are added here, so the length is exactly the base length, the same as a
			// Get response carrying the same values.
			int length = 0;
			length += base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Creates a cloned copy of Set ONU Protection Switch State.
		/// </summary>
		public SetOnuProtectionSwitchStateRequest Clone()
		{
			var clone = new SetOnuProtectionSwitchStateRequest();
			// EponPort is cloned so the copy shares no port object with this message;
			// OnuPSStateFlags is copied by value.
			clone.EponPort = EponPort.Clone();
			clone.OnuPSStateFlags = OnuPSStateFlags;
			return clone;
		}
		
		/// <summary>
		/// Gets a copy of this object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Convert this request message into a Get ONU Protection Switch State Response message
		/// </summary>
		public GetOnuProtectionSwitchStateResponse ToGetResponse()
		{
			// A successful Set implies the unit now holds these values, so the request can be
			// recast as the matching Get response without another round trip.
			var newMessage = new GetOnuProtectionSwitchStateResponse();
			newMessage.EponPort = EponPort.Clone();
			newMessage.OnuPSStateFlags = OnuPSStateFlags;
			return newMessage;
		}
		
	}
}
