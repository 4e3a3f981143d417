/*
 * Abstract base for a value tagged with the VLAN field it acts on; the tag is the first byte on
 * the wire and subclass-specific bytes follow it. Pack writes the tag, and each subclass appends
 * its own bytes after calling base.Pack. GetByteLength adds the one tag byte to the subclass
 * length. StaticUnpack reads the tag first, creates the matching subclass, and lets that subclass
 * read only the remaining bytes. The descriptor tells the framework that the operand is the
 * classifier and maps each enumeration value to its subclass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// An operand (field) to act on an OLT rule plus a value
    /// </summary>
    public abstract class OltRuleFieldOperandValue : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltRuleFieldOperandValue>
    {
        /// <summary>
        /// OperandValue storage
        /// </summary>
        private OltRuleFieldOperand operand;

        /// <summary>
        /// Vlan0Tpid is only a default; each subclass constructor replaces it with its own tag
        /// through base.Operand.
        /// </summary>
        public OltRuleFieldOperandValue()
        {

            this.operand = OltRuleFieldOperand.Vlan0Tpid;
        }


        /// <summary>
        /// The operand/field to act on
        /// </summary>
        public virtual OltRuleFieldOperand Operand
        {
            get { return operand; }
            set { operand = value; }
        }

        /// <summary>
        /// The base compares only the operand; subclasses override this to compare their values as
        /// well.
        /// </summary>
        public virtual bool Equals(OltRuleFieldOperandValue other)
        {
            if (other == null)
                return false;

            return this.Operand.Equals(other.Operand);

        }

        public override void Pack(BinaryWriter writer)
        {

            writer.Write((byte)this.Operand);
        }

        public override void Unpack(BinaryReader reader)
        {

            // The tag must be read first because it comes before the subclass bytes. On a subclass
            // instance the tag goes through the overridden Operand setter, which in the subclasses
            // shown throws if the byte read does not match that subclass.
            UnpackCommonFields(reader);
            UnpackClassifiedFields(reader);
        }
        protected void UnpackCommonFields(BinaryReader reader)
        {

            this.Operand = (OltRuleFieldOperand)reader.ReadByte();
        }
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public static OltRuleFieldOperandValue StaticUnpack(BinaryReader reader)
        {
            //we need to read the operand now so we can instantiate the 
            //correct type
            OltRuleFieldOperand operand = OltRuleFieldOperand.Vlan0Tpid;
            // Reading the tag here selects the type before any subclass bytes are touched. The
            // reader is then positioned at the subclass fields, which is why each branch calls
            // UnpackClassifiedFields rather than Unpack.
            operand = (OltRuleFieldOperand)reader.ReadByte();
            // A byte outside the eight known operands matches no branch and ends in
            // NotSupportedException.
            if (operand == OltRuleFieldOperand.Vlan0Tpid)
            {
                var specificOperandValue = new OltRuleFieldOperandValueVlan0Tpid();
                // In the subclasses shown, this setter only checks that the value equals the
                // subclass's own tag, which is always true here.
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan0Cos)
            {
                // For example, a tag byte of 1 selects Vlan0Cos, and exactly one more byte is read
                // for its Cos value.
                var specificOperandValue = new OltRuleFieldOperandValueVlan0Cos();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan0Vid)
            {
                var specificOperandValue = new OltRuleFieldOperandValueVlan0Vid();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan0CosAndVid)
            {
                // For example, a tag byte of 3 selects Vlan0CosAndVid, and a two-byte value is
                // read after it.
                var specificOperandValue = new OltRuleFieldOperandValueVlan0CosAndVid();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan1Tpid)
            {
                var specificOperandValue = new OltRuleFieldOperandValueVlan1Tpid();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan1Cos)
            {
                var specificOperandValue = new OltRuleFieldOperandValueVlan1Cos();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan1Vid)
            {
                var specificOperandValue = new OltRuleFieldOperandValueVlan1Vid();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else if (operand == OltRuleFieldOperand.Vlan1CosAndVid)
            {
                var specificOperandValue = new OltRuleFieldOperandValueVlan1CosAndVid();
                specificOperandValue.Operand = operand;
                specificOperandValue.UnpackClassifiedFields(reader);
                return specificOperandValue;
            }
            else
                throw new NotSupportedException(String.Format("Could not unpack OltRuleFieldOperandValueinvalid classifier encountered ({0})", operand));
        }
        /// <summary>
        /// The common part is just the one-byte operand tag.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int len = 0;
            len++;
            return len;
        }
        public int GetByteLength()
        {
            // For example, a Vlan0CosAndVid value is 1 + 2 = 3 bytes long.
            return GetCommonByteLength() + this.GetSpecificByteLength();
        }
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Clone is abstract so that each subclass returns a copy of its own concrete type.
        /// </summary>
        public abstract object Clone();
    }

    /// <summary>
    /// A descriptor for the OltRuleFieldOperandValue structure.
    /// </summary>
    internal sealed class OltRuleFieldOperandValueDescriptor : ClassifiedStructureDescriptor<OltRuleFieldOperandValue, OltRuleFieldOperand>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValue"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value"; }
        }

        public override string Description
        {
            get { return "An operand (field) to act on an OLT rule plus a value"; }
        }
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Marks the operand as the field whose value decides which subclass a packed value belongs
        /// to.
        /// </summary>
        public override FieldDescriptor<OltRuleFieldOperand> ClassifierField
        {
            get { return new OperandFieldDescriptor(); }
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]{
				new OperandFieldDescriptor()
			};
        }



        /// <summary>
        /// This mapping must match the branches in StaticUnpack; adding an operand means updating
        /// both places.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OltRuleFieldOperand>> GetSubStructures()
        {
            return new[] {
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0Tpid), OltRuleFieldOperand.Vlan0Tpid),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0Cos), OltRuleFieldOperand.Vlan0Cos),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0Vid), OltRuleFieldOperand.Vlan0Vid),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0CosAndVid), OltRuleFieldOperand.Vlan0CosAndVid),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1Tpid), OltRuleFieldOperand.Vlan1Tpid),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1Cos), OltRuleFieldOperand.Vlan1Cos),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1Vid), OltRuleFieldOperand.Vlan1Vid),
				new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1CosAndVid), OltRuleFieldOperand.Vlan1CosAndVid)
			};
        }
        private class OperandFieldDescriptor : FieldDescriptor<OltRuleFieldOperand>
        {
            public override string ShortName
            {
                get { return "Operand"; }
            }

            public override string LongName
            {
                get { return "Operand"; }
            }

            public override string Description
            {
                get { return "The operand/field to act on"; }
            }

            public override OltRuleFieldOperand GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleFieldOperandValue).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleFieldOperandValue)parent).Operand;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The value goes through the virtual Operand setter, so for the subclasses shown,
            /// setting a different operand throws MessageFrameworkOperationException.
            /// </summary>
            public override void SetValue(object parent, OltRuleFieldOperand value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleFieldOperandValue).IsAssignableFrom(parent.GetType()))
                {
                    ((OltRuleFieldOperandValue)parent).Operand = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }

}
