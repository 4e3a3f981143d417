using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 352: asks for the DBA drop-down weights of one port; only the port goes on the wire.
	/// </summary>
	public sealed class GetDbaDropDownWeightsRequest : PackableBase, IMessageRequest, IEquatable<GetDbaDropDownWeightsRequest>
	{
		private PortLabel port;

		///<summary>Creates a new GetDbaDropDownWeightsRequest instance.</summary>
		public GetDbaDropDownWeightsRequest() {
			port = new PortLabel();
		}
		///<summary>Creates a new GetDbaDropDownWeightsRequest instance.</summary>
		public GetDbaDropDownWeightsRequest(PortLabel port) : this() {
			Port = port;
		}
		ushort IMessagePart.MessageID { get { return 352; } }
		///<summary>OLT EPON/NNI port to control</summary>
		public PortLabel Port {
			get { return port; }
			set {
				if (value == null) throw new ArgumentNullException();
				port = value;
			}
		}
		
		///<summary>Sends this message packet to the given OLT, and returns any response or information about the failure to send.</summary>
		public SendResult Send(OltCommunication olt) {
			// A fresh response object is handed to the send so the reply can be unpacked into it.
			return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse()));
		}
		///<summary>Sends this message packet to the given OLT, with a maximum wait-for-response time of timeout, and returns any response or information about the failure to send.</summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse(), timeout));
		}
		///<summary>Sends this message packet to the given OLT, with a maximum wait-for-response time of timeoutMs milliseconds, and returns any response or information about the failure to send.</summary>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse(), timeoutMs));
		}
		/// <summary>The result of sending a GetDbaDropDownWeightsRequest</summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>The request message that was sent</summary>
			public GetDbaDropDownWeightsRequest Request { get { return (GetDbaDropDownWeightsRequest)base.Request; } }
			/// <summary>The actual response message received</summary>
			public GetDbaDropDownWeightsResponse Response { get { return (GetDbaDropDownWeightsResponse)base.Response; } }
			internal SendResult(SendMessageResponse result) : base(result) {
				// A successful reply must name the same port as the request, otherwise
				// IDFieldMismatchException is raised from the constructor.
				if (IsSuccess && !Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
			}
		}
		public bool Equals(GetDbaDropDownWeightsRequest other) {
			if (other == null) return false;
			return (Port.Equals(other.Port));
		}
		public override void Pack(BinaryWriter writer) {
			// The request body is only the port, so its length is just the port's length.
			Port.Pack(writer);
		}
		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
		}
		public int GetByteLength() {
			var len = 0;
			len += Port.GetByteLength();
			return len;
		}
		#region IClonable extra section
		///<summary>Creates a complete copy of the current GetDbaDropDownWeightsRequest object.</summary>
		public GetDbaDropDownWeightsRequest Clone() {
			var target = new GetDbaDropDownWeightsRequest();
			target.Port = Port.Clone();
			return target;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
		
		#region IMessageRequestStructure Members
		/// <summary>Given this get request, builds the corresponding set response.</summary>
		public SetDbaDropDownWeightsResponse ToSetResponse() {
			var target = new SetDbaDropDownWeightsResponse();
			target.Port = Port.Clone();
			return target;
		}
		#endregion
	}
}
