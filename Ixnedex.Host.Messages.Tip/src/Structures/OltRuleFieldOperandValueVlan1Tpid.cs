using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an operand value which operates on the Vlan1 TPID field.
    /// </summary>
    public sealed class OltRuleFieldOperandValueVlan1Tpid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan1Tpid>
    {
        /// <summary>
        /// This is packed as two bytes, and any UInt16 is accepted.
        /// </summary>
        private UInt16 tpid;

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1Tpid"/> object.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Tpid()
            : base()
        {
            tpid = 0;
            // The operand is set through the base property because this class's Operand setter
            // only validates and never stores anything.
            base.Operand = OltRuleFieldOperand.Vlan1Tpid;
        }

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan1Tpid"/> object.
        /// </summary>
        /// <param name="tpid">The Vlan1 TPID value to operate against.</param>
        /// <remarks>This constructor sets the operand to <see cref="OltRuleFieldOperand.Vlan1Tpid"/>.</remarks>
        public OltRuleFieldOperandValueVlan1Tpid(UInt16 tpid)
            : this()
        {
            // Chaining to the parameterless constructor fixes the operand before the TPID is
            // assigned.
            Tpid = tpid;
        }

        /// <summary>
        /// Gets or sets the TPID value of this value operand.
        /// </summary>
        public UInt16 Tpid
        {
            get { return tpid; }
            set { tpid = value; }
        }

        /// <summary>
        /// Gets or sets the operand of this value.
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">Attempt to change the operand to a value incompatible with this instance.</exception>
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            // The operand is fixed by the type. Assigning Vlan1Tpid is a no-op, and assigning any
            // other operand throws.
            set
            {
                if (value != OltRuleFieldOperand.Vlan1Tpid)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan1Tpid");
            }
        }

        /// <summary>
        /// Compares this value with another <see cref="OltRuleFieldOperandValueVlan1Tpid"/> object.
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleFieldOperandValueVlan1Tpid"/> object.</param>
        /// <returns><c>true</c> if values are equal. <c>false</c> otherwise.</returns>
        public bool Equals(OltRuleFieldOperandValueVlan1Tpid other)
        {
            if ((object)other == null)
                return false;

            // Equality requires the base state to match as well as the TPID.
            if (base.Equals(other))
            {
                return Tpid.Equals(other.Tpid);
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
            return ((object)other != null && typeof(OltRuleFieldOperandValueVlan1Tpid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan1Tpid)other));
        }

        /// <summary>
        /// Pack this object into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to write binary data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base part comes first and the two TPID bytes follow it, in the same order that
            // unpacking reads them.
            base.Pack(writer);

            // The value is written little-endian, for example 0x88A8 becomes the bytes A8 88.
            writer.Write(this.Tpid);
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1Tpid"/> instance.</returns>
        public OltRuleFieldOperandValueVlan1Tpid CloneSpecific()
        {
            OltRuleFieldOperandValueVlan1Tpid val = new OltRuleFieldOperandValueVlan1Tpid();
            val.Tpid = Tpid;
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
            Tpid = reader.ReadUInt16();
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan1Tpid"/> instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
