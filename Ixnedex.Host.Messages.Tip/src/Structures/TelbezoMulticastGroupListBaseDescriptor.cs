/*
 * Describes the abstract TelbezoMulticastGroupListBase as a classified structure. LblType is both
 * its only common field and the classifier that picks which concrete list type applies.
 * GetSubStructures maps each label type to the list class that StaticUnpack builds for it, so this
 * descriptor and the unpacking code agree on which subtype a given classifier byte yields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TelbezoMulticastGroupListBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastGroupListBase, TelbezoMulticastLabelType>
    {
        public override string ShortName
        {
            get { return "TelbezoMulticastGroupListBase"; }
        }

        public override string LongName
        {
            get { return "Telbezo Multicast Group List Base"; }
        }

        public override string Description
        {
            get { return "Base class for holding lists of similar multicast labels"; }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override FieldDescriptor<TelbezoMulticastLabelType> ClassifierField
        {
            // A new LblTypeFieldDescriptor is created on each read of this property and on each
            // call to GetCommonFields; the instances hold no state of their own.
            get { return new LblTypeFieldDescriptor(); }
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // LblType is the single byte that the base Pack writes and GetCommonByteLength counts,
            // ahead of any labels.
            return new IFieldDescriptor[]
            {
                new LblTypeFieldDescriptor(),
            };
        }

        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastLabelType>> GetSubStructures()
        {
            // The TelbezoMulticastGroupListUnknown entry carries no classifier value. It matches
            // the final else branch of StaticUnpack, which handles any byte other than IdDa,
            // IdDaVid or IdDaSa.
            return new SubStructureDescriptor<TelbezoMulticastLabelType>[]
            {
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListUnknown)),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDa), TelbezoMulticastLabelType.IdDa),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaVid), TelbezoMulticastLabelType.IdDaVid),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaSa), TelbezoMulticastLabelType.IdDaSa),
            };
        }

        private class LblTypeFieldDescriptor : FieldDescriptor<TelbezoMulticastLabelType>
        {
            public override string ShortName
            {
                get { return "LblType"; }
            }

            public override string LongName
            {
                get { return "Lbl Type"; }
            }

            public override string Description
            {
                get { return "The type of this multicast labels"; }
            }

            public override TelbezoMulticastLabelType GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The base class is abstract, so this check accepts any of its subclasses, and one
                // accessor serves every list type.
                if (parent != null && typeof(TelbezoMulticastGroupListBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupListBase)parent).LblType;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The write goes through the virtual LblType property, so the subclass override
            /// decides. A TelbezoMulticastGroupListDaSa given IdDa throws
            /// MessageFrameworkOperationException, while IdDaSa is accepted.
            /// </summary>
            public override void SetValue(object parent, TelbezoMulticastLabelType value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupListBase).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupListBase)parent).LblType = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
