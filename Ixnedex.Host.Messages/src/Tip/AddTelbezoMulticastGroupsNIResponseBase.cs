namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.ComponentModel;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Utilities;

	/// <summary>
	/// AddTelbezoMulticastGroupsNI Response Base.
	/// </summary>
	public class AddTelbezoMulticastGroupsNIResponseBase : PackableNotifyBase, IEquatable<AddTelbezoMulticastGroupsNIResponseBase> {
		/// <summary>
		/// The reply carries only TargetOnu, the ID field compared with the request.
		/// </summary>
		private MacAddress targetOnu;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public AddTelbezoMulticastGroupsNIResponseBase()
			{
			this.targetOnu = new MacAddress();
			}

		/// <summary>
		/// Fully Initialized Constructor.
		/// </summary>
		public AddTelbezoMulticastGroupsNIResponseBase(MacAddress targetOnu)
			: this() {
			this.TargetOnu = targetOnu;
			}

		/// <summary>
		/// Target ONU (0 for broadcast).
		/// </summary>
		public MacAddress TargetOnu {
			get {
				return targetOnu;
			}
			set {
				if (value == this.TargetOnu) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				targetOnu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		#region IEquatable<AddTelbezoMulticastGroupsNIResponseBase> Members

		/// <summary>
		/// Tests an object for equality with this AddTelbezoMulticastGroupsNIResponseBase.
		/// </summary>
		public bool Equals(AddTelbezoMulticastGroupsNIResponseBase other) {
			if (other == null) {
				return false;
			}
			return
				this.TargetOnu.Equals(other.TargetOnu);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this AddTelbezoMulticastGroupsNIResponseBase into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			this.TargetOnu.Pack(writer);
		}

		/// <summary>
		/// Unpacks this AddTelbezoMulticastGroupsNIResponseBase from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			try {
				// A short or broken stream becomes a MessageUnpackException naming TargetOnu.
				this.TargetOnu.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("TargetOnu");
			}
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the length of the byte stream length of this AddTelbezoMulticastGroupsNIResponseBase, in bytes.
		/// </summary>
		/// <returns>The byte length of this AddTelbezoMulticastGroupsNIResponseBase.</returns>
		public virtual int GetByteLength() {
			int lengthInBytes = 0;
			// The reply is just the six byte MAC address.
			lengthInBytes += 6;
			return lengthInBytes;
		}

		#endregion
	}
}
