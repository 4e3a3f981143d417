/*
 * Describes OltRuleActionSetMulticastLink to the message framework as two ushort fields, DomainID
 * and McastLinkOffset, in the Classification category. GetFields lists them in the order Pack
 * writes them and UnpackClassifiedFields reads them with ReadUInt16. Because BinaryWriter writes
 * little-endian, a DomainID of 0x0102 goes out as the bytes 02 then 01. Each accessor checks that
 * its object parent is non-null and an OltRuleActionSetMulticastLink before it reads or assigns
 * the property. The accessors keep no state between calls.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltRuleActionSetMulticastLinkDescriptor : StructureDescriptor<OltRuleActionSetMulticastLink>
    {
        /// <see cref="IStructureDescriptor.ShortName" />
   public override string ShortName
        {
            get { return "OltRuleActionSetMulticastLink"; }
        }

        /// <see cref="IStructureDescriptor.LongName" />
   public override string LongName
        {
            get { return "OLT Rule Action Set Multicast Link"; }
        }

        /// <see cref="IStructureDescriptor.Description" />
   public override string Description
        {
            get { return "OLT rule action for 'SetMulticastLink'"; }
        }

        /// <see cref="IStructureDescriptor.Category" />
   public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <see cref="IStructureDescriptor.LengthFieldInfo" />
   public override ILengthFieldInfo LengthFieldInfo
        {
            // Null: no length field is described. The specific part is fixed at four bytes, two
            // per ushort.
            get { return null; }
        }

        /// <see cref="IStructureDescriptor.GetFields" />
   public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // This order matches the wire layout: DomainID first, then McastLinkOffset.
            return new IFieldDescriptor[]
            {
                new DomainIDFieldDescriptor(),
                new McastLinkOffsetFieldDescriptor(),
            };
        }

        /// <summary>
        /// Neither accessor in this descriptor overrides DisplayMode, so both ushort fields use the
        /// FieldDescriptor&lt;ushort&gt; default display.
        /// </summary>
        private class DomainIDFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "DomainID"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Domain I D"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                get { return "Domain ID on which to set the multicast link"; }
            }

            /// <inheritdoc />
            public override ushort GetValue(object parent)
            {
                // Null is rejected before the type test so the exception names the parameter.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // OltRuleActionSetMulticastLink is sealed, so only that exact type gets past this
                // test to the cast.
                if (parent == null || !typeof(OltRuleActionSetMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                // After UnpackClassifiedFields, this holds the first ushort of the specific part.
                return ((OltRuleActionSetMulticastLink)parent).DomainID;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, ushort value)
            {
                // SetValue repeats the GetValue checks, then stores any ushort unchanged.
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                if (parent == null || !typeof(OltRuleActionSetMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetMulticastLink)parent).DomainID = value;
            }
        }

        private class McastLinkOffsetFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <inheritdoc />
            public override string ShortName
            {
                get { return "McastLinkOffset"; }
            }

            /// <inheritdoc />
            public override string LongName
            {
                get { return "Mcast Link Offset"; }
            }

            /// <inheritdoc />
            public override string Description
            {
                get { return "Offset to the multicast link within the domain"; }
            }

            /// <inheritdoc />
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // Any other parent type raises ArgumentException, never InvalidCastException.
                if (parent == null || !typeof(OltRuleActionSetMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                // This is the second ushort of the specific part, read just after DomainID.
                return ((OltRuleActionSetMulticastLink)parent).McastLinkOffset;
            }

            /// <inheritdoc />
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                // After this check the value is stored unchanged; no bound on the offset is
                // enforced here.
                if (parent == null || !typeof(OltRuleActionSetMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

                ((OltRuleActionSetMulticastLink)parent).McastLinkOffset = value;
            }
        }
    }
}
