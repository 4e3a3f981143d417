/*
 * Models the gate mode settings for one Port (a mode byte, a last delay in microseconds and a
 * bounded list of gate entries), with change notification and a binary wire form.
 * SetOltMpcpRegistrationGateModeRequest reuses this shape as message 391, sends it over an
 * OltCommunication and wraps the reply in SendResult, which checks that the reply echoes the
 * request's Port. The request can also be cloned or turned into a get response carrying the same
 * values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
	public class GetOltMpcpRegistrationGateModeResponseBase : PackableNotifyBase, IEquatable<GetOltMpcpRegistrationGateModeResponseBase> {
		private PortLabel port = new PortLabel();

		private Structures.MpcpRegGateMode gateMode = Structures.MpcpRegGateMode.Ixnedex;

		private uint lastDelayUs = 0;

		/// <summary>
		/// The bounds of this initial list become the fixed bounds that the Gates setter requires
		/// of any replacement list.
		/// </summary>
		private BoundedList<Structures.MpcpGateInfo> gates = new BoundedList<Structures.MpcpGateInfo>();

		public GetOltMpcpRegistrationGateModeResponseBase() : base() {}

		public GetOltMpcpRegistrationGateModeResponseBase(PortLabel port, Structures.MpcpRegGateMode gateMode, uint lastDelayUs, IEnumerable<Structures.MpcpGateInfo> gates) : this() {
			this.Port = port;
			this.GateMode = gateMode;
			this.LastDelayUs = lastDelayUs;
			this.Gates.AddRange(gates);
		}

		public GetOltMpcpRegistrationGateModeResponseBase(PortLabel port, Structures.MpcpRegGateMode gateMode, uint lastDelayUs, params Structures.MpcpGateInfo[] gates) : this() {
			this.Port = port;
			this.GateMode = gateMode;
			this.LastDelayUs = lastDelayUs;
			this.Gates.AddRange(gates);
		}

		public PortLabel Port {
			get { return this.port; }
			set {
				if (value == this.Port) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public Structures.MpcpRegGateMode GateMode {
			get { return this.gateMode; }
			set {
				if (value == this.GateMode) {
					return;
				}
				this.gateMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GateMode"));
			}
		}

		public uint LastDelayUs {
			get { return this.lastDelayUs; }
			set {
				if (value == this.LastDelayUs) {
					return;
				}
				this.lastDelayUs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastDelayUs"));
			}
		}

		/// <summary>
		/// Derived from Gates.Count and cast to UInt16 for the 2-byte count written on the wire; it
		/// has no setter.
		/// </summary>
		public UInt16 GatesCount {
			get { return (UInt16) this.Gates.Count; }
		}

		public BoundedList<Structures.MpcpGateInfo> Gates {
			get { return this.gates; }
			set {
				if (value == this.Gates) {
					return;
				}

				if (value == null) {
					throw new ArgumentNullException();
				}

				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, so the bounds never change after construction.
				if (value.MinimumEntries != this.gates.MinimumEntries ||
						value.MaximumEntries != this.gates.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.gates = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Gates"));
			}
		}

		public bool Equals(GetOltMpcpRegistrationGateModeResponseBase other) {
			if (other == null) {
				return false;
			}

			// Gates are compared entry by entry with EntriesEqual, while Port uses its own Equals.
			return Port.Equals(other.Port) &&
				GateMode.Equals(other.GateMode) &&
				LastDelayUs.Equals(other.LastDelayUs) &&
				Gates.EntriesEqual(other.Gates);
		}

		/// <summary>
		/// Wire order is Port (8 bytes), GateMode as one byte, LastDelayUs as 4 bytes, the gate
		/// count as 2 bytes, then each gate packed in list order; Unpack reads the fields in the
		/// same order.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			writer.Write((byte)GateMode);
			writer.Write(LastDelayUs);
			writer.Write(GatesCount);
			for (int i = 0; i < Gates.Count; i++) {
				Gates[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader) {
			try {
				Port.Unpack(reader);
			} catch (Exception) {
				throw new MessageUnpackException("Port");
			}
			try {
				GateMode = (Structures.MpcpRegGateMode)reader.ReadByte();
			} catch (Exception) {
				throw new MessageUnpackException("GateMode");
			}
			try {
				LastDelayUs = reader.ReadUInt32();
			} catch (Exception) {
				throw new MessageUnpackException("LastDelayUs");
			}
			// The count read here drives the loop below; GatesCount itself is not stored but is
			// recomputed from the list.
			UInt16 gatesCount = default(UInt16);
			try {
				gatesCount = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("GatesCount");
			}
			try {
				// Clearing first keeps entries from an earlier unpack on the same instance out of
				// the result; a count of 0 leaves the list empty.
				Gates.Clear();
				while (Gates.Count < gatesCount) {
					Structures.MpcpGateInfo item = new Structures.MpcpGateInfo();
					item.Unpack(reader);
					Gates.Add(item);
				}

			} catch (MessageUnpackException ex) {
				// Only a MessageUnpackException from an item is rewrapped with the Gates path
				// added; other exceptions pass through unchanged.
				throw new MessageUnpackException("Gates", ex.FailurePath);
			}
		}

		public virtual int GetByteLength() {
			int byteLength = 0;
			byteLength += 2 /*OltBasePort*/ + 2 /*PonLinkNumber*/ + 2 /*OnuIdx*/ + 2 /*LlidIdx*/;
			byteLength += 1; //sizeof(Structures.MpcpRegGateMode)
			byteLength += sizeof(UInt32);
			byteLength += sizeof(UInt16);
			// Each gate entry is counted as 5 bytes; for example, 3 gates give 8 + 1 + 4 + 2 + 15
			// = 30 bytes.
			byteLength += 5 * Gates.Count;
			return byteLength;
		}
	}

	public class SetOltMpcpRegistrationGateModeRequest : GetOltMpcpRegistrationGateModeResponseBase, IMessageRequest, IEquatable<SetOltMpcpRegistrationGateModeRequest>
	{
		public SetOltMpcpRegistrationGateModeRequest() : base() {}

		public SetOltMpcpRegistrationGateModeRequest(PortLabel port, Structures.MpcpRegGateMode gateMode, uint lastDelayUs, IEnumerable<Structures.MpcpGateInfo> gates) : this()
		{
			this.Port = port;
			this.GateMode = gateMode;
			this.LastDelayUs = lastDelayUs;
			this.Gates.AddRange(gates);
		}

		public SetOltMpcpRegistrationGateModeRequest(PortLabel port, Structures.MpcpRegGateMode gateMode, uint lastDelayUs, params Structures.MpcpGateInfo[] gates) : this()
		{
			this.Port = port;
			this.GateMode = gateMode;
			this.LastDelayUs = lastDelayUs;
			this.Gates.AddRange(gates);
		}

		/// <summary>
		/// Message ID 391 matches the descriptor and the response type.
		/// </summary>
		UInt16 IMessagePart.MessageID {
			get { return 391;}
		}

		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(olt.Send(this, new SetOltMpcpRegistrationGateModeResponse()));
		}

		/// <summary>
		/// Send calls TrySend and then ThrowErrorExceptions on the result, so errors reported in
		/// the reply become exceptions; TrySend returns them in the result instead.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			var response = this.TrySend(olt);
			response.ThrowErrorExceptions();
			return response;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new SetOltMpcpRegistrationGateModeResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			var response = this.TrySend(olt, timeout);
			response.ThrowErrorExceptions();
			return response;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new SetOltMpcpRegistrationGateModeResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs) {
			var response = this.TrySend(olt, timeoutMs);
			response.ThrowErrorExceptions();
			return response;
		}

		public bool Equals(SetOltMpcpRegistrationGateModeRequest other) {
			if (other == null) {
				return false;
			}
			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}

		public override int GetByteLength() {
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		/// <summary>
		/// Port and Gates are cloned rather than shared; the Gates setter throws if the cloned
		/// list's bounds differ from those of the new instance's default list.
		/// </summary>
		public SetOltMpcpRegistrationGateModeRequest Clone() {
			var clone = new SetOltMpcpRegistrationGateModeRequest();
			clone.Port = this.Port.Clone();
			clone.GateMode = this.GateMode;
			clone.LastDelayUs = this.LastDelayUs;
			clone.Gates = this.Gates.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// Used by the descriptor's request converter to present the values being set as a get
		/// response.
		/// </summary>
		public GetOltMpcpRegistrationGateModeResponse ToGetResponse() {
			var response = new GetOltMpcpRegistrationGateModeResponse();
			response.Port = this.Port.Clone();
			response.GateMode = this.GateMode;
			response.LastDelayUs = this.LastDelayUs;
			response.Gates = this.Gates.Clone();
			return response;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) {
				// On success the reply must carry the same Port as the request, otherwise
				// construction throws IDFieldMismatchException; failed sends skip this check.
				if (IsSuccess && !Request.Port.Equals(Response.Port)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}

			/// <summary>
			/// Hides the base properties with typed versions by casting through object.
			/// </summary>
			public new SetOltMpcpRegistrationGateModeRequest Request {
				get { return (SetOltMpcpRegistrationGateModeRequest)(object)base.Request; }
			}

			public new SetOltMpcpRegistrationGateModeResponse Response {
				get { return (SetOltMpcpRegistrationGateModeResponse)(object)base.Response; }
			}
		}
	}
}
