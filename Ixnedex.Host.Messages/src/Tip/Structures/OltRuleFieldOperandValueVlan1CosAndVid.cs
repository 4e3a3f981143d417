using System;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the OltRuleFieldOperandValueVlan1CosAndVid class.
	/// </summary>
    public class OltRuleFieldOperandValueVlan1CosAndVid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan1CosAndVid>
    {
		/// <summary>
		/// A field operand value for Vlan1CosAndVid, holding CoS and VID together in one 16-bit
		/// value.
		/// </summary>
		private UInt16 value;

		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleFieldOperandValueVlan1CosAndVid()
		{
			value = 0;
			
			// Fixes the operand; the Operand override below refuses any other.
			base.Operand = OltRuleFieldOperand.Vlan1CosAndVid;
		}

		/// <summary>
		/// Initialize a new instance with the given values.
		/// </summary>
		public OltRuleFieldOperandValueVlan1CosAndVid(UInt16 value) : this()
		{
            this.Value = value;
		}

		/// <summary>
		/// Gets or sets the value field.
		/// </summary>
		/// <value>The value value.</value>
		public UInt16 Value
		{
			get
			{
				return value;
			}
			set
			{
				// Here value is the setter's argument, and this.value is the field behind it.
				if (value == this.Value)
					return;
				
				this.value = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}
        /// <summary>
        /// Gets or sets the Rule Operand.
        /// </summary>
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            set
            {
                // Any operand other than Vlan1CosAndVid throws; the matching one stores nothing.
                if (value != OltRuleFieldOperand.Vlan1CosAndVid)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan1CosAndVid");
            }
        }

		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public bool Equals(OltRuleFieldOperandValueVlan1CosAndVid other)
		{			
			if (other == null)
				return false;
			
			return base.Equals(other) && ((this.Value.Equals(other.Value)));
		}
		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public override bool Equals(OltRuleFieldOperandValue other)
		{
			// Only this type or a subclass of it can compare equal.
			return other != null && typeof(OltRuleFieldOperandValueVlan1CosAndVid).IsAssignableFrom(other.GetType()) && this.Equals((OltRuleFieldOperandValueVlan1CosAndVid)other);
			
		}

		#region Packable Interface

		/// <summary>
		/// Packs the current object into a <see cref="BinaryWriter"/>, which ultimately packs the object into a byte array.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to pack the object into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			
			// Written as two bytes, low byte first, after the base data.
			writer.Write(this.Value);
		}

        /// <summary>
        /// Create a copy of the current object for only this type, without the base object data.
        /// </summary>
        /// <returns>
        /// A copy of this object.
        /// </returns>
        /// <remarks>This function creates a copy of the current object. The difference from the standard <see cref="Object.MemberwiseClone"/> is that this is a deep copy, meaning all dependent objects are also cloned.</remarks>
        public OltRuleFieldOperandValueVlan1CosAndVid CloneSpecific()
        {
            OltRuleFieldOperandValueVlan1CosAndVid clone = new OltRuleFieldOperandValueVlan1CosAndVid();
            clone.Value = this.Value;
            return clone;
        }

		/// <summary>
		/// Gets the length in bytes of the data in this object.
		/// </summary>
		/// <returns>A value indicating the length of the data in the packed object.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// Two bytes for the UInt16 value.
			length +=2;
			return length;
		}

		/// <summary>
		/// Unpacks the current object from a <see cref="BinaryReader"/>.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> to pack the object from.</param>
		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			// Unlike the rule action classes, leftover bytes are not saved in unparsedBytes here.
			try { this.Value = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Value"); }
		}

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
	}
}
