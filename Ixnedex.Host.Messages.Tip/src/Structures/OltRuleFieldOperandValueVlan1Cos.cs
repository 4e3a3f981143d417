using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an operand value which operates on the Vlan1 CoS field.
    /// </summary>
    public sealed class OltRuleFieldOperandValueVlan1Cos : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan1Cos>
    {
        /// <summary>
        /// This is packed as a single byte. No range is enforced, so any value from 0 to 255 is
        /// kept, not only 0 to 7.
        /// </summary>
        private Byte cos;

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1Cos"/> object.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Cos()
            : base()
        {
            cos = 0;
            // The operand is set through the base property because this class's Operand setter
            // only validates and never stores anything.
            base.Operand = OltRuleFieldOperand.Vlan1Cos;
        }

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1Cos"/> object.
        /// </summary>
        /// <param name="cos">The Vlan1 CoS value to operate against.</param>
        /// <remarks>This constructor sets the operand to <see cref="OltRuleFieldOperand.Vlan1Cos"/>.</remarks>
        public OltRuleFieldOperandValueVlan1Cos(Byte cos)
            : this()
        {
            // Chaining to the parameterless constructor fixes the operand before the CoS is
            // assigned.
            Cos = cos;
        }

        /// <summary>
        /// Gets or sets the CoS value of this value operand.
        /// </summary>
        public Byte Cos
        {
            get { return cos; }
            set { cos = value; }
        }

        /// <summary>
        /// Gets or sets the operand of this value.
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">Attempt to change the operand to a value incompatible with this instance.</exception>
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            // The operand is fixed by the type. Assigning Vlan1Cos is a no-op, and assigning any
            // other operand throws.
            set
            {
                if (value != OltRuleFieldOperand.Vlan1Cos)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan1Cos");
            }
        }

        /// <summary>
        /// Compares this value with another <see cref="OltRuleFieldOperandValueVlan1Cos"/> object.
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleFieldOperandValueVlan1Cos"/> object.</param>
        /// <returns><c>true</c> if values are equal. <c>false</c> otherwise.</returns>
        public bool Equals(OltRuleFieldOperandValueVlan1Cos other)
        {
            if ((object)other == null)
                return false;

            // Equality requires the base state to match as well as the CoS.
            if (base.Equals(other))
            {
                return Cos.Equals(other.Cos);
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
            return ((object)other != null && typeof(OltRuleFieldOperandValueVlan1Cos).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan1Cos)other));
        }

        /// <summary>
        /// Pack this object into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to write binary data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base part comes first and the single CoS byte follows it.
            base.Pack(writer);

            writer.Write(this.Cos);
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1Cos"/> instance.</returns>
        public OltRuleFieldOperandValueVlan1Cos CloneSpecific()
        {
            OltRuleFieldOperandValueVlan1Cos val = new OltRuleFieldOperandValueVlan1Cos();
            val.Cos = Cos;
            return val;
        }

        /// <summary>
        /// This is 1, unlike the two-byte siblings, because Cos is a Byte. It must match what Pack
        /// writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            Int32 _bytelen = 0;

            _bytelen += 1;

            return _bytelen;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads exactly one byte to mirror Pack. An EndOfStreamException propagates if the
            // stream is empty.
            Cos = reader.ReadByte();
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1Cos"/> instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
