/*
 * Request half of message 357, which writes the VLAN stuffing option for one port. It holds Port,
 * StuffTags and Reserved, packs them in that order, and sends itself over an OltCommunication
 * paired with a fresh SetVlanStuffingOptionResponse. The nested SendResult types the result and,
 * on success, checks that the reply names the same port. ToGetResponse recasts the values being
 * written as a message-356 read result.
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
    public sealed class SetVlanStuffingOptionRequest: PackableBase, IMessageRequest, IEquatable<SetVlanStuffingOptionRequest>
    {
	#region SetVlanStuffingOptionRequest

	private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
	private bool stuffTags;
	private ushort reserved;

        public SetVlanStuffingOptionRequest()
        {
	    port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
	    stuffTags = false;
	    reserved = 0;
        }

        /// <summary>
        /// Chains to the default constructor first so port is never null; the Port setter then
        /// rejects a null argument with ArgumentNullException.
        /// </summary>
        public SetVlanStuffingOptionRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port, bool stuffTags, ushort reserved): this()
        {
            Port = port;
            StuffTags = stuffTags;
            Reserved = reserved;
        }

	public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
	{
		get { return port; }
		set
		{
			if (value == null) throw new ArgumentNullException();
			port=value;
		}
	}

	public bool StuffTags
	{
		get { return stuffTags; }
		set { stuffTags=value; }
	}

	/// <summary>
	/// Accepts any ushort; the constructor defaults it to 0, the value the field descriptor
	/// documents.
	/// </summary>
	public ushort Reserved
	{
		get { return reserved; }
		set { reserved=value; }
	}

	ushort IMessagePart.MessageID
	{
		get { return 357; }
	}

	public SendResult Send(OltCommunication olt)
	{
		return new SendResult(olt.Send(this, new SetVlanStuffingOptionResponse()));
	}

	public SendResult Send(OltCommunication olt, TimeSpan timeout)
	{
		return new SendResult(olt.Send(this, new SetVlanStuffingOptionResponse(), timeout));
	}

	public SendResult Send(OltCommunication olt, int timeoutMs)
	{
		return new SendResult(olt.Send(this, new SetVlanStuffingOptionResponse(), timeoutMs));
	}

	/// <summary>
	/// Compares all three fields, so two requests for the same port with different StuffTags are
	/// not equal.
	/// </summary>
	public bool Equals(SetVlanStuffingOptionRequest other)
	{
		if (other == null) return false;
		if (!Port.Equals(other.Port)) return false;
		if (!StuffTags.Equals(other.StuffTags)) return false;
		if (!Reserved.Equals(other.Reserved)) return false;
		return true;
	}

	public override void Pack(BinaryWriter writer)
	{
		Port.Pack(writer);
		writer.Write(StuffTags);
		writer.Write(Reserved);
	}

	public override void Unpack(BinaryReader reader)
	{
		Port.Unpack(reader);
		StuffTags = reader.ReadBoolean();
		Reserved = reader.ReadUInt16();
	}

	/// <summary>
	/// Port's length plus 3 bytes, matching Pack: 1 for the bool and 2 for the ushort.
	/// </summary>
	public int GetByteLength()
	{
		int result = 0;
		result += Port.GetByteLength();
		result += 1; // StuffTags
		result += 2; // Reserved
		return result;
	}

	public SetVlanStuffingOptionRequest Clone()
	{
		SetVlanStuffingOptionRequest result = new SetVlanStuffingOptionRequest();
		result.Port = Port.Clone();
		result.StuffTags = StuffTags;
		result.Reserved = Reserved;
		return result;
	}

	object ICloneable.Clone()
	{
		return Clone();
	}

	/// <summary>
	/// Mirrors GetVlanStuffingOptionResponse.ToSetRequest: the same three fields copied the other
	/// way, with Port passed through Clone.
	/// </summary>
	public GetVlanStuffingOptionResponse ToGetResponse()
	{
		GetVlanStuffingOptionResponse result = new GetVlanStuffingOptionResponse();
		result.Port = Port.Clone();
		result.StuffTags = StuffTags;
		result.Reserved = Reserved;
		return result;
	}

	#endregion
	#region SendResult

	public sealed class SendResult: SendMessageResponse
	{
		internal SendResult(SendMessageResponse result): base(result)
		{
			// The ID field is checked only on success. A changed Port in the reply throws
			// IDFieldMismatchException out of Send, naming both port values.
			if (IsSuccess)
				if (!Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
		}

		/// <summary>
		/// Gives a typed view of base.Request through a cast; Response below does the same for the
		/// reply.
		/// </summary>
		public new SetVlanStuffingOptionRequest Request
		{
			get { return (SetVlanStuffingOptionRequest)base.Request; }
		}

		public new SetVlanStuffingOptionResponse Response
		{
			get { return (SetVlanStuffingOptionResponse)base.Response; }
		}
	}

	#endregion
}
}
