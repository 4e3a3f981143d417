/*
 * Describes the TelbezoExtActionValueBase structure to the message framework as a classified
 * structure. The Leaf field chooses which of five concrete action-value types a parsed value
 * becomes. The read-only Width field drives length handling through the nested length info, which
 * also exposes the structure's unparsed-byte tail. GetCommonFields lists the fields every variant
 * shares, and GetSubStructures maps Leaf values to types.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtActionValueBaseDescriptor :
        ClassifiedStructureDescriptor<TelbezoExtActionValueBase, TelbezoLeafExtAction>
    {
        /// <summary>
        /// Length info handed to the base constructor. Width is the length field, and an Add of 0
        /// uses its value without adjustment. GetUnparsedBytes casts the parent, so passing any
        /// other type throws InvalidCastException.
        /// </summary>
        private class TelbezoExtActionValueBaseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // A fresh descriptor is built on every read; the width descriptor holds no fields
                // of its own.
                get { return new TelbezoExtActionValueBase_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.AllowInvalidLength; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtActionValueBase) parent).GetUnparsedBytes();
            }
        }

        /// <summary>
        /// The Leaf descriptor passed here acts as the classifier and is a separate instance from
        /// the one GetCommonFields returns.
        /// </summary>
        public TelbezoExtActionValueBaseDescriptor()
            :
                base("TelbezoExtActionValueBase", "TELBEZO Ext Action Value Base", "", Categories.Misc,
                     new TelbezoExtActionValueBaseLengthFieldInfo(),
                     new TelbezoExtActionValueBase_LeafFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            var ret = new IFieldDescriptor[2];

            ret[0] = new TelbezoExtActionValueBase_LeafFieldDescriptor();
            ret[1] = new TelbezoExtActionValueBase_WidthFieldDescriptor();

            return ret;
        }

        public override IEnumerable<SubStructureDescriptor<TelbezoLeafExtAction>> GetSubStructures()
        {
            var ret = new SubStructureDescriptor<TelbezoLeafExtAction>[5];
            // Unknown is the only entry registered without a Leaf value, while the other four each
            // pair a type with one TelbezoLeafExtAction member.
            ret[0] = new SubStructureDescriptor<TelbezoLeafExtAction>(typeof (TelbezoExtActionValueUnknown));
            ret[1] = new SubStructureDescriptor<TelbezoLeafExtAction>(typeof (TelbezoExtActionValueResetOnu), TelbezoLeafExtAction.ResetOnu);
            ret[2] = new SubStructureDescriptor<TelbezoLeafExtAction>(typeof (TelbezoExtActionValueFastLeaveAdminControl), TelbezoLeafExtAction.FastLeaveAdminControl);
            ret[3] = new SubStructureDescriptor<TelbezoLeafExtAction>(typeof (TelbezoExtActionValueMultiLlidAdminControl), TelbezoLeafExtAction.MultiLlidAdminControl);
            ret[4] = new SubStructureDescriptor<TelbezoLeafExtAction>(typeof (TelbezoExtActionValueResetCard), TelbezoLeafExtAction.ResetCard);
            return ret;
        }
    }

    internal class TelbezoExtActionValueBase_LeafFieldDescriptor :
        FieldDescriptor<TelbezoLeafExtAction, TelbezoExtActionValueBase>
    {
        public TelbezoExtActionValueBase_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override TelbezoLeafExtAction GetValue(TelbezoExtActionValueBase parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(TelbezoExtActionValueBase parent, TelbezoLeafExtAction value)
        {
            parent.Leaf = value;
        }
    }

    internal class TelbezoExtActionValueBase_WidthFieldDescriptor :
        FieldDescriptor<byte, TelbezoExtActionValueBase>
    {
        public TelbezoExtActionValueBase_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width is derived by the structure, so it is read-only here and no SetValue override
        /// exists.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(TelbezoExtActionValueBase parent)
        {
            return parent.Width;
        }
    }
}
