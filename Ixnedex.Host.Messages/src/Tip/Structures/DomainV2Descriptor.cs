/*
 * Describes DestPathV2 to the framework in the Domain category. A structure descriptor names three
 * field descriptors, one per member. Each reads and writes its value through the matching
 * DestPathV2 property, so setting through them raises the same PropertyChanged events.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region DestPathV2Descriptor
    internal class DestPathV2Descriptor : StructureDescriptor<DestPathV2>
    {
        public DestPathV2Descriptor() : base("DestPathV2", "Dest Path V2", "", Categories.Domain, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Same order in which DestPathV2.Pack writes the fields: PathId, then the down and up
            // table sizes.
            return new IFieldDescriptor[]
            {
                new DestPathV2_PathIdFieldDescriptor(), 
                new DestPathV2_DownTableSizeFieldDescriptor(), 
                new DestPathV2_UpTableSizeFieldDescriptor(), 
            };
        }
    }
    #endregion

    #region DestPathV2_PathIdFieldDescriptor
    /// <summary>
    /// PathId is the one 16-bit field; the two size descriptors below handle single bytes.
    /// </summary>
    internal class DestPathV2_PathIdFieldDescriptor : FieldDescriptor<ushort, DestPathV2>
    {
        public DestPathV2_PathIdFieldDescriptor() : base("PathId", "Path Id", "") { }

        public override ushort GetValue(DestPathV2 parent) { return parent.PathId; }
        public override void SetValue(DestPathV2 parent, ushort value) { parent.PathId = value; }
    }
    #endregion

    #region DestPathV2_DownTableSizeFieldDescriptor
    internal class DestPathV2_DownTableSizeFieldDescriptor : FieldDescriptor<byte, DestPathV2>
    {
        public DestPathV2_DownTableSizeFieldDescriptor() : base("DownTableSize", "Down Table Size", "") { }

        public override byte GetValue(DestPathV2 parent) { return parent.DownTableSize; }
        public override void SetValue(DestPathV2 parent, byte value) { parent.DownTableSize = value; }
    }
    #endregion

    #region DestPathV2_UpTableSizeFieldDescriptor
    internal class DestPathV2_UpTableSizeFieldDescriptor : FieldDescriptor<byte, DestPathV2>
    {
        public DestPathV2_UpTableSizeFieldDescriptor() : base("UpTableSize", "Up Table Size", "") { }

        public override byte GetValue(DestPathV2 parent) { return parent.UpTableSize; }
        public override void SetValue(DestPathV2 parent, byte value) { parent.UpTableSize = value; }
    }
    #endregion
}
