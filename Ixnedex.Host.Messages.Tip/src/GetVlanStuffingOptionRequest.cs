/*
 * Request half of message 356, asking for the VLAN stuffing option of one port. It holds only a
 * Port, packs it to a binary stream, and sends itself over an OltCommunication, pairing each send
 * with a fresh GetVlanStuffingOptionResponse for the reply. The nested SendResult casts the
 * generic result to these two types and, on success, checks that the reply names the same port.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Communication;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetVlanStuffingOptionRequest: PackableBase, IMessageRequest, IEquatable<GetVlanStuffingOptionRequest>
    {
	#region GetVlanStuffingOptionRequest

	private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;

        public GetVlanStuffingOptionRequest()
        {
	    port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
        }

        public GetVlanStuffingOptionRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port): this()
        {
            Port = port;
        }

	/// <summary>
	/// Never null: the constructor creates a default PortLabel and the setter throws on null, so
	/// Pack, Equals and Clone dereference it without checks.
	/// </summary>
	public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
	{
		get { return port; }
		set
		{
			if (value == null) throw new ArgumentNullException();
			port=value;
		}
	}

	ushort IMessagePart.MessageID
	{
		get { return 356; }
	}

	/// <summary>
	/// Each overload hands olt a new empty response object for the reply; they differ only in how
	/// the timeout is given.
	/// </summary>
	public SendResult Send(OltCommunication olt)
	{
		return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse()));
	}

	public SendResult Send(OltCommunication olt, TimeSpan timeout)
	{
		return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse(), timeout));
	}

	public SendResult Send(OltCommunication olt, int timeoutMs)
	{
		return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse(), timeoutMs));
	}

	public bool Equals(GetVlanStuffingOptionRequest other)
	{
		if (other == null) return false;
		if (!Port.Equals(other.Port)) return false;
		return true;
	}

	public override void Pack(BinaryWriter writer)
	{
		Port.Pack(writer);
	}

	public override void Unpack(BinaryReader reader)
	{
		Port.Unpack(reader);
	}

	/// <summary>
	/// Equals the packed size, since Pack writes Port and nothing else.
	/// </summary>
	public int GetByteLength()
	{
		int result = 0;
		result += Port.GetByteLength();
		return result;
	}

	public GetVlanStuffingOptionRequest Clone()
	{
		GetVlanStuffingOptionRequest result = new GetVlanStuffingOptionRequest();
		result.Port = Port.Clone();
		return result;
	}

	object ICloneable.Clone()
	{
		return Clone();
	}

	/// <summary>
	/// Builds the Set reply for the same port, used by the descriptor's request converter; only
	/// Port is assigned, through Port.Clone().
	/// </summary>
	public SetVlanStuffingOptionResponse ToSetResponse()
	{
		SetVlanStuffingOptionResponse result = new SetVlanStuffingOptionResponse();
		result.Port = Port.Clone();
		return result;
	}

	#endregion
	#region SendResult

	public sealed class SendResult: SendMessageResponse
	{
		internal SendResult(SendMessageResponse result): base(result)
		{
			// The check runs only when IsSuccess is true. A reply whose Port differs from the
			// request's throws IDFieldMismatchException out of this constructor, and so out of
			// Send.
			if (IsSuccess)
				if (!Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
		}

		public new GetVlanStuffingOptionRequest Request
		{
			get { return (GetVlanStuffingOptionRequest)base.Request; }
		}

		public new GetVlanStuffingOptionResponse Response
		{
			get { return (GetVlanStuffingOptionResponse)base.Response; }
		}
	}

	#endregion
}
}
