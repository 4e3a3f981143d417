/*
 * Request for message 0x0132 that names one ONU port label and sends itself over an OLT
 * connection, expecting a GetTelbezoPortMulticastStrippingResponse in reply. TargetPort acts as
 * the ID field: the request base class packs it, and SendResult rejects a successful reply whose
 * TargetPort differs. The TrySend overloads return errors inside the result. The Send overloads
 * call TrySend and then throw those errors.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 0x0132; the reply is decoded as a GetTelbezoPortMulticastStrippingResponse.
	/// </summary>
	public class GetTelbezoPortMulticastStrippingRequest : GetTelbezoPortMulticastStrippingRequestBase, IMessageRequest, IEquatable<GetTelbezoPortMulticastStrippingRequest>
	{
		public GetTelbezoPortMulticastStrippingRequest()
		{
		}

		/// <summary>
		/// Assigns through the TargetPort setter after the default constructor has installed a
		/// label, so a null argument throws ArgumentNullException.
		/// </summary>
		public GetTelbezoPortMulticastStrippingRequest(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort) : this()
		{
			this.TargetPort = targetPort;
		}

		# region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0132;
			}
		}
		# endregion

		/// <summary>
		/// Each call creates a new empty response for the connection to fill, so two results never
		/// share one response object.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoPortMulticastStrippingResponse()));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoPortMulticastStrippingResponse(), timeout));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoPortMulticastStrippingResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}


		#region IEquatable<GetTelbezoPortMulticastStrippingRequest> Members

		public bool Equals(GetTelbezoPortMulticastStrippingRequest other)
		{
			if (other == null)
				return false;
			if (!base.Equals(other))
				return false;
			return true;
		}

		#endregion

		#region PackableBase overrides

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			var byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion

		public GetTelbezoPortMulticastStrippingRequest Clone()
		{
			var clone = new GetTelbezoPortMulticastStrippingRequest();
			// Clone returns object, hence the cast back to the label base type. The copy gets its
			// own label, so later edits to it do not reach this request.
			clone.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase) this.TargetPort.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Prepares the matching Set response, carrying a cloned copy of the port label.
		/// </summary>
		public SetTelbezoPortMulticastStrippingResponse ToSetResponse()
		{
			var result = new SetTelbezoPortMulticastStrippingResponse();
			result.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase) this.TargetPort.Clone();
			return result;
		}
		# region SendResult

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Compares the labels with Equals, not by reference. A mismatch throws
				// IDFieldMismatchException before the result reaches the caller.
				if (this.IsSuccess)
					if (!this.Request.TargetPort.Equals(this.Response.TargetPort))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
			}

			public new GetTelbezoPortMulticastStrippingRequest Request
			{
				get
				{
					return (GetTelbezoPortMulticastStrippingRequest) base.Request;
				}
			}
			public new GetTelbezoPortMulticastStrippingResponse Response
			{
				get
				{
					return (GetTelbezoPortMulticastStrippingResponse) base.Response;
				}
			}
		}
		# endregion
	}
}
