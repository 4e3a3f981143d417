using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Tx_Bytes_Dropped
	/// </summary>
	public class TekAttributeValueTxBytesDropped : TekAttributeValueBase, IEquatable<TekAttributeValueTxBytesDropped> {
		
		/// <summary>
		/// Contractor for setting up default values for the Attribute_Tx_Bytes_Dropped object
		/// </summary>
		public TekAttributeValueTxBytesDropped()
			: base() {
#pragma warning disable 162, 163, 612
			// The backing field is written directly so that constructing the object raises no
			// property change notification.
			value = 0UL;
			// The setter on the base is used here because the override below only accepts its own
			// fixed classifier and stores nothing.
			base.Leaf = TekLeafAttribute.TxBytesDropped;
#pragma warning restore 162, 163, 612
		}
		
		/// <summary>
		/// Complex Constructor for Attribute_Tx_Bytes_Dropped
		/// </summary>
		public TekAttributeValueTxBytesDropped(ulong value) : this() {
#pragma warning disable 612
			// This goes through the property, but the default constructor has already set zero, so
			// passing zero raises no notification.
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
				// Assigning the current value returns early, so listeners are notified only on a
				// real change.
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
				// Whenever widthCache is 128 or more, the counter is treated as absent and is
				// neither packed, unpacked nor counted in the length.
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
				// Assigning the same classifier is accepted but stores nothing, and any other
				// value throws, so the subclass always stays matched to its leaf.
				if (value != TekLeafAttribute.TxBytesDropped)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from TxBytesDropped");
#pragma warning restore 612
			}
		}
		
		/// <summary>
		/// Gets a boolean value that represents whether or not this object is equal to another.
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>True if the objects are equal, otherwise false.</returns>
		public bool Equals(TekAttributeValueTxBytesDropped other) {
            if ((object)other == null)
                return false;
            // HasValue takes part in the comparison, so two objects with equal counters still
            // differ if only one of them carries the field.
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
            // The check uses IsAssignableFrom, so an instance of a derived type is compared
            // through this type's Equals.
            if ((object)other != null && typeof(TekAttributeValueTxBytesDropped).IsAssignableFrom(other.GetType()))
                return Equals((TekAttributeValueTxBytesDropped)other);
            return false;
        }
		
		/// <summary>
		/// Packs this structure into a binary writer
		/// </summary>
		/// <param name="writer">The writer to pack the structure into</param>
		public override void Pack(BinaryWriter writer) {
			// The base fields are written before the counter, which is the same order the
			// unpacking code reads them back in.
			base.Pack(writer);
			// This condition must match the one in GetSpecificByteLength, or the computed length
			// will disagree with the bytes actually written.
			if (HasValue)
				writer.Write(Value);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public TekAttributeValueTxBytesDropped CloneSpecific() {
			// The new object starts from the default constructor, so it gets its classifier there
			// and only the counter needs copying.
			TekAttributeValueTxBytesDropped ret = new TekAttributeValueTxBytesDropped();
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
			// A stream that ends before all 8 bytes can be read is reported as an unpack failure
			// on "Value".
			try {
				if (HasValue)
					Value = reader.ReadUInt64();
			}
			catch (Exception) {
				throw new MessageUnpackException("Value");
			}
			// Whatever follows the counter is kept rather than thrown away. The cast to int
			// assumes that remainder is under 2 GB.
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
