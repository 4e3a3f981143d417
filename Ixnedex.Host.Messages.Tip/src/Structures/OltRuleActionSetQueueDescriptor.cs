/*
 * Describes OltRuleActionSetQueue to the message framework through a single field, Queue, an
 * OltQueueLabel held by reference, in the Classification category. The accessor checks that the
 * object parent is non-null and an OltRuleActionSetQueue, then returns or replaces the structure's
 * label object itself.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltRuleActionSetQueueDescriptor : StructureDescriptor<OltRuleActionSetQueue>
    {
        /// <see cref="IStructureDescriptor.ShortName" />
   public override string ShortName
        {
            get { return "OltRuleActionSetQueue"; }
        }

        /// <see cref="IStructureDescriptor.LongName" />
   public override string LongName
        {
            get { return "OLT Rule Action Set Queue"; }
        }

        /// <see cref="IStructureDescriptor.Description" />
   public override string Description
        {
            get { return "OLT rule action for 'SetQueue'"; }
        }

        /// <see cref="IStructureDescriptor.Category" />
   public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <see cref="IStructureDescriptor.LengthFieldInfo" />
   public override ILengthFieldInfo LengthFieldInfo
        {
            // Null: no length field is described. The specific part's length comes from the
            // label's own GetByteLength.
            get { return null; }
        }

        /// <see cref="IStructureDescriptor.GetFields" />
   public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new QueueFieldDescriptor(),
            };
        }

        /// <summary>
        /// OltQueueLabel is a reference type, so both accessor methods share the label object with
        /// the structure instead of copying it.
        /// </summary>
        private class QueueFieldDescriptor : FieldDescriptor<OltQueueLabel>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "Queue"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Queue"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                get { return "Destination queue"; }
            }

            /// <inheritdoc />
            public override OltQueueLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // Only the sealed OltRuleActionSetQueue passes this test; any other type raises
                // ArgumentException.
                if (parent == null || !typeof(OltRuleActionSetQueue).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                // Returns the live label. UnpackClassifiedFields unpacks into this same object in
                // place, so a reference taken here before an unpack sees the new contents.
                return ((OltRuleActionSetQueue)parent).Queue;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, OltQueueLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // A null value passes this check but is then refused by the Queue setter with
                // ArgumentNullException.
                if (parent == null || !typeof(OltRuleActionSetQueue).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetQueue)parent).Queue = value;
            }
        }
    }
}
