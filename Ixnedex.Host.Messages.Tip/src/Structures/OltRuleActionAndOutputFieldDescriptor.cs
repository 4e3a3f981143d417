/*
 * Describes the OltRuleActionAndOutputField structure to the message framework through its names,
 * description, the Classification category and a list of field descriptors. Its one field
 * descriptor reads and writes the OperandAndValue property of a given parent object and rejects
 * null or wrongly typed parents, so generic framework code can inspect or edit the field without
 * knowing the concrete type.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed partial class OltRuleActionAndOutputFieldDescriptor : StructureDescriptor<OltRuleActionAndOutputField>
    {   
        // Implement IStructureDescriptor
        public override string ShortName { get { return "OltRuleActionAndOutputField"; } }
        public override string LongName { get { return "OLT Rule Action And Output Field";  } }
        public override string Description { get { return "OLT rule action for 'AndOutputField'"; } }
        public override ICategory Category { get { return Categories.Classification; } }
        /// <summary>
        /// Returns null, so no length-field information is given for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on each call, and its single entry is the OperandAndValue
            // field.
            return new IFieldDescriptor[]
            {
                new OperandAndValueFieldDescriptor(),
            };
        }
    }

    internal sealed partial class OltRuleActionAndOutputFieldDescriptor : StructureDescriptor<OltRuleActionAndOutputField>
    {   
        private class OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue>
        {
            public override string ShortName { get { return "OperandAndValue"; } }
            public override string LongName { get { return "Operand And Value"; } }
            public override string Description { get { return "The operand/field to affect with the rule, plus the value to apply"; } }

            public override OltRuleFieldOperandValue GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                // The type test accepts OltRuleActionAndOutputField or any subtype, and any other
                // object ends in ArgumentException.
                if (parent != null && typeof(OltRuleActionAndOutputField).IsAssignableFrom(parent.GetType()))
                    return ((OltRuleActionAndOutputField)parent).OperandAndValue;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns value straight to the parent's OperandAndValue property after the same null
            /// and type checks as GetValue.
            /// </summary>
            public override void SetValue(object parent, OltRuleFieldOperandValue value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(OltRuleActionAndOutputField).IsAssignableFrom(parent.GetType()))
                    ((OltRuleActionAndOutputField)parent).OperandAndValue = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
