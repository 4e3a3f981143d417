/*
 * Describes StatElemBase as a classified structure whose Group field, a StatGroup, is both its
 * single common field and its classifier. GetSubStructures pairs StatGroup values with the
 * concrete StatElem types that carry the element for each group. The per-group descriptors, such
 * as StatElemDosDescriptor, list only Element, so a statistic identifier is split into a shared
 * group part and a group-specific element part. The nested GroupFieldDescriptor reads and writes
 * Group on any StatElemBase that is passed in as an object.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Descriptor for StatElemBase
    /// </summary>
    internal sealed class StatElemBaseDescriptor : ClassifiedStructureDescriptor<StatElemBase, StatGroup>
    {
        #region IStructureDescriptor<StatElemBase> Members

        public override String ShortName
        {
            get { return "StatElemBase"; }
        }

        public override String LongName
        {
            get { return "Stat Elem Base"; }
        }
        
        public override String Description
        {
            get { return "Uniquely identifies a statistic"; }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Statistics;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // No length field is described for this structure.
            get { return null; }
        }

        public override FieldDescriptor<StatGroup> ClassifierField
        {
            // A new GroupFieldDescriptor is built on every read of this property. It and the one
            // from GetCommonFields are separate instances that access the same Group property.
            get { return new GroupFieldDescriptor(); }
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // Group is the single field shared by all sub-structures, and each sub-structure's own
            // descriptor adds only its Element.
            return new IFieldDescriptor[] {
                new GroupFieldDescriptor()
            };

        }

        public override IEnumerable<SubStructureDescriptor<StatGroup>> GetSubStructures()
        {
            // This list has twenty-two entries. StatElemUnknown is registered with its type alone
            // and no StatGroup value. Each of the other 21 pairs a type with one group, for
            // example StatElemDos with StatGroup.Dos, the same value its constructor assigns to
            // Group. A StatGroup value with no entry here has no concrete type paired with it.
            return new SubStructureDescriptor<StatGroup>[] {
                new SubStructureDescriptor<StatGroup>(typeof(StatElemUnknown)),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemEponLifRx), (StatGroup)StatGroup.EponLifRx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemEponLifTx), (StatGroup)StatGroup.EponLifTx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemEponMacRx), (StatGroup)StatGroup.EponMacRx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemEponMacTx), (StatGroup)StatGroup.EponMacTx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemNniTx), (StatGroup)StatGroup.Nni_Tx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemNniRx), (StatGroup)StatGroup.Nni_Rx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemLinkRx), (StatGroup)StatGroup.Link_Rx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemLinkTx), (StatGroup)StatGroup.Link_Tx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemUniRx), (StatGroup)StatGroup.Uni_Rx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemUniTx), (StatGroup)StatGroup.Uni_Tx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuEponRx), (StatGroup)StatGroup.OnuEponRx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuEponTx), (StatGroup)StatGroup.OnuEponTx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuLinkRx), (StatGroup)StatGroup.OnuLinkRx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuLinkTx), (StatGroup)StatGroup.OnuLinkTx),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuQueue), (StatGroup)StatGroup.OnuQueue),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemOltQueue), (StatGroup)StatGroup.OltQueue),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemIgmpGlobal), (StatGroup)StatGroup.IgmpGlobal),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemIgmpDomain), (StatGroup)StatGroup.IgmpDomain),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemDos), (StatGroup)StatGroup.Dos),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemAppCapture), (StatGroup)StatGroup.AppCapture),
                new SubStructureDescriptor<StatGroup>(typeof(StatElemLueUser), (StatGroup)StatGroup.LueUser)
            };
        }

        #endregion

        /// <summary>
        /// Field accessor for Group, used both as the classifier and as the common field.
        /// </summary>
        private class GroupFieldDescriptor : FieldDescriptor<StatGroup>
        {

            public override String ShortName
            {
                get { return "Group"; }
            }

            public override String LongName
            {
                get { return "Group"; }
            }

            public override String Description
            {
                get { return "Statistic group"; }
            }

            public override StatGroup GetValue(Object parent)
            {
                // The parent must be non-null before GetType is called on it.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemBase).IsAssignableFrom(parent.GetType()))
                {
                    // Reads through the virtual Group property. On StatElemDos this yields
                    // StatGroup.Dos, the value its constructor fixes.
                    return ((StatElemBase)parent).Group;
                }
                else
                {
                    // Objects that are not StatElemBase are refused with ArgumentException.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// On StatElemDos, StatElemIgmpDomain and the other StatElem subclasses in this
            /// document, the overridden Group setter throws MessageFrameworkOperationException when
            /// value differs from the fixed group, and otherwise it stores nothing. On those types
            /// this call can therefore confirm a group but never change it.
            /// </summary>
            public override void SetValue(Object parent, StatGroup value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemBase).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemBase)parent).Group = value;
                }
                else
                {
                    // Same rejection as in GetValue for a parent of the wrong type.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
