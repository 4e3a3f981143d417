/*
 * Represents a reply message that carries a port label, a gate mode, a delay value and a
 * variable-length list of gate entries, and converts it to and from a binary stream. Pack, Unpack
 * and GetByteLength follow one field order: port, gate mode as one byte, delay as four bytes, a
 * 16-bit gate count, then each gate entry. Clone and ToSetRequest build new objects from the Clone
 * results of the port and the list.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOltMpcpRegistrationGateModeResponse : PackableBase, IMessageResponse, IEquatable<GetOltMpcpRegistrationGateModeResponse>, ICloneable
	{
		private PortLabel port;
		private MpcpRegGateMode gateMode;
		private UInt32 lastDelayUs;
		/// <summary>
		/// The setter accepts a replacement only if its MinimumEntries and MaximumEntries equal
		/// those of the list created in the constructor, so the bounds stay fixed for the life of
		/// the object.
		/// </summary>
		private BoundedList<MpcpGateInfo> gates;	// sequence elements
		public GetOltMpcpRegistrationGateModeResponse()
		{
			port = new PortLabel();
			gateMode = MpcpRegGateMode.Ixnedex;
			lastDelayUs = new UInt32();
			gates = new BoundedList<MpcpGateInfo>();
		}

		public PortLabel Port
		{
			get { return port; }
			set
			{
				if(value == null) { throw new ArgumentNullException(); }
				port = value;
			}
		}

		public MpcpRegGateMode GateMode
		{
			get { return gateMode; }
			set
			{
				gateMode = value;
			}
		}

		public UInt32 LastDelayUs
		{
			get { return lastDelayUs; }
			set
			{
				lastDelayUs = value;
			}
		}

		public UInt16 GatesCount
		{
			// The cast is unchecked, so a list with more than 65535 entries wraps around: 65536
			// entries is reported, and packed, as 0.
			get { return unchecked((UInt16)Gates.Count); }
		}

		public BoundedList<MpcpGateInfo> Gates
		{
			get { return gates; }
			set 
			{
				if(value == null) { throw new ArgumentNullException(); }
				if(value.MinimumEntries != gates.MinimumEntries || value.MaximumEntries != gates.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				gates = value; 
			} 
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 390; }
		}

		public bool Equals(GetOltMpcpRegistrationGateModeResponse other)
		{
			if(other == null) { return false; }
			if(!Port.Equals(other.Port)) { return false; }
			if(!GateMode.Equals(other.GateMode)) { return false; }
			if(!LastDelayUs.Equals(other.LastDelayUs)) { return false; }
			if(!Gates.EntriesEqual(other.Gates)) { return false; }
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			// The enum goes on the wire as a single byte, and Unpack casts whatever byte it reads
			// straight back to the enum type.
			writer.Write((byte)GateMode);
			writer.Write(LastDelayUs);
			writer.Write(GatesCount);
			for(int i = 0; i < Gates.Count; ++i)
			{
				Gates[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
			GateMode = (MpcpRegGateMode)reader.ReadByte();
			LastDelayUs = reader.ReadUInt32();
			// Gates.Clear runs first so that entries from an earlier Unpack do not stay in the
			// list. The loop then adds entries until the list holds the count that was read, so a
			// count of 0 leaves the list empty.
			UInt16 __gatesCount = reader.ReadUInt16();
			Gates.Clear();
			while(Gates.Count < __gatesCount)
			{
				MpcpGateInfo newGates = new MpcpGateInfo();
				newGates.Unpack(reader);
				Gates.Add(newGates);
			}
		}

		public int GetByteLength()
		{
			int length = 0;
			length += Port.GetByteLength();
			// The fixed sizes are 1 byte for the gate mode, 4 for the delay and 2 for the count,
			// matching Pack. For example, a port of P bytes and three gates of G bytes each gives
			// P + 7 + 3G.
			length += 1;
			length += 4;
			length += 2;
			for(int i = 0; i < Gates.Count; ++i)
			{
				length += Gates[i].GetByteLength();
			}
			return length;
		}

		public GetOltMpcpRegistrationGateModeResponse Clone()
		{
			GetOltMpcpRegistrationGateModeResponse ret = new GetOltMpcpRegistrationGateModeResponse();
			ret.Port = Port.Clone();
			ret.GateMode = GateMode;
			ret.LastDelayUs = LastDelayUs;
			ret.Gates = Gates.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// All four fields carry over, and the request's Pack writes the same layout, so both
		/// objects produce the same bytes.
		/// </summary>
		public SetOltMpcpRegistrationGateModeRequest ToSetRequest()
		{
			SetOltMpcpRegistrationGateModeRequest ret = new SetOltMpcpRegistrationGateModeRequest();
			ret.Port = Port.Clone();
			ret.GateMode = GateMode;
			ret.LastDelayUs = LastDelayUs;
			ret.Gates = Gates.Clone();
			return ret;
		}
	}
}
