using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for message 391 that writes the gate mode, final reply delay and grant list for one
	/// port. It uses the same layout as the get response.
	/// </summary>
	public sealed class SetOltMpcpRegistrationGateModeRequest : PackableBase, IMessageRequest, IEquatable<SetOltMpcpRegistrationGateModeRequest>, ICloneable
	{
		private PortLabel port;
		private MpcpRegGateMode gateMode;
		private UInt32 lastDelayUs;
		private BoundedList<MpcpGateInfo> gates;	// sequence elements
		public SetOltMpcpRegistrationGateModeRequest()
		{
			port = new PortLabel();
			gateMode = MpcpRegGateMode.Ixnedex;
			lastDelayUs = new UInt32();
			gates = new BoundedList<MpcpGateInfo>();
		}
		public SetOltMpcpRegistrationGateModeRequest(PortLabel port, MpcpRegGateMode gateMode, UInt32 lastDelayUs, IEnumerable<MpcpGateInfo> gates) : this()
		{
			Port = port;
			GateMode = gateMode;
			LastDelayUs = lastDelayUs;
			// Entries are added to the list made by this(), so the default list bounds stay in
			// force. Passing null gates here is not guarded.
			Gates.AddRange(gates);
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
			// Truncated to 16 bits without a check. More than 65535 grants would pack a wrong
			// count.
			get { return unchecked((UInt16)Gates.Count); }
		}

		public BoundedList<MpcpGateInfo> Gates
		{
			get { return gates; }
			set 
			{
				if(value == null) { throw new ArgumentNullException(); }
				// A replacement list must keep the current minimum and maximum entry bounds.
				if(value.MinimumEntries != gates.MinimumEntries || value.MaximumEntries != gates.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				gates = value; 
			} 
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 391; }
		}

		#region SendEasy()
		/// <summary>
		/// Sends this request and blocks until either the response is received or the StandardTimeout expires.
		/// </summary>
		/// <param name="olt">The olt to send through.</param>
		/// <returns>The result of the send.</returns>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltMpcpRegistrationGateModeResponse()));
		}

		/// <summary>
		/// Sends this request and blocks until either the response is received or the specified TimeSpan expires.
		/// </summary>
		/// <param name="olt">The olt to send through.</param>
		/// <param name="timeout">The maximum amount of time to wait for a response.</param>
		/// <returns>The result of the send.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltMpcpRegistrationGateModeResponse(), timeout));
		}

		/// <summary>
		/// Sends this request and blocks until either the response is received or the specified number of milliseconds expires.
		/// </summary>
		/// <param name="olt">The olt to send through.</param>
		/// <param name="timeoutMs">The maximum number of milliseconds to wait for a response.</param>
		/// <returns>The result of the send.</returns>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltMpcpRegistrationGateModeResponse(), timeoutMs));
		}

		/// <summary>
		/// Results of sending an SetOltMpcpRegistrationGateModeRequest Request.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The reply must name the same port that was requested. A successful send for a
				// different port throws instead of being reported as success.
				if(IsSuccess && !(Request.Port.Equals(Response.Port)))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}

			new public SetOltMpcpRegistrationGateModeRequest Request { get { return (SetOltMpcpRegistrationGateModeRequest)base.Request; } }
			new public SetOltMpcpRegistrationGateModeResponse Response { get { return (SetOltMpcpRegistrationGateModeResponse)base.Response; } }
		}
		#endregion



		public bool Equals(SetOltMpcpRegistrationGateModeRequest other)
		{
			if(other == null) { return false; }
			if(!Port.Equals(other.Port)) { return false; }
			if(!GateMode.Equals(other.GateMode)) { return false; }
			if(!LastDelayUs.Equals(other.LastDelayUs)) { return false; }
			if(!Gates.EntriesEqual(other.Gates)) { return false; }
			return true;
		}

		/// <summary>
		/// Wire order must match the get response: port, one-byte mode, four-byte delay, two-byte
		/// count, then the grants.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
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
			UInt16 __gatesCount = reader.ReadUInt16();
			// The list is cleared so unpacking into a reused instance does not keep stale grants.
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
			// These are the fixed widths of mode (1), delay (4) and count (2).
			length += 1;
			length += 4;
			length += 2;
			for(int i = 0; i < Gates.Count; ++i)
			{
				length += Gates[i].GetByteLength();
			}
			return length;
		}

		public SetOltMpcpRegistrationGateModeRequest Clone()
		{
			SetOltMpcpRegistrationGateModeRequest ret = new SetOltMpcpRegistrationGateModeRequest();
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
		/// Builds the get response that would report exactly these settings.
		/// </summary>
		public GetOltMpcpRegistrationGateModeResponse ToGetResponse()
		{
			GetOltMpcpRegistrationGateModeResponse ret = new GetOltMpcpRegistrationGateModeResponse();
			ret.Port = Port.Clone();
			ret.GateMode = GateMode;
			ret.LastDelayUs = LastDelayUs;
			ret.Gates = Gates.Clone();
			return ret;
		}
	}
}
