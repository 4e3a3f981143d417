/*
 * Describes LorretorFileBase to the message framework as a structure classified by its FileOp
 * field. The descriptor exposes FileOp as the single common field, through a get/set field
 * descriptor, and lists one record type for each FileOp value it handles. The constructor hands
 * the base its own FileOp descriptor instance, and GetCommonFields builds another instance of the
 * same type.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Selects the concrete file record type from the FileOp classifier. The entry with no value is
    /// LorretorFileUnknown, used for any FileOp not listed here.
    /// </summary>
    internal class LorretorFileBaseDescriptor : 
                                    ClassifiedStructureDescriptor<LorretorFileBase, LorretorFileOp>
    {
        /// <summary>
        /// Passes the base a FileOp field descriptor, the same field that GetCommonFields exposes.
        /// </summary>
        public LorretorFileBaseDescriptor()
            : base("LorretorFileBase", "LORRETOR File Base", "", Categories.Misc, null,
                new LorretorFileBase_FileOpFieldDescriptor() )
        {}

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                                              new LorretorFileBase_FileOpFieldDescriptor() , 
                                          };
        }

        /// <summary>
        /// Each call builds a new array. Five entries pair a record type with one FileOp value, and
        /// the first entry has no value.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<LorretorFileOp>> GetSubStructures()
        {
            return new SubStructureDescriptor<LorretorFileOp>[] {
                new SubStructureDescriptor<LorretorFileOp>(typeof(LorretorFileUnknown)) , 
                new SubStructureDescriptor<LorretorFileOp>(typeof(LorretorFileHead), LorretorFileOp.Head) , 
                new SubStructureDescriptor<LorretorFileOp>(typeof(LorretorFileData), LorretorFileOp.Data) , 
                new SubStructureDescriptor<LorretorFileOp>(typeof(LorretorFileEnd), LorretorFileOp.End) , 
                new SubStructureDescriptor<LorretorFileOp>(typeof(LorretorFileIndex), LorretorFileOp.Index) , 
                new SubStructureDescriptor<LorretorFileOp>(typeof(LorretorFileAck), LorretorFileOp.Ack) , 
                                                           };
        }
    }

    internal class LorretorFileBase_FileOpFieldDescriptor : 
        FieldDescriptor<LorretorFileOp, LorretorFileBase>
    {
        public LorretorFileBase_FileOpFieldDescriptor()
            : base("FileOp", "File Op", "")
        {}

        /// <summary>
        /// Reads FileOp directly from the record with no checks.
        /// </summary>
        public override LorretorFileOp GetValue(LorretorFileBase parent)
        {
            return parent.FileOp;
        }

        /// <summary>
        /// Writes FileOp straight onto the record; any enum value is accepted here.
        /// </summary>
        public override void SetValue(LorretorFileBase parent, LorretorFileOp value)
        {
            parent.FileOp = value;
        }
    }

}
