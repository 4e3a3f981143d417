/*
 * Describes the OltRuleFieldOperandValueVlan0CosAndVid structure to the message framework through
 * fixed names, the Classification category, no length field information and a single UInt16 field
 * called Value. The nested field descriptor is the only route by which generic framework code
 * reads or writes that value. It works through an untyped parent reference, so each access first
 * checks that the parent is non-null and of the described type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class OltRuleFieldOperandValueVlan0CosAndVidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan0CosAndVid>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValueVlan0CosAndVid"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value Vlan0 Cos And Vid"; }
        }

        public override string Description
        {
            get { return "A value to operate on the 'Vlan0CosAndVid' operand type"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // Null here means this structure declares no length field to the framework.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call builds a new one-element array holding a new field descriptor, so callers
            // do not share instances.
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
                // A null parent raises ArgumentNullException. A non-null object that is not an
                // OltRuleFieldOperandValueVlan0CosAndVid raises ArgumentException, so a wrong
                // structure type is never read.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltRuleFieldOperandValueVlan0CosAndVid).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleFieldOperandValueVlan0CosAndVid)parent).Value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                // Runs the same two checks as GetValue. Any UInt16 is then handed to the Value
                // property unchanged; for example, 0xFFFF is passed straight through.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltRuleFieldOperandValueVlan0CosAndVid).IsAssignableFrom(parent.GetType()))
                    ((OltRuleFieldOperandValueVlan0CosAndVid)parent).Value = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
