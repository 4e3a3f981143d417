using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an operand value which operates on the Vlan1 CoS and VID field.
    /// </summary>
    public sealed class OltRuleFieldOperandValueVlan1CosAndVid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan1CosAndVid>
    {
        /// <summary>
        /// The CoS and VID are carried together in one UInt16 with no splitting or masking here.
        /// Callers combine the two parts themselves, and the value is packed as two bytes.
        /// </summary>
        private UInt16 value;

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1CosAndVid"/> object.
        /// </summary>
        public OltRuleFieldOperandValueVlan1CosAndVid()
            : base()
        {
            value = 0;
            // The operand is set through the base property because this class's Operand setter
            // only validates and never stores anything.
            base.Operand = OltRuleFieldOperand.Vlan1CosAndVid;
        }

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1CosAndVid"/> object.
        /// </summary>
        /// <param name="value">The Vlan1 CoS and VID value to operate against.</param>
        /// <remarks>This constructor sets the operand to <see cref="OltRuleFieldOperand.Vlan1CosAndVid"/>.</remarks>
        public OltRuleFieldOperandValueVlan1CosAndVid(UInt16 value)
            : this()
        {
            // Chaining to the parameterless constructor fixes the operand before the combined
            // value is assigned.
            Value = value;
        }

        /// <summary>
        /// Gets or sets the CoS and VID value of this value operand.
        /// </summary>
        public UInt16 Value
        {
            get { return value; }
            // The parameter named value shadows the field, so the field has to be written through
            // this.
            set { this.value = value; }
        }

        /// <summary>
        /// Gets or sets the operand of this value.
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">Attempt to change the operand to a value incompatible with this instance.</exception>
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            // The operand is fixed by the type. Assigning Vlan1CosAndVid is a no-op, and assigning
            // any other operand throws.
            set
            {
                if (value != OltRuleFieldOperand.Vlan1CosAndVid)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan1CosAndVid");
            }
        }

        /// <summary>
        /// Compares this value with another <see cref="OltRuleFieldOperandValueVlan1CosAndVid"/> object.
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleFieldOperandValueVlan1CosAndVid"/> object.</param>
        /// <returns><c>true</c> if values are equal. <c>false</c> otherwise.</returns>
        public bool Equals(OltRuleFieldOperandValueVlan1CosAndVid other)
        {
            if ((object)other == null)
                return false;

            // Equality requires the base state to match as well as the combined value.
            if (base.Equals(other))
            {
                return Value.Equals(other.Value);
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
            return ((object)other != null && typeof(OltRuleFieldOperandValueVlan1CosAndVid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan1CosAndVid)other));
        }

        /// <summary>
        /// Pack this object into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to write binary data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base part comes first and the two bytes of the combined value follow it.
            base.Pack(writer);

            // The value is written little-endian, for example 0x2064 becomes the bytes 64 20.
            writer.Write(this.Value);
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1CosAndVid"/> instance.</returns>
        public OltRuleFieldOperandValueVlan1CosAndVid CloneSpecific()
        {
            OltRuleFieldOperandValueVlan1CosAndVid val = new OltRuleFieldOperandValueVlan1CosAndVid();
            val.Value = Value;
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
            Value = reader.ReadUInt16();
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1CosAndVid"/> instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
