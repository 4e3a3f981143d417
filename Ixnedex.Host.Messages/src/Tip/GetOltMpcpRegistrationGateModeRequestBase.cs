/*
 * Holds the single Port identifier shared by get-style requests and set responses for OLT MPCP
 * registration gate mode, and raises PropertyChanged when it changes. Pack and Unpack write and
 * read only that Port, and GetByteLength gives its fixed size.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
	public class GetOltMpcpRegistrationGateModeRequestBase : PackableNotifyBase, IEquatable<GetOltMpcpRegistrationGateModeRequestBase> {
		private PortLabel port = new PortLabel();

		public GetOltMpcpRegistrationGateModeRequestBase() : base() {}

		public GetOltMpcpRegistrationGateModeRequestBase(PortLabel port) : this() {
			this.Port = port;
		}

		public PortLabel Port {
			get { return this.port; }
			set {
				// A value that compares equal with == returns early and raises no event; null is
				// rejected only after that check.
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

		public bool Equals(GetOltMpcpRegistrationGateModeRequestBase other) {
			if (other == null) {
				return false;
			}

			return Port.Equals(other.Port);
		}

		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			try {
				Port.Unpack(reader);
			} catch (Exception) {
				throw new MessageUnpackException("Port");
			}
		}

		public virtual int GetByteLength() {
			int byteLength = 0;
			// Port is made of four 2-byte parts, so here the length is 2 + 2 + 2 + 2 = 8 bytes.
			byteLength += 2 /*OltBasePort*/ + 2 /*PonLinkNumber*/ + 2 /*OnuIdx*/ + 2 /*LlidIdx*/;
			return byteLength;
		}
	}
}
