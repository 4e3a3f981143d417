/*
 * Defines the shared layout for rule field operand values: a single operand byte followed by
 * operand-specific data that a subclass decodes. Unlike rule actions there is no length byte and
 * no reader wrapping, so each subclass reads its fields straight from the caller's reader.
 * StaticUnpack reads the operand byte, builds the matching subclass and throws
 * NotSupportedException for codes it does not recognize. Pack writes the operand byte and
 * overrides append their fields after it. Sizes add a one-byte common part to the subclass's field
 * size.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class describing the value for a rule field operand.
    /// </summary>
    /// <remarks>
    /// 
    /// Derived classes allow specific rule field operands to be filtered on.
    /// 
    /// This object is polymorphic.  The value of its Operand property controls which type of 
    /// Action Value is to be instantiated, and how to perform serialization, cloning and equality
    /// comparison.  Depending on the Operand, some or none of the properties will have meaning.
    /// 
    /// 
    /// </remarks>
    public abstract class OltRuleFieldOperandValue : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltRuleFieldOperandValue>
    {
        /// <summary>
        /// Backing field for Operand. The constructor seeds it with Vlan0Tpid, and subclass
        /// constructors overwrite it with their own operand.
        /// </summary>
        private OltRuleFieldOperand operand;
        /// <summary>
        /// Reads the operand-specific fields from the same reader, positioned just after the
        /// operand byte.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        public abstract object Clone();
        /// <summary>
        /// Size of the subclass's own fields, excluding the operand byte.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        public OltRuleFieldOperandValue() : base()
        {
            operand = OltRuleFieldOperand.Vlan0Tpid;
        }

        /// <summary>
        /// The name of the Rule Field Operand.
        /// </summary>
        public virtual OltRuleFieldOperand Operand
        {
            get { return this.operand; }
            set
            {
                // Returning early on an equal value means no PropertyChanged event is raised.
                if (value == this.Operand)
                    return;
                this.operand = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Operand"));
            }
        }
        public virtual bool Equals(OltRuleFieldOperandValue other)
        {
            if (other == null)
                return false;
            // Base equality checks only the operand; subclass overrides add the type test and
            // compare their own fields.
            return this.Operand.Equals(other.Operand);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Operand);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // The ref parameter matches OltRuleAction's, but UnpackCommonFields here never
            // replaces the reader, so the body is read from the original stream.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            
            try
            {
                // A failed read, such as at the end of the stream, surfaces as
                // MessageUnpackException naming Operand.
                this.Operand = (OltRuleFieldOperand)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Operand");
            }
            
            
        }

        public static OltRuleFieldOperandValue StaticUnpack(BinaryReader reader)
        {
            OltRuleFieldOperand operand = default(OltRuleFieldOperand);
            try
            {
                operand = (OltRuleFieldOperand)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Operand");
            }
            
            // This branch compares the raw byte with zero instead of a named member; every other
            // branch below compares with a named OltRuleFieldOperand member.
            if ((byte)operand == 0)
            {
                OltRuleFieldOperandValueVlan0Tpid value = new OltRuleFieldOperandValueVlan0Tpid();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan0Cos)
            {
                OltRuleFieldOperandValueVlan0Cos value = new OltRuleFieldOperandValueVlan0Cos();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan0Vid)
            {
                OltRuleFieldOperandValueVlan0Vid value = new OltRuleFieldOperandValueVlan0Vid();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan0CosAndVid)
            {
                OltRuleFieldOperandValueVlan0CosAndVid value = new OltRuleFieldOperandValueVlan0CosAndVid();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan1Tpid)
            {
                OltRuleFieldOperandValueVlan1Tpid value = new OltRuleFieldOperandValueVlan1Tpid();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan1Cos)
            {
                OltRuleFieldOperandValueVlan1Cos value = new OltRuleFieldOperandValueVlan1Cos();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan1Vid)
            {
                OltRuleFieldOperandValueVlan1Vid value = new OltRuleFieldOperandValueVlan1Vid();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.Vlan1CosAndVid)
            {
                OltRuleFieldOperandValueVlan1CosAndVid value = new OltRuleFieldOperandValueVlan1CosAndVid();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            if (operand == OltRuleFieldOperand.IPv4ToS)
            {
                OltRuleFieldOperandValueIPv4ToS value = new OltRuleFieldOperandValueIPv4ToS();
                value.Operand = operand;
                value.UnpackClassifiedFields(reader);
                return value;
            }
            
            // Unrecognized operand codes end unpacking with a NotSupportedException that carries
            // the code, rather than a MessageUnpackException or a fallback object like the one
            // OltRuleAction.StaticUnpack returns.
            throw new NotSupportedException(String.Format("Could not unpack OltRuleFieldOperandValueinvalid classifier encountered ({0})", operand));
        }
        /// <summary>
        /// The common part is only the operand byte, so GetByteLength is 1 plus the subclass's
        /// size; a Vlan0Cos value packs to 1 + 1 = 2 bytes.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int result = 0;
            result++;// this.Operand
            return result;
        }
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

    }
}
