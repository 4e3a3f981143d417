namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.ComponentModel;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;

	/// <summary>
	/// AddTelbezoMulticastGroupsNI Request Base.
	/// </summary>
	public class AddTelbezoMulticastGroupsNIRequestBase : PackableNotifyBase, IEquatable<AddTelbezoMulticastGroupsNIRequestBase> {
		private MacAddress targetOnu;
		private TelbezoMulticastGroupListBase groups;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public AddTelbezoMulticastGroupsNIRequestBase()
			{
			this.targetOnu = new MacAddress();
			// Groups starts as an unknown-type list until a real list is set or unpacked.
			this.groups = new TelbezoMulticastGroupListUnknown();
			}

		/// <summary>
		/// Fully Initialized Constructor.
		/// </summary>
		public AddTelbezoMulticastGroupsNIRequestBase(MacAddress targetOnu, TelbezoMulticastGroupListBase groups)
			: this() {
			this.TargetOnu = targetOnu;
			this.Groups = groups;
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

		/// <summary>
		/// Groups to add / delete.
		/// </summary>
		public TelbezoMulticastGroupListBase Groups {
			get {
				return groups;
			}
			set {
				if (value == this.Groups) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				groups = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}
		}

		#region IEquatable<AddTelbezoMulticastGroupsNIRequestBase> Members

		/// <summary>
		/// Tests an object for equality with this AddTelbezoMulticastGroupsNIRequestBase.
		/// </summary>
		public bool Equals(AddTelbezoMulticastGroupsNIRequestBase other) {
			if (other == null) {
				return false;
			}
			return
				this.TargetOnu.Equals(other.TargetOnu) &&
				this.Groups.Equals(other.Groups);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this AddTelbezoMulticastGroupsNIRequestBase into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			this.TargetOnu.Pack(writer);
			this.Groups.Pack(writer);
		}

		/// <summary>
		/// Unpacks this AddTelbezoMulticastGroupsNIRequestBase from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			try {
				this.TargetOnu.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("TargetOnu");
			}
			try {
				// The list is replaced with whatever concrete type StaticUnpack reads, not filled
				// in place.
				this.Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e) {
				// Only MessageUnpackException is wrapped here, with its failure path kept so the
				// nested field that failed is still named.
				throw new MessageUnpackException("Groups", e.FailurePath);
			}
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the length of the byte stream length of this AddTelbezoMulticastGroupsNIRequestBase, in bytes.
		/// </summary>
		/// <returns>The byte length of this AddTelbezoMulticastGroupsNIRequestBase.</returns>
		public virtual int GetByteLength() {
			int lengthInBytes = 0;
			// Six bytes for the MAC address, plus the list's own length, which depends on its
			// contents.
			lengthInBytes += 6;
			lengthInBytes += ((IHasByteLength)this.Groups).GetByteLength();
			return lengthInBytes;
		}

		#endregion
	}
}
