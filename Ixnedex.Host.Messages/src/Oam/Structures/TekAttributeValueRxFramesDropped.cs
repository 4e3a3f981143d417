using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Rx_Frames_Dropped
	/// </summary>
	public class TekAttributeValueRxFramesDropped : TekAttributeValueBase, IEquatable<TekAttributeValueRxFramesDropped> {
		
		/// <summary>
		/// Contractor for setting up default values for the Attribute_Rx_Frames_Dropped object
		/// </summary>
		public TekAttributeValueRxFramesDropped()
			: base() {
#pragma warning disable 162, 163, 612
			// The backing field is written directly so construction does not fire a property
			// change.
			value = 0UL;
			// The base setter is used because the override below keeps the classifier fixed and
			// does not store.
			base.Leaf = TekLeafAttribute.RxFramesDropped;
#pragma warning restore 162, 163, 612
		}
		
		/// <summary>
		/// Complex Constructor for Attribute_Rx_Frames_Dropped
		/// </summary>
		public TekAttributeValueRxFramesDropped(ulong value) : this() {
#pragma warning disable 612
			// A value of zero matches the default already set, so it triggers no notification.
			this.Value = value;
#pragma warning restore 612
		}
#region Private Values
		private ulong value;
#endregion
		
		/// <summary>
		/// Gets or sets the Value. Optional values will return the default value if HasValue is false
		/// </summary>
		public ulong Value {
			get {
				return value;
			}
			set {
				// The early return suppresses notifications when the value does not change.
				if (value == Value)
					return;
				this.value = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}
		
		/// <summary>
		/// If false, Value will not be included in the binary representation of this structure
		/// </summary>
		public bool HasValue {
			get {
				// Any widthCache of 128 or more marks the counter as absent everywhere it is
				// serialized.
				if (this.widthCache >= 128)
					return false;
				return true;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of the "Classifier" field which determines the subclass associated with this object
		/// </summary>
		public override TekLeafAttribute Leaf {
			get {
				return base.Leaf;
			}
			set {
#pragma warning disable 612
				// The override only allows its own leaf and never stores; any other value throws.
				if (value != TekLeafAttribute.RxFramesDropped)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from RxFramesDropped");
#pragma warning restore 612
			}
		}
		
		/// <summary>
		/// Gets a boolean value that represents whether or not this object is equal to another.
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>True if the objects are equal, otherwise false.</returns>
		public bool Equals(TekAttributeValueRxFramesDropped other) {
            if ((object)other == null)
                return false;
            // The presence flag is compared alongside the count, so a field that is carried and
            // one that is not are never equal.
            if (base.Equals(other) && Value.Equals(other.Value) && HasValue == other.HasValue) return true;
            return false;
        }
		#region TekAttributeValueBase Overrides
		/// <summary>
		/// Gets a boolean value that represents whether or not this object is equal to another.
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>True if the objects are equal, otherwise false.</returns>
		public override bool Equals(TekAttributeValueBase other) {
            // The type test also accepts derived instances and casts them to this type before
            // comparing.
            if ((object)other != null && typeof(TekAttributeValueRxFramesDropped).IsAssignableFrom(other.GetType()))
                return Equals((TekAttributeValueRxFramesDropped)other);
            return false;
        }
		
		/// <summary>
		/// Packs this structure into a binary writer
		/// </summary>
		/// <param name="writer">The writer to pack the structure into</param>
		public override void Pack(BinaryWriter writer) {
			// The base part comes first, in the same order the unpacking code expects.
			base.Pack(writer);
			// This condition has to agree with GetSpecificByteLength, or the length will not match
			// the bytes written.
			if (HasValue)
				writer.Write(Value);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public TekAttributeValueRxFramesDropped CloneSpecific() {
			// The classifier comes from the default constructor, so only the count is copied over.
			TekAttributeValueRxFramesDropped ret = new TekAttributeValueRxFramesDropped();
			ret.Value = this.Value;
			return ret;
		}
		
		/// <summary>
		/// Determines the length of this structures variable fields.
		/// </summary>
		/// <returns>The length (in octets) of this structure's variable fields</returns>
		protected override int GetSpecificByteLength() {
			int len = 0;
			if (HasValue)
				len += sizeof(ulong);
			return len;
		}
		
		/// <summary>
		/// Unpacks the object values from a stream.
		/// </summary>
		/// <param name="reader">The reader to unpack the values from</param>
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			// A short read during unpacking is reported as a failure on "Value".
			try {
				if (HasValue)
					Value = reader.ReadUInt64();
			}
			catch (Exception) {
				throw new MessageUnpackException("Value");
			}
			// Leftover bytes after the counter are kept for later use, with the int cast limiting
			// the remainder to under 2 GB.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		/// <summary>
		/// Clones the current instance.
		/// </summary>
		/// <returns>A new instance which is a copy of the current.</returns>
		public override object Clone() {
			return CloneSpecific();
		}
		#endregion
	}
}
