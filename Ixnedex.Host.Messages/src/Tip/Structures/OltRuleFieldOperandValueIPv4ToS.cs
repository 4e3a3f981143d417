using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// <para>
    /// Replace existing IPv4 ToS field with the specified 8-bit
    /// value.
    /// </para>
    /// </summary>
    public class OltRuleFieldOperandValueIPv4ToS : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueIPv4ToS>
    {
        private byte tos;
        public OltRuleFieldOperandValueIPv4ToS()
        {
            tos = 0;
            // The operand is written through base.Operand because this class's override rejects
            // every value other than IPv4ToS.
            base.Operand = OltRuleFieldOperand.IPv4ToS;
        }
        /// <summary>
        /// <para><b>Parameter:</b> tos - The value to modify the IPv4 ToS field with</para>
        /// </summary>
        public OltRuleFieldOperandValueIPv4ToS(byte tos)
            : this()
        {
            this.Tos = tos;
        }
        public byte Tos
        {
            get { return tos; }
            set
            {
                if (value == Tos) return;
                tos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tos"));
            }
        }
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            // The setter stores nothing: setting IPv4ToS again does nothing, and any other value
            // throws, which keeps the operand fixed.
            set
            {
                if (value != OltRuleFieldOperand.IPv4ToS) throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv4ToS");
            }
        }

        /// <summary>
        /// Determines whether the specified Ixnedex.Host.Messages.Tip.Structures.OltRuleFieldOperandValueIPv4ToS is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// A <see cref="OltRuleFieldOperandValueIPv4ToS"/>
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/> that is true if this instance is equal to other, false otherwise
        /// </returns>
        public bool Equals(OltRuleFieldOperandValueIPv4ToS other)
        {
            if (other == null) return false;
            // Compares the base fields and the ToS byte.
            return (base.Equals(other) && (Tos == other.Tos));
        }
        public override bool Equals(OltRuleFieldOperandValue other)
        {
            // Type check before the cast, so values of other operand types compare as unequal
            // rather than throwing.
            return (other != null) && typeof(OltRuleFieldOperandValueIPv4ToS).IsAssignableFrom(other.GetType()) && this.Equals((OltRuleFieldOperandValueIPv4ToS)other);
        }
        /// <summary>
        /// <para>
        /// Writes the object to a stream writer in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> writer - BinaryWriter to serialize the object to
        /// </para>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The base header is written first and the ToS byte after it, which matches the
            // base-then-specific unpack order.
            base.Pack(writer);
            writer.Write(this.Tos);
        }
        /// <summary>
        /// <para>
        /// Creates a deep copy of the current Ixnedex.Host.Messages.Tip.Structures.OltRuleFieldOperandValueIPv4ToS object
        /// </para>
        /// </summary>
        public OltRuleFieldOperandValueIPv4ToS CloneSpecific()
        {
            OltRuleFieldOperandValueIPv4ToS newObject = new OltRuleFieldOperandValueIPv4ToS();
            newObject.Tos = this.Tos;
            return newObject;
        }
        
        /// <summary>
        /// The number of bytes of data that this structure requires to pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Only the single ToS byte is counted here; the base adds its own length.
            int retVal = 0;
            retVal += 1;
            return retVal;
        }
        
        /// <summary>
        /// <para>
        /// Unpacks the version-specific data fields of the structure.
        /// Overridden by classes derived from OltRuleFieldOperandValueIPv4ToS.
        /// </para>
        /// </summary>
        /// <param name="reader">Reader to deserialize from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // A missing byte is reported as an unpack failure on Tos.
            try
            {
                Tos = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("Tos"); }
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    /// <summary>
    /// Describes the structure type OltRuleFieldOperandValueIPv4ToS.
    /// </summary>
    internal class OltRuleFieldOperandValueIPv4ToSDescriptor : StructureDescriptor<OltRuleFieldOperandValueIPv4ToS>
    {
        public OltRuleFieldOperandValueIPv4ToSDescriptor()
            : base("OltRuleFieldOperandValueIPv4ToS", "OLT Rule Field Operand Value I Pv4 To S", "A value to operate on the 'IPv4ToS' operand type", Categories.Classification, null)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleFieldOperandValueIPv4ToS_TosFieldDescriptor(), 
            };
        }
    }

    internal class OltRuleFieldOperandValueIPv4ToS_TosFieldDescriptor : FieldDescriptor<byte, OltRuleFieldOperandValueIPv4ToS>
    {
        public OltRuleFieldOperandValueIPv4ToS_TosFieldDescriptor()
            : base("Tos", "Tos", "The value to modify the IPv4 ToS field with")
        {
        }

        /// <inheritdoc />
        public override byte GetValue(OltRuleFieldOperandValueIPv4ToS parent)
        {
            return parent.Tos;
        }

        /// <inheritdoc />
        public override void SetValue(OltRuleFieldOperandValueIPv4ToS parent, byte value)
        {
            parent.Tos = value;
        }
    }
}
