#pragma warning disable 0419,1587,1571,1572,1573,1574,1580,1581,1584,1591,1658

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Request that sets the extra VLAN tag type for one ONU. Wire layout is 10 bytes: 6-byte ONU
	/// MAC, 2-byte ethertype, then one byte each for the upstream and downstream switches.
	/// </summary>
	public sealed class SetOnuAdditionalVlanEthertypeRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<SetOnuAdditionalVlanEthertypeRequest> {
		
		//ID of ONU to set alt ethertype for
		private MacAddress onu;
		
		//Alt ethertype
		private System.UInt16 altEthType;
		
		//Use Up
		private bool useUp;
		
		//Use Down
		private bool useDown;
		
		
		//Default constructor
		public SetOnuAdditionalVlanEthertypeRequest() : 
				base() {
			// A fresh MacAddress is needed because Unpack fills the existing instance in place
			// instead of assigning a new one.
			this.onu = new MacAddress();
			this.altEthType = 0;
			this.useUp = false;
			this.useDown = false;
		}
		
		
		//Full constructor
		public SetOnuAdditionalVlanEthertypeRequest(MacAddress onu, System.UInt16 altEthType, bool useUp, bool useDown) : 
				this() {
			// Going through the properties means a null onu throws ArgumentNullException here, as
			// it would anywhere else.
			this.Onu = onu;
			this.AltEthType = altEthType;
			this.UseUp = useUp;
			this.UseDown = useDown;
		}
		
		public MacAddress Onu {
			get {
				return this.onu;
			}
			set {
				// Pack, Equals and Clone all dereference Onu without checking it, so a null value
				// is refused at the door.
				if (value == null) { throw new System.ArgumentNullException(); }
				this.onu = value;
			}
		}
		
		public System.UInt16 AltEthType {
			get {
				return this.altEthType;
			}
			set {
				this.altEthType = value;
			}
		}
		
		public bool UseUp {
			get {
				return this.useUp;
			}
			set {
				this.useUp = value;
			}
		}
		
		public bool UseDown {
			get {
				return this.useDown;
			}
			set {
				this.useDown = value;
			}
		}
		
		
		ushort IMessagePart.MessageID {
			get {
				// Must match the descriptor's 0x00A4 (164) and the response's ID, or request and
				// reply will not pair up.
				return (ushort)164;
			}
		}
		
		
		///Sends the request to the OLT specified.
		/// <param name="olt">OLT to request ONU Additional VLAN Ethertype Set from.</param>
		public SendResult Send(OltCommunicationLib.OltCommunication olt) {
			
			return new SendResult(olt.Send(this, new SetOnuAdditionalVlanEthertypeResponse()));
		}
		
		///Sends the request to the OLT specified.
		/// <param name="olt">OLT to request ONU Additional VLAN Ethertype Set from.</param>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
			
			return new SendResult(olt.Send(this, new SetOnuAdditionalVlanEthertypeResponse(), timeout));
		}
		
		///Sends the request to the OLT specified.
		/// <param name="olt">OLT to request ONU Additional VLAN Ethertype Set from.</param>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
			
			return new SendResult(olt.Send(this, new SetOnuAdditionalVlanEthertypeResponse(), timeoutMs));
		}
		
		
		///Returns true if objects have the same values.
		/// <param name="obj">Object to compare.</param>
		public bool Equals(SetOnuAdditionalVlanEthertypeRequest other) {
			// The object cast keeps this a reference check, even if an == operator is ever defined
			// for this type.
			if (((object)other) == null) { return false; }
			if (this.Onu.Equals(other.Onu)) {
				if (this.AltEthType.Equals(other.AltEthType)) {
					if (this.UseUp.Equals(other.UseUp)) {
						if (this.UseDown.Equals(other.UseDown)) {
							return true;
						}
					}
				}
			}
			return false;
		}
		
		
		///Packs into binary writer
		public override void Pack(BinaryWriter writer) {
			// Field order here must mirror Unpack and the sum in GetByteLength, since nothing else
			// marks field boundaries.
			this.Onu.Pack(writer);
			writer.Write((System.UInt16)this.AltEthType);
			writer.Write((bool)this.UseUp);
			writer.Write((bool)this.UseDown);
		}
		
		///Unpacks from binary reader
		public override void Unpack(BinaryReader reader) {
			this.Onu.Unpack(reader);
			this.AltEthType = reader.ReadUInt16();
			this.UseUp = reader.ReadBoolean();
			this.UseDown = reader.ReadBoolean();
		}
		
		///Returns the byte count of this instance.
		public int GetByteLength() {
			int length = 0;
			// Example: 6 (MAC) + 2 (ethertype) + 1 + 1 (BinaryWriter writes each bool as one byte)
			// = 10.
			length = (length + 6);
			length = (length + 2);
			length = (length + 1);
			length = (length + 1);
			return length;
		}
		
		///Returns a deep copy of this instance.
		public SetOnuAdditionalVlanEthertypeRequest Clone() {
			SetOnuAdditionalVlanEthertypeRequest copy = new SetOnuAdditionalVlanEthertypeRequest();
			// The MAC is cloned so that editing the copy never changes the original's ONU.
			copy.Onu = this.Onu.Clone();
			copy.AltEthType = this.AltEthType;
			copy.UseUp = this.UseUp;
			copy.UseDown = this.UseDown;
			return copy;
		}
		
		
		object ICloneable.Clone() {
			return this.Clone();
		}
		
		///Returns reponse of type IGetAllResponse
		public GetOnuAdditionalVlanEthertypeResponse ToGetResponse() {
			// Copies every field into the Get response, so a sent Set can stand for the value the
			// ONU should now report.
			GetOnuAdditionalVlanEthertypeResponse newResp = new GetOnuAdditionalVlanEthertypeResponse();
			newResp.Onu = this.Onu.Clone();
			newResp.AltEthType = this.AltEthType;
			newResp.UseUp = this.UseUp;
			newResp.UseDown = this.UseDown;
			return newResp;
		}
		
		///Response from SetOnuAdditionalVlanEthertype operation.
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse {
			
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
					base(result) {
				if (this.IsSuccess) {
					// Only a successful reply is checked. A reply naming a different ONU than the
					// one asked for throws IDFieldMismatchException instead of being returned.
					if (!this.Request.Onu.Equals(this.Response.Onu)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "Onu", this.Request.Onu, this.Response.Onu)); }
				}
			}
			
			public new SetOnuAdditionalVlanEthertypeRequest Request {
				get {
					return ((SetOnuAdditionalVlanEthertypeRequest)(base.Request));
				}
			}
			
			public new SetOnuAdditionalVlanEthertypeResponse Response {
				get {
					return ((SetOnuAdditionalVlanEthertypeResponse)(base.Response));
				}
			}
		}
	}
}
