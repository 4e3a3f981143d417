using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Power_Mon_Tx_Bias
	/// </summary>
	public class TekAttributeValuePowerMonTxBias : TekAttributeValueBase, IEquatable<TekAttributeValuePowerMonTxBias> {
		
		/// <summary>
		/// Contractor for setting up default values for the Attribute_Power_Mon_Tx_Bias object
		/// </summary>
		public TekAttributeValuePowerMonTxBias()
			: base() {
#pragma warning disable 162, 163, 612
			// The backing field is assigned directly so that construction raises no notification.
			bias = 0UL;
			// The classifier is set on the base because the override below rejects changes and
			// stores nothing.
			base.Leaf = TekLeafAttribute.PowerMonTxBias;
#pragma warning restore 162, 163, 612
		}
		
		/// <summary>
		/// Complex Constructor for Attribute_Power_Mon_Tx_Bias
		/// </summary>
		public TekAttributeValuePowerMonTxBias(ulong bias) : this() {
#pragma warning disable 612
			// Passing zero matches the default that is already set, so no notification is raised.
			this.Bias = bias;
#pragma warning restore 612
		}
#region Private Values
		private ulong bias;
#endregion
		
		/// <summary>
		/// Gets or sets the Bias. Optional values will return the default value if HasBias is false
		/// </summary>
		public ulong Bias {
			get {
				return bias;
			}
			set {
				// Assigning an unchanged bias returns early without notifying listeners.
				if (value == Bias)
					return;
				bias = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Bias"));
			}
		}
		
		/// <summary>
		/// If false, Bias will not be included in the binary representation of this structure
		/// </summary>
		public bool HasBias {
			get {
				// A widthCache of 128 or more drops Bias from packing, unpacking and the computed
				// length.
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
				// Only this leaf is accepted, and nothing is stored; any other classifier throws.
				if (value != TekLeafAttribute.PowerMonTxBias)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PowerMonTxBias");
#pragma warning restore 612
			}
		}
		
		/// <summary>
		/// Gets a boolean value that represents whether or not this object is equal to another.
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>True if the objects are equal, otherwise false.</returns>
		public bool Equals(TekAttributeValuePowerMonTxBias other) {
            if ((object)other == null)
                return false;
            // Presence is compared as well as the bias, so equal numbers with different presence
            // are not equal.
            if (base.Equals(other) && Bias.Equals(other.Bias) && HasBias == other.HasBias) return true;
            return false;
        }
		#region TekAttributeValueBase Overrides
		/// <summary>
		/// Gets a boolean value that represents whether or not this object is equal to another.
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>True if the objects are equal, otherwise false.</returns>
		public override bool Equals(TekAttributeValueBase other) {
            // Instances of derived types also pass this test and are compared as this type.
            if ((object)other != null && typeof(TekAttributeValuePowerMonTxBias).IsAssignableFrom(other.GetType()))
                return Equals((TekAttributeValuePowerMonTxBias)other);
            return false;
        }
		
		/// <summary>
		/// Packs this structure into a binary writer
		/// </summary>
		/// <param name="writer">The writer to pack the structure into</param>
		public override void Pack(BinaryWriter writer) {
			// The base fields are written before Bias, in the order that unpacking reads them.
			base.Pack(writer);
			// This check must stay in step with GetSpecificByteLength so the length matches the
			// output.
			if (HasBias)
				writer.Write(Bias);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public TekAttributeValuePowerMonTxBias CloneSpecific() {
			// The default constructor supplies the classifier, so only Bias needs copying.
			TekAttributeValuePowerMonTxBias ret = new TekAttributeValuePowerMonTxBias();
			ret.Bias = this.Bias;
			return ret;
		}
		
		/// <summary>
		/// Determines the length of this structures variable fields.
		/// </summary>
		/// <returns>The length (in octets) of this structure's variable fields</returns>
		protected override int GetSpecificByteLength() {
			int len = 0;
			if (HasBias)
				len += sizeof(ulong);
			return len;
		}
		
		/// <summary>
		/// Unpacks the object values from a stream.
		/// </summary>
		/// <param name="reader">The reader to unpack the values from</param>
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			// Input too short for 8 bytes is reported as an unpack exception naming "Bias".
			try {
				if (HasBias)
					Bias = reader.ReadUInt64();
			}
			catch (Exception) {
				throw new MessageUnpackException("Bias");
			}
			// Remaining bytes after Bias are kept, with the remainder limited to under 2 GB by the
			// int cast.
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
