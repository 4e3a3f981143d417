/*
 * Gives the message framework the names, the Classification category and the single UInt16 Tpid
 * field of OltRuleFieldOperandValueVlan1Tpid, and reports no length field. TpidFieldDescriptor
 * reads and writes Tpid on a parent supplied as object. It throws ArgumentNullException for null
 * and ArgumentException for a parent of any other type. Values set here are the two bytes that the
 * structure's Pack writes after the base fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class OltRuleFieldOperandValueVlan1TpidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan1Tpid>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValueVlan1Tpid"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value Vlan1 Tpid"; }
        }

        public override string Description
        {
            get { return "A value to operate on the 'Vlan1Tpid' operand type"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // Null reports that this structure has no length field.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Every call creates a separate array and a separate field descriptor.
            return new IFieldDescriptor[] { 
                new TpidFieldDescriptor(),
            };
        }

        private sealed class TpidFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "Tpid"; }
            }

            public override string LongName
            {
                get { return "Tpid"; }
            }

            public override string Description
            {
                get { return "The value to modify the TPID field with"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Because OltRuleFieldOperandValueVlan1Tpid is sealed, only that class passes. For
                // example, passing an OltRuleFieldOperandValueVlan0Tpid ends in ArgumentException
                // even though the two classes have the same shape.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1Tpid).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleFieldOperandValueVlan1Tpid)parent).Tpid;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The Tpid setter stores the given UInt16 unchanged.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1Tpid).IsAssignableFrom(parent.GetType()))
                    ((OltRuleFieldOperandValueVlan1Tpid)parent).Tpid = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
