using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the OltRuleActionCopyOutputField class.
	/// </summary>
    public class OltRuleActionCopyOutputField : OltRuleAction, IEquatable<OltRuleActionCopyOutputField>
    {
		/// <summary>
		/// A rule action whose payload is three bytes: the operand to affect, the field to copy
		/// from, and a reserved byte.
		/// </summary>
		private OltRuleFieldOperand operand;
		private OltFieldSelect source;
		private Byte reserved;

		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionCopyOutputField()
		{
			// Defaults used until set: the Vlan0Tpid operand, the Reserved source and a zero
			// reserved byte.
			operand = OltRuleFieldOperand.Vlan0Tpid;
			source = OltFieldSelect.Reserved;
			reserved = 0;
			
			base.Action = OltRuleCmd.CopyOutputField;
		}

		/// <summary>
		/// Initialize a new instance with the given values.
		/// </summary>
		public OltRuleActionCopyOutputField(OltRuleFieldOperand operand, OltFieldSelect source, Byte reserved) : this()
		{
            this.Operand = operand;
            this.Source = source;
            this.Reserved = reserved;
		}

		/// <summary>
		/// Gets or sets the operand field.
		/// </summary>
		/// <value>The operand value.</value>
		public OltRuleFieldOperand Operand
		{
			get
			{
				return operand;
			}
			set
			{
				if (value == this.Operand)
					return;
				
				this.operand = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Operand"));
			}
		}

		/// <summary>
		/// Gets or sets the source field.
		/// </summary>
		/// <value>The source value.</value>
		public OltFieldSelect Source
		{
			get
			{
				return source;
			}
			set
			{
				if (value == this.Source)
					return;
				
				this.source = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Source"));
			}
		}

		/// <summary>
		/// Gets or sets the reserved field.
		/// </summary>
		/// <value>The reserved value.</value>
		public Byte Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				if (value == this.Reserved)
					return;
				
				this.reserved = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
        /// <summary>
        /// Gets or sets the Rule Action Command.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Any value other than CopyOutputField throws; the matching value is accepted but
                // stores nothing.
                if (value != OltRuleCmd.CopyOutputField)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from CopyOutputField");
            }
        }

		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public bool Equals(OltRuleActionCopyOutputField other)
		{			
			if (other == null)
				return false;
			
			return base.Equals(other) && ((this.Operand.Equals(other.Operand)) && (this.Source.Equals(other.Source)) && (this.Reserved.Equals(other.Reserved)));
		}
		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public override bool Equals(OltRuleAction other)
		{
			// Other rule action types are never equal to this one, even with the same bytes.
			return other != null && typeof(OltRuleActionCopyOutputField).IsAssignableFrom(other.GetType()) && this.Equals((OltRuleActionCopyOutputField)other);
			
		}

		#region Packable Interface

		/// <summary>
		/// Packs the current object into a <see cref="BinaryWriter"/>, which ultimately packs the object into a byte array.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to pack the object into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			
			// Both enums are cast to a single byte each, so their values must fit in 0 to 255 to
			// round-trip.
			writer.Write((byte)this.Operand);
			writer.Write((byte)this.Source);
			writer.Write(this.Reserved);
		}

        /// <summary>
        /// Create a copy of the current object for only this type, without the base object data.
        /// </summary>
        /// <returns>
        /// A copy of this object.
        /// </returns>
        /// <remarks>This function creates a copy of the current object. The difference from the standard <see cref="Object.MemberwiseClone"/> is that this is a deep copy, meaning all dependent objects are also cloned.</remarks>
        public OltRuleActionCopyOutputField CloneSpecific()
        {
            // The new clone already carries the CopyOutputField command from its constructor.
            OltRuleActionCopyOutputField clone = new OltRuleActionCopyOutputField();
            clone.Operand = this.Operand;
            clone.Source = this.Source;
            clone.Reserved = this.Reserved;
            return clone;
        }

		/// <summary>
		/// Gets the length in bytes of the data in this object.
		/// </summary>
		/// <returns>A value indicating the length of the data in the packed object.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// Three single bytes, for operand, source and reserved: 3 bytes after the base data.
			length +=1;
			length +=1;
			length +=1;
			return length;
		}

		/// <summary>
		/// Unpacks the current object from a <see cref="BinaryReader"/>.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> to pack the object from.</param>
		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			// The byte is cast straight to the enum, so values with no named member are kept as
			// they are.
			try { this.Operand = (OltRuleFieldOperand)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Operand"); }
			try { this.Source = (OltFieldSelect)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Source"); }
			try { this.Reserved = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Reserved"); }
			// Trailing bytes past the three fields go into unparsedBytes.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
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
