/*
 * Publishes metadata for OltRuleFieldOperandValueVlan1Vid to the message framework: names, the
 * Classification category, no length field and a single UInt16 field named Vid. VidFieldDescriptor
 * reads or assigns Vid on a parent passed as object. It first checks for null, which raises
 * ArgumentNullException, and then for the exact type, which otherwise raises ArgumentException. A
 * value set through it becomes the two bytes Pack writes after the base fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class OltRuleFieldOperandValueVlan1VidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan1Vid>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValueVlan1Vid"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value Vlan1 Vid"; }
        }

        public override string Description
        {
            get { return "A value to operate on the 'Vlan1Vid' operand type"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // No length field exists for this structure, so null is returned.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call returns a new array holding one new VidFieldDescriptor.
            return new IFieldDescriptor[] { 
                new VidFieldDescriptor(),
            };
        }

        private sealed class VidFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "Vid"; }
            }

            public override string LongName
            {
                get { return "Vid"; }
            }

            public override string Description
            {
                get { return "The value to modify the VID field with"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // OltRuleFieldOperandValueVlan1Vid is sealed, so this check admits only that type.
                // An OltRuleFieldOperandValueVlan0Vid parent is rejected despite having the same
                // field name.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1Vid).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleFieldOperandValueVlan1Vid)parent).Vid;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The Vid setter stores the UInt16 as given, so any value from 0 to 65535 is kept.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1Vid).IsAssignableFrom(parent.GetType()))
                    ((OltRuleFieldOperandValueVlan1Vid)parent).Vid = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
