/*
 * Holds the OLT's reply to a set shaper drop-down weights request (message 351), which carries
 * only the Port being acknowledged. It packs that port and can build a get request for the same
 * port.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetShaperDropDownWeightsResponse : PackableBase, IMessageResponse, IEquatable<SetShaperDropDownWeightsResponse>
	{
		private PortLabel port;

		///<summary>Creates a new SetShaperDropDownWeightsResponse instance.</summary>
		public SetShaperDropDownWeightsResponse() {
			port = new PortLabel();
		}
		ushort IMessagePart.MessageID { get { return 351; } }
		///<summary>OLT EPON/NNI port to control</summary>
		public PortLabel Port {
			get { return port; }
			set {
				// Port is never null: the constructor creates a default PortLabel and this setter
				// rejects null, so Pack, Equals and Clone use it unchecked.
				if (value == null) throw new ArgumentNullException();
				port = value;
			}
		}
		public bool Equals(SetShaperDropDownWeightsResponse other) {
			if (other == null) return false;
			return (Port.Equals(other.Port));
		}
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
		}
		/// <summary>
		/// Fills the existing PortLabel in place; the wire layout is only the port, so
		/// GetByteLength equals the port's length.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
		}
		public int GetByteLength() {
			var len = 0;
			len += Port.GetByteLength();
			return len;
		}
		#region IClonable extra section
		///<summary>Creates a complete copy of the current SetShaperDropDownWeightsResponse object.</summary>
		public SetShaperDropDownWeightsResponse Clone() {
			var target = new SetShaperDropDownWeightsResponse();
			target.Port = Port.Clone();
			return target;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
		
		#region IMessageResponseStructure Members
		/// <summary>Given the response from an OLT, builds the corresponding get request.</summary>
		public GetShaperDropDownWeightsRequest ToGetRequest() {
			// Port is cloned so the new request does not share a PortLabel with this response.
			var target = new GetShaperDropDownWeightsRequest();
			target.Port = Port.Clone();
			return target;
		}
		#endregion
	}
}
