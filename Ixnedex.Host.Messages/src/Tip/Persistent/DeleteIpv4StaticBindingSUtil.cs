namespace Ixnedex.Host.Messages.Tip.Persistent {
	using System;
	using System.IO;
	using System.ComponentModel;
	using Utilities;
	using Ixnedex.Host.MessageFramework;
	using OltCommunicationLib;

	/// <summary>
	/// Persistent helper that sends DeleteIpv4StaticBindingSRequest messages from bound properties.
	/// </summary>
	public class DeleteIpv4StaticBindingSUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteIpv4StaticBindingSUtil> {
		/// <summary>
		/// The connection may be null after the default constructor; it must be set through
		/// ReInitializeOltConnection before sending.
		/// </summary>
		private OltCommunication olt;
		private UInt16 destID;
		private IpAddress ip;

		/// <summary>
		/// Constructor bound to an olt connection.
		/// </summary>
		public DeleteIpv4StaticBindingSUtil(OltCommunication olt)
			{
			this.ReInitializeOltConnection(olt);
			this.destID = 0;
			this.ip = new IpAddress();
			}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DeleteIpv4StaticBindingSUtil()
			: this(null) {
			}

		/// <summary>
		/// Target destination ID, 0 for all destinations.
		/// </summary>
		public UInt16 DestID {
			get {
				return destID;
			}
			set {
				if (value == this.DestID) {
					return;
				}
				destID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		/// <summary>
		/// Target IP address. If 0, all statically provisioned IP addresses will be removed.
		/// </summary>
		public IpAddress Ip {
			get {
				return ip;
			}
			set {
				if (value == this.Ip) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				ip = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
			}
		}


		/// <summary>
		/// Re-initializes this util to a new olt instance.
		/// </summary>
		/// <param name="olt">The olt to re-initialize to.</param>
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
			return;
		}

		/// <summary>
		/// Sends the underlying DeleteIpv4StaticBindingSRequest message, initialized with the bound properties.
		/// </summary>
		public void Delete() {
			// Throws on any error recorded by TryDelete.
			this.TryDelete().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the underlying DeleteIpv4StaticBindingSRequest message, initialized with the bound properties.
		/// </summary>
		public DeleteIpv4StaticBindingSRequest.SendResult TryDelete() {
			var request = new DeleteIpv4StaticBindingSRequest();
			request.DestID = this.DestID;
			// The request holds the same IpAddress instance as this helper, not a copy.
			request.Ip = this.Ip;

			var result = request.TrySend(this.olt);
			if (result.IsSuccess)
				{
				// After a success the reply's DestID is copied back; SendResult has already proven
				// it equal, so no change event fires.
				this.DestID = result.Response.DestID;
				}

			return result;
		}

		#region ICloneable Members

		/// <summary>
		/// Create a deep clone of this object.
		/// </summary>
		public DeleteIpv4StaticBindingSUtil Clone() {
			// The clone shares the same connection but gets its own copy of the address.
			DeleteIpv4StaticBindingSUtil clone = new DeleteIpv4StaticBindingSUtil(olt);
			clone.DestID = this.DestID;
			clone.Ip = this.Ip.Clone();
			return clone;
		}

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion

		#region IEquatable<DeleteIpv4StaticBindingSUtil> Members

		/// <summary>
		/// Tests an object for equality with this DeleteIpv4StaticBindingSUtil.
		/// </summary>
		public bool Equals(DeleteIpv4StaticBindingSUtil other) {
			if (other == null) {
				return false;
			}
			return
				this.DestID.Equals(other.DestID) &&
				this.Ip.Equals(other.Ip);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this DeleteIpv4StaticBindingSUtil into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			writer.Write(DestID);
			this.Ip.Pack(writer);
		}

		/// <summary>
		/// Unpacks this DeleteIpv4StaticBindingSUtil from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			try {
				this.DestID = reader.ReadUInt16();
			}
			catch (Exception) {
				throw new MessageUnpackException("DestID");
			}
			try {
				this.Ip.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("Ip");
			}
		}

		#endregion
	}
}
