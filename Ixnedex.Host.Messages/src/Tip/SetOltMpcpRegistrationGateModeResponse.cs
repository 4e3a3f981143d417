/*
 * Acknowledges a set OLT MPCP registration gate mode message (ID 391) and carries only the Port
 * inherited from its base, with Pack, Unpack and GetByteLength deferring to that base.
 * ToGetRequest builds a get request for the same Port, which the descriptor's response converter
 * uses.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
	public class SetOltMpcpRegistrationGateModeResponse : GetOltMpcpRegistrationGateModeRequestBase, IMessageResponse, IEquatable<SetOltMpcpRegistrationGateModeResponse>
	{
		public SetOltMpcpRegistrationGateModeResponse() : base() {}

		UInt16 IMessagePart.MessageID {
			get { return 391;}
		}
		public bool Equals(SetOltMpcpRegistrationGateModeResponse other) {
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
		/// Port is the only state, so it is the only field copied; it is cloned, not shared.
		/// </summary>
		public SetOltMpcpRegistrationGateModeResponse Clone() {
			var clone = new SetOltMpcpRegistrationGateModeResponse();
			clone.Port = this.Port.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		public GetOltMpcpRegistrationGateModeRequest ToGetRequest() {
			var request = new GetOltMpcpRegistrationGateModeRequest();
			request.Port = this.Port.Clone();
			return request;
		}
	}
}
