#pragma warning disable 0419,1587,1571,1572,1573,1574,1580,1581,1584,1591,1658

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Reply to the ethertype set. It carries only the 6-byte ONU MAC that the result checks
	/// against the request.
	/// </summary>
	public sealed class SetOnuAdditionalVlanEthertypeResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<SetOnuAdditionalVlanEthertypeResponse> {
		
		//ID of ONU that ethertypes were set for
		private MacAddress onu;
		
		
		//Default constructor
		public SetOnuAdditionalVlanEthertypeResponse() : 
				base() {
			// Unpack writes into this instance, so it must exist before any read.
			this.onu = new MacAddress();
		}
		
		public MacAddress Onu {
			get {
				return this.onu;
			}
			set {
				if (value == null) { throw new System.ArgumentNullException(); }
				this.onu = value;
			}
		}
		
		
		ushort IMessagePart.MessageID {
			get {
				// Same ID as the request (164). Replies are matched to their request by this
				// value.
				return (ushort)164;
			}
		}
		
		
		///Returns true if objects have the same values.
		/// <param name="obj">Object to compare.</param>
		public bool Equals(SetOnuAdditionalVlanEthertypeResponse other) {
			if (((object)other) == null) { return false; }
			if (this.Onu.Equals(other.Onu)) {
				return true;
			}
			return false;
		}
		
		
		///Packs into binary writer
		public override void Pack(BinaryWriter writer) {
			this.Onu.Pack(writer);
		}
		
		///Unpacks from binary reader
		public override void Unpack(BinaryReader reader) {
			this.Onu.Unpack(reader);
		}
		
		///Returns the byte count of this instance.
		public int GetByteLength() {
			int length = 0;
			length = (length + 6);
			return length;
		}
		
		///Returns a deep copy of this instance.
		public SetOnuAdditionalVlanEthertypeResponse Clone() {
			SetOnuAdditionalVlanEthertypeResponse copy = new SetOnuAdditionalVlanEthertypeResponse();
			copy.Onu = this.Onu.Clone();
			return copy;
		}
		
		
		object ICloneable.Clone() {
			return this.Clone();
		}
		
		///Returns reponse of type IGetAllResponse
		public GetOnuAdditionalVlanEthertypeRequest ToGetRequest() {
			// The Get request needs only the ONU ID, which this reply already holds.
			GetOnuAdditionalVlanEthertypeRequest newResp = new GetOnuAdditionalVlanEthertypeRequest();
			newResp.Onu = this.Onu.Clone();
			return newResp;
		}
	}
}
