using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Std_Mpcp_Mac_CtrlFrames_Tx
	/// </summary>
	public class TekAttributeValueStdMpcpMacCtrlFramesTx : TekAttributeValueBase, IEquatable<TekAttributeValueStdMpcpMacCtrlFramesTx> {
		
		/// <summary>
		/// Contractor for setting up default values for the Attribute_Std_Mpcp_Mac_CtrlFrames_Tx object
		/// </summary>
		public TekAttributeValueStdMpcpMacCtrlFramesTx()
			: base() {
#pragma warning disable 162, 163, 612
			// The backing field is set directly so that construction raises no property change
			// notification.
			value = 0UL;
			// The classifier is set through the base, because the override below rejects changes
			// and stores nothing.
			base.Leaf = TekLeafAttribute.StdMpcpMacCtrlFramesTx;
#pragma warning restore 162, 163, 612
		}
		
		/// <summary>
		/// Complex Constructor for Attribute_Std_Mpcp_Mac_CtrlFrames_Tx
		/// </summary>
		public TekAttributeValueStdMpcpMacCtrlFramesTx(ulong value) : this() {
#pragma warning disable 612
			// The property's setter is used; passing zero leaves the constructor's default in
			// place and sends no notification.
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
				// Setting the value it already has returns before notifying, so only real changes
				// are reported.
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
				// Once widthCache reaches 128, the frame counter is left out of packing, unpacking
				// and the computed length.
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
				// Only this leaf is accepted here, and nothing is stored; any other value throws,
				// keeping the classifier fixed.
				if (value != TekLeafAttribute.StdMpcpMacCtrlFramesTx)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMpcpMacCtrlFramesTx");
#pragma warning restore 612
			}
		}
		
		/// <summary>
		/// Gets a boolean value that represents whether or not this object is equal to another.
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>True if the objects are equal, otherwise false.</returns>
		public bool Equals(TekAttributeValueStdMpcpMacCtrlFramesTx other) {
            if ((object)other == null)
                return false;
            // Presence is compared as well as the count, so a carried field and an omitted field
            // with the same number are unequal.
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
            // Derived instances also pass this type test and are then compared as this type.
            if ((object)other != null && typeof(TekAttributeValueStdMpcpMacCtrlFramesTx).IsAssignableFrom(other.GetType()))
                return Equals((TekAttributeValueStdMpcpMacCtrlFramesTx)other);
            return false;
        }
		
		/// <summary>
		/// Packs this structure into a binary writer
		/// </summary>
		/// <param name="writer">The writer to pack the structure into</param>
		public override void Pack(BinaryWriter writer) {
			// The base is written first; unpacking relies on the counter following it.
			base.Pack(writer);
			// This presence check must match the one in GetSpecificByteLength, so the declared
			// length agrees with what is written.
			if (HasValue)
				writer.Write(Value);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public TekAttributeValueStdMpcpMacCtrlFramesTx CloneSpecific() {
			// The default constructor gives the copy its classifier, so only the count needs
			// copying.
			TekAttributeValueStdMpcpMacCtrlFramesTx ret = new TekAttributeValueStdMpcpMacCtrlFramesTx();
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
			// Input that is too short for 8 bytes turns into an unpack exception that names
			// "Value".
			try {
				if (HasValue)
					Value = reader.ReadUInt64();
			}
			catch (Exception) {
				throw new MessageUnpackException("Value");
			}
			// Trailing bytes after the counter are kept. The length is cast to int, which limits
			// the remainder to below 2 GB.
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
