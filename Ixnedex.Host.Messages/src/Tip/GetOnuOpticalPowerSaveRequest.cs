/*
 * Models the request for message 0x027a, which names the ONU whose power-save settings are wanted.
 * Its fields, packing, length and equality come from GetOnuOpticalPowerSaveRequestBase, and each
 * override here defers to it. Send and TrySend hand the request and a fresh response to the OLT
 * connection, and SendResult checks that the reply names the same Onu. ToSetResponse lets the
 * descriptor turn this request into a set response.
 */
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request the power saving list of the ONU.
	/// </summary>
	public partial class GetOnuOpticalPowerSaveRequest : GetOnuOpticalPowerSaveRequestBase, IMessageRequest
	{
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// This check runs while the result is being built, so TrySend also throws
				// IDFieldMismatchException when a successful reply names a different Onu.
				if (IsSuccess && !Request.Onu.Equals(Response.Onu))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",
						Request.Onu, Response.Onu));
			}

			public new GetOnuOpticalPowerSaveRequest Request { get { return (GetOnuOpticalPowerSaveRequest) base.Request; } }
			public new GetOnuOpticalPowerSaveResponse Response { get { return (GetOnuOpticalPowerSaveResponse) base.Response; } }
		}
	}

	//Wrapper
	public partial class GetOnuOpticalPowerSaveRequest
	{
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(
				this,
				new GetOnuOpticalPowerSaveResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult ret = TrySend(olt);

			// Send only adds the ThrowErrorExceptions call on top of TrySend, and the timeout
			// overloads below follow the same pairing.
			ret. ThrowErrorExceptions();

			return ret;
		}

		public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
			// The TimeSpan and millisecond overloads differ only in the timeout they pass to
			// olt.Send.
			return new SendResult(olt.Send(
				this,
				new GetOnuOpticalPowerSaveResponse(),
				timeout));
		}

		public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(
				this,
				new GetOnuOpticalPowerSaveResponse(),
				timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}
	}

	//IEquatable
	public partial class GetOnuOpticalPowerSaveRequest : System.IEquatable<GetOnuOpticalPowerSaveRequest>
	{
		public bool Equals(GetOnuOpticalPowerSaveRequest other)
		{
			if (other == null) return false;

			// Null is handled here, and the field comparison is left to the base class.
			return base.Equals(other);
		}
	}

	//IPackable
	public partial class GetOnuOpticalPowerSaveRequest
	{
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
	}

	//IHasByteLength
	public partial class GetOnuOpticalPowerSaveRequest
	{
		public override int GetByteLength()
		{
			int ret = 0;
			ret += base.GetByteLength();
			return ret;
		}
	}

	//ICloneable
	public partial class GetOnuOpticalPowerSaveRequest : System.ICloneable
	{
		public new GetOnuOpticalPowerSaveRequest Clone()
		{
			var t = new GetOnuOpticalPowerSaveRequest();
			// Only Onu is copied, and it is cloned, so the copy has its own address.
			t.Onu = Onu.Clone();
			return t;
		}

		object System.ICloneable.Clone() { return Clone(); }
	}

	//Constructor
	public partial class GetOnuOpticalPowerSaveRequest
	{
		public GetOnuOpticalPowerSaveRequest() 
        {
		}

		public GetOnuOpticalPowerSaveRequest(MacAddress onu)
			: this()
		{
		
			Onu = onu;
		}
	}

	//ResponseGeneration
	public partial class GetOnuOpticalPowerSaveRequest
	{
		public SetOnuOpticalPowerSaveResponse ToSetResponse()
		{
			var t = new SetOnuOpticalPowerSaveResponse();
			// The set response gets its own clone of Onu. Its other fields keep whatever the
			// SetOnuOpticalPowerSaveResponse constructor gives them.
			t.Onu = Onu.Clone();
			return t;
		}
	}

	//MessagePart
	public partial class GetOnuOpticalPowerSaveRequest : IMessagePart
	{
		/// <summary>
		/// Explicit implementation, visible only through IMessagePart; the ID matches the
		/// descriptor's 0x027a.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x027a; } }
	}

}
