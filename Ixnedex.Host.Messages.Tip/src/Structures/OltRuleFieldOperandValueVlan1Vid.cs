using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an operand value which operates on the Vlan1 VID field.
    /// </summary>
    public sealed class OltRuleFieldOperandValueVlan1Vid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan1Vid>
    {
        /// <summary>
        /// This is packed as two bytes. No limit is enforced, so any UInt16 is kept as given.
        /// </summary>
        private UInt16 vid;

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1Vid"/> object.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Vid()
            : base()
        {
            vid = 0;
            // The operand is set through the base property because this class's Operand setter
            // only validates and never stores anything.
            base.Operand = OltRuleFieldOperand.Vlan1Vid;
        }

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1Vid"/> object.
        /// </summary>
        /// <param name="vid">The Vlan1 VID value to operate against.</param>
        /// <remarks>This constructor sets the operand to <see cref="OltRuleFieldOperand.Vlan1Vid"/>.</remarks>
        public OltRuleFieldOperandValueVlan1Vid(UInt16 vid)
            : this()
        {
            // Chaining to the parameterless constructor fixes the operand before the VID is
            // assigned.
            Vid = vid;
        }

        /// <summary>
        /// Gets or sets the VID value of this value operand.
        /// </summary>
        public UInt16 Vid
        {
            get { return vid; }
            set { vid = value; }
        }

        /// <summary>
        /// Gets or sets the operand of this value.
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">Attempt to change the operand to a value incompatible with this instance.</exception>
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            // The operand is fixed by the type. Assigning Vlan1Vid is a no-op, and assigning any
            // other operand throws.
            set
            {
                if (value != OltRuleFieldOperand.Vlan1Vid)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan1Vid");
            }
        }

        /// <summary>
        /// Compares this value with another <see cref="OltRuleFieldOperandValueVlan1Vid"/> object.
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleFieldOperandValueVlan1Vid"/> object.</param>
        /// <returns><c>true</c> if values are equal. <c>false</c> otherwise.</returns>
        public bool Equals(OltRuleFieldOperandValueVlan1Vid other)
        {
            if ((object)other == null)
                return false;

            // Equality requires the base state to match as well as the VID.
            if (base.Equals(other))
            {
                return Vid.Equals(other.Vid);
            }
            else
                return false;
        }

        /// <summary>
        /// Compares this value with another <see cref="OltRuleFieldOperandValue"/> object.
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleFieldOperandValue"/> object.</param>
        /// <returns><c>true</c> if values are equal. <c>false</c> otherwise.</returns>
        public override bool Equals(OltRuleFieldOperandValue other)
        {
            // A null or a value of another operand type compares unequal rather than throwing.
            return ((object)other != null && typeof(OltRuleFieldOperandValueVlan1Vid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan1Vid)other));
        }

        /// <summary>
        /// Pack this object into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to write binary data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base part comes first and the two VID bytes follow it.
            base.Pack(writer);

            writer.Write(this.Vid);
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1Vid"/> instance.</returns>
        public OltRuleFieldOperandValueVlan1Vid CloneSpecific()
        {
            OltRuleFieldOperandValueVlan1Vid val = new OltRuleFieldOperandValueVlan1Vid();
            val.Vid = Vid;
            return val;
        }

        /// <summary>
        /// This must equal the number of bytes that Pack writes after the base part, which is 2.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            Int32 _bytelen = 0;

            _bytelen += 2;

            return _bytelen;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Mirrors Pack. An EndOfStreamException propagates on truncated input.
            Vid = reader.ReadUInt16();
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1Vid"/> instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
