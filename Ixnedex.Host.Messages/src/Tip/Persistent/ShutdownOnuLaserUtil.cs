using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent {
	/// <summary>
	/// Keeps a connection and the field values so the same shutdown can be sent again; each send
	/// builds a fresh request.
	/// </summary>
	public class ShutdownOnuLaserUtil : PackableNotifyBase, ICloneable, IEquatable<ShutdownOnuLaserUtil> {
		private OltCommunication olt;

		//OLT EPON port on which to send the command
		private PortLabel oltEponPort;
		//MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.
		private MacAddress onuMac;
		//The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.
		private UInt16 shutdownTime;

		//Default constructor
		public ShutdownOnuLaserUtil(OltCommunication olt) {
			// The connection may be null here; that is only used when TrySend runs.
			this.ReInitializeOltConnection(olt);
			this.oltEponPort = new PortLabel();
			this.onuMac = new MacAddress();
			this.shutdownTime = 0;
		}
		//Convenience constructor that initializes all fields with null values
		public ShutdownOnuLaserUtil() : this(null) {
		}


		//OLT EPON port on which to send the command
		public PortLabel OltEponPort {
			get { return this.oltEponPort; }
			set {
				if (value == this.OltEponPort) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				this.oltEponPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
			}
		}

		//MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.
		public MacAddress OnuMac {
			get { return this.onuMac; }
			set {
				if (value == this.OnuMac) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				this.onuMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		//The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.
		public UInt16 ShutdownTime {
			get { return this.shutdownTime; }
			set {
				if (value == this.ShutdownTime) { return; }
				this.shutdownTime = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ShutdownTime"));
			}
		}

		/// <summary>
		/// Replaces the connection used by later sends; the field values are left as they are.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}

		public void Send() {
			this.TrySend().ThrowErrorExceptions();
		}

		public ShutdownOnuLaserRequest.SendResult TrySend() {
			ShutdownOnuLaserRequest request = new ShutdownOnuLaserRequest();
			// The port and MAC objects are given to the request without copying, so the request
			// and this object share them.
			request.OltEponPort = this.OltEponPort;
			request.OnuMac = this.OnuMac;
			request.ShutdownTime = this.ShutdownTime;
			ShutdownOnuLaserRequest.SendResult result = request.TrySend(this.olt);
			// After a successful send the port is taken from the response; SendResult has already
			// checked it equals the one sent.
			if (result.IsSuccess) { this.OltEponPort = result.Response.OltEponPort; }
			return result;
		}


		public ShutdownOnuLaserUtil Clone() {
			// The clone uses the same connection but its own copies of the port and MAC.
			ShutdownOnuLaserUtil clone = new ShutdownOnuLaserUtil(this.olt);
			clone.OltEponPort = this.OltEponPort.Clone();
			clone.OnuMac = this.OnuMac.Clone();
			clone.ShutdownTime = this.ShutdownTime;
			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		#region IEquatable members
		/// <summary>Tests for equality of each property and base</summary>
		public bool Equals(ShutdownOnuLaserUtil other) {
			if (other == null) { return false; }
			if (!this.OltEponPort.Equals(other.OltEponPort)) { return false; }
			if (!this.OnuMac.Equals(other.OnuMac)) { return false; }
			if (!this.ShutdownTime.Equals(other.ShutdownTime)) { return false; }
			return true;
		}
		#endregion

		/// <summary>Packs in binary form</summary>
		public override void Pack(BinaryWriter writer) {
			// Same layout as the request: port, MAC, then time, 16 bytes.
			this.OltEponPort.Pack(writer);
			this.OnuMac.Pack(writer);
			writer.Write(this.ShutdownTime);
		}

		/// <summary>Unpacks from binary form</summary>
		public override void Unpack(BinaryReader reader) {
			try { this.OltEponPort.Unpack(reader); } catch (Exception) { throw new MessageUnpackException(@"OltEponPort"); }
			try { this.OnuMac.Unpack(reader); } catch (Exception) { throw new MessageUnpackException(@"OnuMac"); }
			try { this.ShutdownTime = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException(@"ShutdownTime"); }
		}
	}
}
