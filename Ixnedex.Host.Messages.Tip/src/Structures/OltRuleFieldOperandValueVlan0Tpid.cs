using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an operand value which operates on the Vlan0 TPID field.
    /// </summary>
    public sealed class OltRuleFieldOperandValueVlan0Tpid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan0Tpid>
    {
        /// <summary>
        /// This is packed as exactly two bytes, so the full UInt16 range is accepted here with no
        /// range check.
        /// </summary>
        private UInt16 tpid;

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan0Tpid"/> object.
        /// </summary>
        public OltRuleFieldOperandValueVlan0Tpid()
            : base()
        {
            tpid = 0;
            // The operand is set through the base property because this class's own Operand setter
            // only validates and never stores anything.
            base.Operand = OltRuleFieldOperand.Vlan0Tpid;
        }

        /// <summary>
        /// Initializes an instance of an <see cref="OltRuleFieldOperandValueVlan0Tpid"/> object.
        /// </summary>
        /// <param name="tpid">The Vlan0 TPID value to operate against.</param>
        /// <remarks>This constructor sets the operand to <see cref="OltRuleFieldOperand.Vlan0Tpid"/>.</remarks>
        public OltRuleFieldOperandValueVlan0Tpid(UInt16 tpid)
            : this()
        {
            // Chaining to the parameterless constructor sets the operand before the TPID is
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
            // The operand is fixed by the type. Assigning Vlan0Tpid is accepted and has no effect,
            // and assigning any other operand throws, so the operand can never disagree with the
            // payload layout.
            set
            {
                if (value != OltRuleFieldOperand.Vlan0Tpid)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0Tpid");
            }
        }

        /// <summary>
        /// Compares this value with another <see cref="OltRuleFieldOperandValueVlan0Tpid"/> object.
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleFieldOperandValueVlan0Tpid"/> object.</param>
        /// <returns><c>true</c> if values are equal. <c>false</c> otherwise.</returns>
        public bool Equals(OltRuleFieldOperandValueVlan0Tpid other)
        {
            if ((object)other == null)
                return false;

            // The base comparison runs first, so two values with the same TPID are only equal if
            // the base state also matches.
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
            return ((object)other != null && typeof(OltRuleFieldOperandValueVlan0Tpid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan0Tpid)other));
        }

        /// <summary>
        /// Pack this object into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The writer to write binary data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base part is written first and the two TPID bytes follow it. Unpacking must read
            // the fields in this same order.
            base.Pack(writer);

            // BinaryWriter writes the UInt16 little-endian, for example 0x8100 becomes the bytes
            // 00 81.
            writer.Write(this.Tpid);
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan0Tpid"/> instance.</returns>
        public OltRuleFieldOperandValueVlan0Tpid CloneSpecific()
        {
            // The new instance gets its operand from the constructor, and only the TPID is copied
            // across.
            OltRuleFieldOperandValueVlan0Tpid val = new OltRuleFieldOperandValueVlan0Tpid();
            val.Tpid = Tpid;
            return val;
        }

        /// <summary>
        /// Returns the size of the payload after the base part. This must stay equal to the number
        /// of bytes that Pack writes here, which is 2 for the UInt16.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            Int32 _bytelen = 0;

            _bytelen += 2;

            return _bytelen;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads two bytes little-endian to mirror Pack. An EndOfStreamException propagates if
            // fewer than two bytes remain.
            Tpid = reader.ReadUInt16();
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>A new <see cref="OltRuleFieldOperandValueVlan0Tpid"/> instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
