/*
 * Describes the shared header of every OAM action value to the message framework: a two-byte Leaf
 * classifier followed by a one-byte Width length field. The descriptor gives the framework the
 * Leaf field and a length-field record built on Width. It also maps Leaf values to concrete
 * structure types, with TekActionValueUnknown as the entry that carries no value. The two field
 * descriptors read and write the live properties of a TekActionValueBase, so edits made through
 * the framework go through the same change notifications and checks as edits made in code.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekActionValueBaseDescriptor : Ixnedex.Host.MessageFramework.ClassifiedStructureDescriptor<TekActionValueBase, TekLeafAction>
    {
        /// <summary>
        /// Marks Width as the length field. Nothing is added to its value because Add is 0. The
        /// flag is UnparsedFollows, and GetUnparsedBytes reports the bytes the parent kept after
        /// reading its known fields.
        /// </summary>
        class TekActionValueBaseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // A new descriptor is built on every read. The Width descriptor holds no fields,
                // so separate instances behave the same.
                get { return new TekActionValueBase_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.UnparsedFollows; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TekActionValueBase)parent).GetUnparsedBytes();
            }
        }

        /// <summary>
        /// Passes the name, display name, empty description and category, together with the
        /// length-field record and a Leaf descriptor, to the classified base.
        /// </summary>
        public TekActionValueBaseDescriptor()
            : base("TekActionValueBase", "Tek Action Value Base", "", Categories.Misc, new TekActionValueBaseLengthFieldInfo(), new TekActionValueBase_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// The order matches the wire layout written by TekActionValueBase.Pack: Leaf as a 16-bit
        /// value, then the Width byte.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetCommonFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new TekActionValueBase_LeafFieldDescriptor(),
				new TekActionValueBase_WidthFieldDescriptor()
			};
        }

        /// <summary>
        /// Each entry pairs a concrete structure type with the Leaf value given beside it, and the
        /// first entry names TekActionValueUnknown with no value. The same fifteen types appear in
        /// the if/else chain of TekActionValueBase.StaticUnpack, so adding an action value means
        /// updating both places.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>> GetSubStructures()
        {
            return new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>[] {
                new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueUnknown))
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueAddRule), (TekLeafAction)0x85)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueDeleteRule), (TekLeafAction)0x86)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(BeltaraActionValueResetOnu), (TekLeafAction)0x87)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueClearStats), (TekLeafAction)0x88)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueSetQueueConfig), (TekLeafAction)0x93)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueGetQueueConfig), (TekLeafAction)0x94)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(BeltaraActionValueEraseNvs), (TekLeafAction)0x95)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueSetIgmpConfig), (TekLeafAction)0x96)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueGetIgmpConfig), (TekLeafAction)0x97)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(BeltaraActionValueGetIgmpGroupInfo), (TekLeafAction)0x98)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(TekActionValueAddIgmpGroup), (TekLeafAction)0x9A)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(BeltaraActionValueGetOamRate), (TekLeafAction)0xA7)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(BeltaraActionValueSetOamRate), (TekLeafAction)0xA6)
                , new Ixnedex.Host.MessageFramework.SubStructureDescriptor<TekLeafAction>(typeof(BeltaraActionValueGetLoadInfo), (TekLeafAction)0xAA)
            };
        }
    }

    /// <summary>
    /// SetValue goes through the virtual Leaf property. On a subclass that pins its classifier,
    /// such as TekActionValueSetIgmpConfig, writing any other value throws.
    /// </summary>
    internal class TekActionValueBase_LeafFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<TekLeafAction, TekActionValueBase>
    {
        public TekActionValueBase_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override TekLeafAction GetValue(TekActionValueBase parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(TekActionValueBase parent, TekLeafAction value)
        {
            parent.Leaf = value;
        }
    }

    internal class TekActionValueBase_WidthFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, TekActionValueBase>
    {
        public TekActionValueBase_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width is read-only here because its value below 128 is computed from the fields by the
        /// getter in TekActionValueBase.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reading can throw InvalidOperationException when the fields plus unparsed bytes exceed
        /// 128. A total of exactly 128 is reported as 0.
        /// </summary>
        public override byte GetValue(TekActionValueBase parent)
        {
            return parent.Width;
        }
    }
}
