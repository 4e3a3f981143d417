/*
 * Supplies the message framework with names, the Classification category and the field list for
 * OltRuleFieldOperandValueVlan1CosAndVid, which has one UInt16 field called Value and no length
 * field. The nested ValueFieldDescriptor reads or writes Value on a parent given as object. It
 * first rejects null with ArgumentNullException and any other type with ArgumentException. The
 * stored value is what Pack emits as two bytes after the base fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class OltRuleFieldOperandValueVlan1CosAndVidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan1CosAndVid>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValueVlan1CosAndVid"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value Vlan1 Cos And Vid"; }
        }

        public override string Description
        {
            get { return "A value to operate on the 'Vlan1CosAndVid' operand type"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // Returning null means no length field is declared for this structure.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call allocates a new array containing a single new ValueFieldDescriptor.
            return new IFieldDescriptor[] { 
                new ValueFieldDescriptor(),
            };
        }

        private sealed class ValueFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "Value"; }
            }

            public override string LongName
            {
                get { return "Value"; }
            }

            public override string Description
            {
                get { return "The value to modify the CoS/VID field with"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The structure class is sealed, so IsAssignableFrom accepts only an
                // OltRuleFieldOperandValueVlan1CosAndVid. For example, an
                // OltRuleFieldOperandValueVlan1Vid parent is rejected with ArgumentException.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1CosAndVid).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleFieldOperandValueVlan1CosAndVid)parent).Value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The combined CoS and VID bits are stored as one UInt16 through the Value
                // property without being split or range-checked.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1CosAndVid).IsAssignableFrom(parent.GetType()))
                    ((OltRuleFieldOperandValueVlan1CosAndVid)parent).Value = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
