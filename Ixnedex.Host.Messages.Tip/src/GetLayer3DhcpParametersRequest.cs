#pragma warning disable 0419,1587,1571,1572,1573,1574,1580,1581,1584,1591,1658

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Request with no payload. The message ID alone asks the OLT for its layer-3 DHCP settings.
	/// </summary>
	public sealed class GetLayer3DhcpParametersRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<GetLayer3DhcpParametersRequest> {
		
		ushort IMessagePart.MessageID {
			get {
				// 166 must equal the response's ID so the reply pairs with this request.
				return (ushort)166;
			}
		}
		
		
		///Sends the request to the OLT specified.
		/// <param name="olt">OLT to request Get Layer 3 DHCP Parameters from.</param>
		public SendResult Send(OltCommunicationLib.OltCommunication olt) {
			
			// A blank response object is passed in for the reply to be unpacked into.
			return new SendResult(olt.Send(this, new GetLayer3DhcpParametersResponse()));
		}
		
		///Sends the request to the OLT specified.
		/// <param name="olt">OLT to request Get Layer 3 DHCP Parameters from.</param>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
			
			return new SendResult(olt.Send(this, new GetLayer3DhcpParametersResponse(), timeout));
		}
		
		///Sends the request to the OLT specified.
		/// <param name="olt">OLT to request Get Layer 3 DHCP Parameters from.</param>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
			
			return new SendResult(olt.Send(this, new GetLayer3DhcpParametersResponse(), timeoutMs));
		}
		
		///Returns true if objects have the same values.
		/// <param name="obj">Object to compare.</param>
		public bool Equals(GetLayer3DhcpParametersRequest other) {
			if (((object)other) == null) { return false; }
			// Every instance is equal to every other, since there are no fields to compare.
			return true;
		}
		
		
		///Packs into binary writer
		public override void Pack(BinaryWriter writer) {
		}
		
		///Unpacks from binary reader
		public override void Unpack(BinaryReader reader) {
		}
		
		///Returns the byte count of this instance.
		public int GetByteLength() {
			// Zero bytes on the wire, matching the empty Pack and Unpack.
			int length = 0;
			return length;
		}
		
		///Returns a deep copy of this instance.
		public GetLayer3DhcpParametersRequest Clone() {
			GetLayer3DhcpParametersRequest copy = new GetLayer3DhcpParametersRequest();
			return copy;
		}
		
		
		object ICloneable.Clone() {
			return this.Clone();
		}
		
		///Returns reponse of type ISetAllResponse
		public SetLayer3DhcpParametersResponse ToSetResponse() {
			// Returns an empty Set response, as there are no values to carry over.
			SetLayer3DhcpParametersResponse newResp = new SetLayer3DhcpParametersResponse();
			return newResp;
		}
		
		///Response from GetLayer3DhcpParameters operation.
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse {
			
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
					base(result) {
				// There are no ID fields, so a successful reply is not checked against the
				// request.
				if (this.IsSuccess) {
				}
			}
			
			public new GetLayer3DhcpParametersRequest Request {
				get {
					return ((GetLayer3DhcpParametersRequest)(base.Request));
				}
			}
			
			public new GetLayer3DhcpParametersResponse Response {
				get {
					return ((GetLayer3DhcpParametersResponse)(base.Response));
				}
			}
		}
	}
}
