/*
 * Request for message 321, the ONU multicast switching mode, addressed by the ONU's MAC address.
 * TrySend passes this request and a new empty response to OltCommunication.Send and wraps the
 * outcome in SendResult. On success, SendResult requires the reply's TargetOnu to equal the
 * request's, otherwise it throws IDFieldMismatchException. Send runs TrySend, then calls
 * ThrowErrorExceptions. Clone and ToGetResponse clone the MAC address and copy the mode.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.IO;
	using System;
	using Utilities;
	using OltCommunicationLib;

	/// <summary>
	/// Set request for a TELBEZO ONU's multicast switching mode. It inherits the Get response layout:
	/// the target ONU MAC address and the mode.
	/// </summary>
	public class SetTelbezoOnuMulticastSwitchingRequest : GetTelbezoOnuMulticastSwitchingResponseBase, IMessageRequest, IEquatable<SetTelbezoOnuMulticastSwitchingRequest>
	{

		public SetTelbezoOnuMulticastSwitchingRequest()
		{
		}

		/// <summary>
		/// Sets both fields. The MAC is stored as given, not cloned.
		/// </summary>
		public SetTelbezoOnuMulticastSwitchingRequest(MacAddress targetOnu, TelbezoOnuMulticastSwitchingMode mode)
			: this()
		{
			this.TargetOnu = targetOnu;
			this.Mode = mode;
		}

		/// <summary>
		/// Must stay 321 so requests and replies for this message pair up.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 321;
			}
		}

		#region TrySend Methods

		/// <summary>
		/// Typed view of the send outcome that also checks the ID field.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Runs only when IsSuccess is true. For example, a request for ONU X answered for
				// ONU Y throws with both MACs. This happens during construction, so TrySend throws
				// as well.
				if (IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
				}
			}

			public new SetTelbezoOnuMulticastSwitchingRequest Request
			{
				get
				{
					return (SetTelbezoOnuMulticastSwitchingRequest)base.Request;
				}
			}

			public new SetTelbezoOnuMulticastSwitchingResponse Response
			{
				get
				{
					return (SetTelbezoOnuMulticastSwitchingResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// The new response object gives SendResult a reply of the matching type to cast and
		/// compare.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetTelbezoOnuMulticastSwitchingResponse()));
		}

		/// <summary>
		/// Raises errors in the result. A TargetOnu mismatch has already thrown inside TrySend.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// TimeSpan timeout overload. Its results and checks are the same as above.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetTelbezoOnuMulticastSwitchingResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Millisecond timeout overload.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetTelbezoOnuMulticastSwitchingResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion // TrySend Methods

		#region IEquatable optional methods

		/// <summary>
		/// The cast to object compares against null by reference. The base class compares TargetOnu
		/// and Mode.
		/// </summary>
		public bool Equals(SetTelbezoOnuMulticastSwitchingRequest other)
		{
			if ((object)other == null) return false;
			return base.Equals(other);
		}

		#endregion

		#region Serialization Methods

		/// <summary>
		/// No fields of its own, so it packs and unpacks exactly as the Get response base.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion // Serialization Methods

		#region ICloneable Optional Methods

		/// <summary>
		/// TargetOnu is cloned, so the copy does not share the MAC object. Mode is assigned as is.
		/// </summary>
		public new SetTelbezoOnuMulticastSwitchingRequest Clone()
		{
			var newMe = new SetTelbezoOnuMulticastSwitchingRequest();
			newMe.TargetOnu = this.TargetOnu.Clone();
			newMe.Mode = this.Mode;
			return newMe;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Optional Methods

		#region Message Conversion Methods

		/// <summary>
		/// Copies the same two values into a Get response, cloning the MAC.
		/// </summary>
		public GetTelbezoOnuMulticastSwitchingResponse ToGetResponse()
		{
			var newMe = new GetTelbezoOnuMulticastSwitchingResponse();
			newMe.TargetOnu = this.TargetOnu.Clone();
			newMe.Mode = this.Mode;
			return newMe;
		}
		#endregion

	}
}
