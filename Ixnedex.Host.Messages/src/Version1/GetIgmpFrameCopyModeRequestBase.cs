/*
 * Holds the MAC address that identifies the OLT in an IGMP frame-copy query and in the reply to a
 * frame-copy set. The address is packed and unpacked by the MacAddress type itself, and
 * GetByteLength counts 6 bytes for it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Base class for <see cref="GetIgmpFrameCopyModeRequest"/> and <see cref="SetIgmpFrameCopyModeResponse"/>.
	/// </summary> 
	public class GetIgmpFrameCopyModeRequestBase : PackableNotifyBase, IEquatable<GetIgmpFrameCopyModeRequestBase> {
		private MacAddress target;

		public GetIgmpFrameCopyModeRequestBase() {
			target = new MacAddress();
		}

		public GetIgmpFrameCopyModeRequestBase(MacAddress target )
			: this()
		{
			Target = target;			
		}


		public MacAddress Target {
			get { return target; }
			set {
				if (value == Target) { return; }
				// A null target is refused, so Target stays non-null, which Pack, Unpack and
				// Equals depend on.
				if (value == null) { throw new ArgumentNullException(); }
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}


		public bool Equals(GetIgmpFrameCopyModeRequestBase other) {
			if ((object)other == null) { return false; }
			return Target.Equals(other.Target);
		}
		
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {			
			try {
				// Unpack fills the existing MacAddress in place instead of assigning a new one, so
				// the Target setter and its change event are not involved.
				Target.Unpack(reader);
			} catch ( Exception ) {
				throw new MessageUnpackException( "Target" );
			}
		}

		public virtual int GetByteLength() {
			int length = 0;
			// Target
			length += 6;

			return length;
		}
	}
}
