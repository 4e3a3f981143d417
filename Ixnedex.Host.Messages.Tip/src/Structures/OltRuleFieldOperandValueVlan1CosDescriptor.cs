/*
 * Describes OltRuleFieldOperandValueVlan1Cos to the message framework: fixed names, the
 * Classification category, no length field and one Byte field named Cos. CosFieldDescriptor lets
 * framework code get or set Cos on a parent passed as object. A null parent raises
 * ArgumentNullException and a parent of another type raises ArgumentException. Unlike the UInt16
 * operand values, this field occupies one byte when the structure packs itself.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class OltRuleFieldOperandValueVlan1CosDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan1Cos>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValueVlan1Cos"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value Vlan1 Cos"; }
        }

        public override string Description
        {
            get { return "A value to operate on the 'Vlan1Cos' operand type"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // Null indicates that this structure declares no length field.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new one-element array is returned on each call.
            return new IFieldDescriptor[] { 
                new CosFieldDescriptor(),
            };
        }

        private sealed class CosFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "Cos"; }
            }

            public override string LongName
            {
                get { return "Cos"; }
            }

            public override string Description
            {
                get { return "The value to modify the CoS field with"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // OltRuleFieldOperandValueVlan1Cos is sealed, so only that exact type satisfies
                // the check before the cast.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1Cos).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleFieldOperandValueVlan1Cos)parent).Cos;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Any Byte from 0 to 255 is stored unchanged through the Cos setter; for example,
                // 200 is accepted even though it exceeds the 3-bit CoS range.
                if (parent != null && typeof(OltRuleFieldOperandValueVlan1Cos).IsAssignableFrom(parent.GetType()))
                    ((OltRuleFieldOperandValueVlan1Cos)parent).Cos = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
