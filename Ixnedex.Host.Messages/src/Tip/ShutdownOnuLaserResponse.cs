using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Response with the same message id 0x022E; it carries only the port ID field, 8 bytes.
	/// </summary>
	public class ShutdownOnuLaserResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ShutdownOnuLaserResponse> {
		//OLT EPON port on which to send the command
		private PortLabel oltEponPort;

		//Default constructor
		public ShutdownOnuLaserResponse() {
			this.oltEponPort = new PortLabel();
		}

		//OLT EPON port on which to send the command
		public PortLabel OltEponPort {
			get { return this.oltEponPort; }
			set {
				// Same order as in the request: a null value only throws when it differs from the
				// current field.
				if (value == this.OltEponPort) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				this.oltEponPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
			}
		}

		UInt16 IMessagePart.MessageID {
			get { return 0x022E; }
		}

		#region IEquatable members
		/// <summary>Tests for equality of each property and base</summary>
		public bool Equals(ShutdownOnuLaserResponse other) {
			if (other == null) { return false; }
			if (!this.OltEponPort.Equals(other.OltEponPort)) { return false; }
			return true;
		}
		#endregion

		/// <summary>Packs in binary form</summary>
		public override void Pack(BinaryWriter writer) {
			this.OltEponPort.Pack(writer);
		}

		/// <summary>Unpacks from binary form</summary>
		public override void Unpack(BinaryReader reader) {
			// A read failure is reported as a MessageUnpackException naming the field.
			try { this.OltEponPort.Unpack(reader); } catch (Exception) { throw new MessageUnpackException(@"OltEponPort"); }
		}

		public virtual int GetByteLength() {
			int length = 0;
			length += 8; //OltEponPort

			return length;
		}

		public ShutdownOnuLaserResponse Clone() {
			ShutdownOnuLaserResponse clone = new ShutdownOnuLaserResponse();
			clone.OltEponPort = this.OltEponPort.Clone();
			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

	}
}
