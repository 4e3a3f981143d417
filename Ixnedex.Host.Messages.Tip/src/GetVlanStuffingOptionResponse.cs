/*
 * Reply half of message 356, carrying a port, its VLAN stuffing flag and a Reserved word. Pack and
 * Unpack convert it to and from binary form. ToSetRequest turns it into set message 357 with the
 * same values.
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
    public sealed class GetVlanStuffingOptionResponse: PackableBase, IMessageResponse, IEquatable<GetVlanStuffingOptionResponse>
    {
	#region GetVlanStuffingOptionResponse

	private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
	private bool stuffTags;
	private ushort reserved;

        public GetVlanStuffingOptionResponse()
        {
	    port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
	    stuffTags = false;
	    reserved = 0;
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

	public ushort Reserved
	{
		get { return reserved; }
		set { reserved=value; }
	}

	ushort IMessagePart.MessageID
	{
		get { return 356; }
	}

	public bool Equals(GetVlanStuffingOptionResponse other)
	{
		if (other == null) return false;
		if (!Port.Equals(other.Port)) return false;
		if (!StuffTags.Equals(other.StuffTags)) return false;
		if (!Reserved.Equals(other.Reserved)) return false;
		return true;
	}

	/// <summary>
	/// The wire layout is Port, then one byte for StuffTags, then a two-byte little-endian
	/// Reserved, as BinaryWriter writes bool and ushort. Unpack must read in this same order.
	/// </summary>
	public override void Pack(BinaryWriter writer)
	{
		Port.Pack(writer);
		writer.Write(StuffTags);
		writer.Write(Reserved);
	}

	public override void Unpack(BinaryReader reader)
	{
		Port.Unpack(reader);
		// BinaryReader.ReadBoolean treats any non-zero byte as true.
		StuffTags = reader.ReadBoolean();
		Reserved = reader.ReadUInt16();
	}

	/// <summary>
	/// For example, if Port packs to 4 bytes, the total is 4 + 1 + 2 = 7.
	/// </summary>
	public int GetByteLength()
	{
		int result = 0;
		result += Port.GetByteLength();
		result += 1; // StuffTags
		result += 2; // Reserved
		return result;
	}

	public GetVlanStuffingOptionResponse Clone()
	{
		GetVlanStuffingOptionResponse result = new GetVlanStuffingOptionResponse();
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
	/// Port goes through Clone, while StuffTags and Reserved, being value types, are copied
	/// directly.
	/// </summary>
	public SetVlanStuffingOptionRequest ToSetRequest()
	{
		SetVlanStuffingOptionRequest result = new SetVlanStuffingOptionRequest();
		result.Port = Port.Clone();
		result.StuffTags = StuffTags;
		result.Reserved = Reserved;
		return result;
	}

	#endregion
}
}
