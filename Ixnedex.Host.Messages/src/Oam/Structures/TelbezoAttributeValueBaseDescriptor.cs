/*
 * Describes the TelbezoAttributeValueBase family to the message framework: the fields every
 * variant shares, the field that carries the byte length, and the concrete class for each
 * VarLeafAttribute value. The Leaf descriptor is passed to the base constructor as the classifier
 * and is also listed as a common field, so both roles read and write the same Leaf property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoAttributeValueBaseDescriptor : ClassifiedStructureDescriptor<TelbezoAttributeValueBase, VarLeafAttribute>
    {
        public TelbezoAttributeValueBaseDescriptor()
            :
                base("TelbezoAttributeValueBase", "TELBEZO Attribute Value Base", "", Categories.Misc, new TelbezoAttributeValueBaseLengthFieldInfo(), new TelbezoAttributeValueBase_LeafFieldDescriptor())
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoAttributeValueBase_LeafFieldDescriptor(),
                new TelbezoAttributeValueBase_WidthFieldDescriptor(),
            };
        }

        /// <summary>
        /// TelbezoAttributeValueUnknown is registered without a classifier value, while every other
        /// entry binds one class to one leaf. A new leaf needs an entry here and a matching Leaf
        /// guard in its class, as in TelbezoAttributeValueAutoNegLocalTechAbility. The cast through
        /// ushort leaves each value unchanged.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<VarLeafAttribute>> GetSubStructures()
        {
            return new SubStructureDescriptor<VarLeafAttribute>[]
            {
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValueUnknown)),
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValuePhyAdminState), (VarLeafAttribute)(ushort)VarLeafAttribute.PhyAdminState),
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValueAutoNegAdminState), (VarLeafAttribute)(ushort)VarLeafAttribute.AutoNegAdminState),
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValueAutoNegLocalTechAbility), (VarLeafAttribute)(ushort)VarLeafAttribute.AutoNegLocalTechAbility),
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValueAutoNegAdvertisedTechAbility), (VarLeafAttribute)(ushort)VarLeafAttribute.AutoNegAdvertisedTechAbility),
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValueFecAbility), (VarLeafAttribute)(ushort)VarLeafAttribute.FecAbility),
                new SubStructureDescriptor<VarLeafAttribute>(typeof(TelbezoAttributeValueFecMode), (VarLeafAttribute)(ushort)VarLeafAttribute.FecMode),
            };
        }

        /// <summary>
        /// Ties the length rule to the read-only Width field, with an Add of 0 and the
        /// ExcludeLeading option.
        /// </summary>
        private class TelbezoAttributeValueBaseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get { return new TelbezoAttributeValueBase_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.ExcludeLeading; }
            }

            /// <summary>
            /// The cast throws InvalidCastException if parent is not a TelbezoAttributeValueBase.
            /// </summary>
            public IList<byte> GetUnparsedBytes(Object parent)
            {
                return ((TelbezoAttributeValueBase)parent).GetUnparsedBytes();
            }

            public TelbezoAttributeValueBaseLengthFieldInfo()
            { 
            }
        }
    }

    internal class TelbezoAttributeValueBase_LeafFieldDescriptor : FieldDescriptor<VarLeafAttribute, TelbezoAttributeValueBase>
    {
        public TelbezoAttributeValueBase_LeafFieldDescriptor()
            :
                base("Leaf", "Leaf", "")
        {
        }
        
        public override VarLeafAttribute GetValue(TelbezoAttributeValueBase parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// Subclasses may override Leaf. TelbezoAttributeValueAutoNegLocalTechAbility ignores its
        /// own value and throws MessageFrameworkOperationException for any other, so this cannot
        /// switch a concrete variant's type.
        /// </summary>
        public override void SetValue(TelbezoAttributeValueBase parent, VarLeafAttribute value)
        {
            parent.Leaf = value;
        }
    }

    internal class TelbezoAttributeValueBase_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoAttributeValueBase>
    {
        public TelbezoAttributeValueBase_WidthFieldDescriptor()
            :
                base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width is read-only here: CanSetValue is false and SetValue is not overridden.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoAttributeValueBase parent)
        {
            return parent.Width;
        }
    }
}
