/*
 * Describes OltRuleActionSetOutputField to the message framework through one field,
 * OperandAndValue, whose type is the reference type OltRuleFieldOperandValue. Both accessor
 * methods check that the object parent is non-null and of the structure type. Values then pass by
 * reference in both directions, so getting and setting share the object with the structure rather
 * than copying it.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltRuleActionSetOutputFieldDescriptor : StructureDescriptor<OltRuleActionSetOutputField>
    {
        /// <see cref="IStructureDescriptor.ShortName" />
   public override string ShortName
        {
            get { return "OltRuleActionSetOutputField"; }
        }

        /// <see cref="IStructureDescriptor.LongName" />
   public override string LongName
        {
            get { return "OLT Rule Action Set Output Field"; }
        }

        /// <see cref="IStructureDescriptor.Description" />
   public override string Description
        {
            get { return "OLT rule action for 'SetOutputField'"; }
        }

        /// <see cref="IStructureDescriptor.Category" />
   public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <see cref="IStructureDescriptor.LengthFieldInfo" />
   public override ILengthFieldInfo LengthFieldInfo
        {
            // Null: no length field is described. The specific part's size is not fixed; the
            // structure takes it from the operand value's own GetByteLength.
            get { return null; }
        }

        /// <see cref="IStructureDescriptor.GetFields" />
   public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OperandAndValueFieldDescriptor(),
            };
        }

        /// <summary>
        /// Because the field type is a reference type, GetValue and SetValue move object
        /// references, not copies.
        /// </summary>
        private class OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "OperandAndValue"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Operand And Value"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                get { return "The operand/field to affect with the rule, plus the value to apply"; }
            }

            /// <inheritdoc />
            public override OltRuleFieldOperandValue GetValue(object parent)
            {
                // Null is rejected before the type test so the exception names the parameter.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                if (parent == null || !typeof(OltRuleActionSetOutputField).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                // Returns the structure's own instance, not a clone, so changes made to it appear
                // in the next Pack.
                return ((OltRuleActionSetOutputField)parent).OperandAndValue;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, OltRuleFieldOperandValue value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // A null value gets past these parent checks but is then rejected by the
                // OperandAndValue setter with ArgumentNullException. A non-null value is stored by
                // reference, so later edits to it change this structure.
                if (parent == null || !typeof(OltRuleActionSetOutputField).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetOutputField)parent).OperandAndValue = value;
            }
        }
    }
}
