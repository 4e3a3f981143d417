using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 351: writes a port's seven drop-down weights. The reply echoes only the port.
	/// </summary>
	public sealed class SetShaperDropDownWeightsRequest : PackableBase, IMessageRequest, IEquatable<SetShaperDropDownWeightsRequest>
	{
		private PortLabel port;
		private BoundedList<ushort> weights;

		///<summary>Creates a new SetShaperDropDownWeightsRequest instance.</summary>
		public SetShaperDropDownWeightsRequest() {
			port = new PortLabel();
			// Min and max are both 7, so Pack always writes exactly seven weights and Unpack reads
			// seven, whatever the caller does.
			weights = new BoundedList<ushort>(8-1, 8-1);
		}
		///<summary>Creates a new SetShaperDropDownWeightsRequest instance.</summary>
		public SetShaperDropDownWeightsRequest(PortLabel port, IEnumerable<ushort> weights) : this() {
			Port = port;
			// AddRange goes through the bounded list, so passing more than seven weights is
			// governed by BoundedList's own bounds.
			Weights.AddRange(weights);
		}
		ushort IMessagePart.MessageID { get { return 351; } }
		///<summary>OLT EPON/NNI port to control</summary>
		public PortLabel Port {
			get { return port; }
			set {
				if (value == null) throw new ArgumentNullException();
				port = value;
			}
		}
		///<summary>Drop-down weight for level [N] (one per level, starting at level 1)</summary>
		public BoundedList<ushort> Weights {
			get { return weights; }
			set {
				if (value == null) throw new ArgumentNullException();
				// A replacement list must keep the 7/7 bounds, otherwise Pack, Unpack and
				// GetByteLength would disagree with the fixed wire size.
				if (value.MinimumEntries != weights.MinimumEntries || value.MaximumEntries != weights.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				weights = value;
			}
		}
		
		///<summary>Sends this message packet to the given OLT, and returns any response or information about the failure to send.</summary>
		public SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(this, new SetShaperDropDownWeightsResponse()));
		}
		///<summary>Sends this message packet to the given OLT, with a maximum wait-for-response time of timeout, and returns any response or information about the failure to send.</summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new SetShaperDropDownWeightsResponse(), timeout));
		}
		///<summary>Sends this message packet to the given OLT, with a maximum wait-for-response time of timeoutMs milliseconds, and returns any response or information about the failure to send.</summary>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new SetShaperDropDownWeightsResponse(), timeoutMs));
		}
		/// <summary>The result of sending a SetShaperDropDownWeightsRequest</summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>The request message that was sent</summary>
			public SetShaperDropDownWeightsRequest Request { get { return (SetShaperDropDownWeightsRequest)base.Request; } }
			/// <summary>The actual response message received</summary>
			public SetShaperDropDownWeightsResponse Response { get { return (SetShaperDropDownWeightsResponse)base.Response; } }
			internal SendResult(SendMessageResponse result) : base(result) {
				// A successful reply for a different port is treated as an error, not returned, so
				// a caller never mistakes another port's result for its own.
				if (IsSuccess && !Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
			}
		}
		/// <summary>
		/// Weights are compared entry by entry, so two separate lists with the same values count as
		/// equal.
		/// </summary>
		public bool Equals(SetShaperDropDownWeightsRequest other) {
			if (other == null) return false;
			return (Port.Equals(other.Port) &&
				Weights.EntriesEqual(other.Weights));
		}
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			// Wire order is the port, then each weight as a 16-bit value in list order, level 1
			// first.
			for (int i = 0; i < Weights.Count; ++i) writer.Write(Weights[i]);
		}
		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
			// Unpack overwrites the existing seven slots in place and does not change how many
			// there are.
			for (int i = 0; i < Weights.Count; ++i) Weights[i] = reader.ReadUInt16();
		}
		public int GetByteLength() {
			var len = 0;
			len += Port.GetByteLength();
			// Each ushort is 2 bytes, so the weights add 2 × 7 = 14 bytes after the port.
			len += 2*Weights.Count;
			return len;
		}
		#region IClonable extra section
		///<summary>Creates a complete copy of the current SetShaperDropDownWeightsRequest object.</summary>
		public SetShaperDropDownWeightsRequest Clone() {
			// The new instance already has 7/7 bounds, so assigning the cloned list passes the
			// bounds check in the Weights setter.
			var target = new SetShaperDropDownWeightsRequest();
			target.Port = Port.Clone();
			target.Weights = Weights.Clone();
			return target;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
		
		#region IMessageRequestStructure Members
		/// <summary>Given this set request, builds the corresponding get response.</summary>
		public GetShaperDropDownWeightsResponse ToGetResponse() {
			// Mirrors what a later get would return, with copies so the two messages do not share
			// port or list objects.
			var target = new GetShaperDropDownWeightsResponse();
			target.Port = Port.Clone();
			target.Weights = Weights.Clone();
			return target;
		}
		#endregion
	}
}
