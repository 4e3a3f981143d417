/*
 * Describes OamPduBase to the message framework as a structure classified by its opcode. The
 * common fields are the six header fields in wire order, and each sub-structure pairs a concrete
 * PDU type with the opcode that selects it.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBaseDescriptor : ClassifiedStructureDescriptor<OamPduBase, OamOpcode>
    {
        #region Constructor

        /// <summary>
        /// The last argument, a Code field descriptor, is the classifier whose value chooses among
        /// the sub-structures.
        /// </summary>
        public OamPduBaseDescriptor()
            : base("OamPduBase", "OAM PDU Base", "Root structure for OAM messages", Categories.Misc, null, new OamPduBase_CodeFieldDescriptor())
        {
        }

        #endregion

        #region Descriptor Overrides

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]{
                  new OamPduBase_DAFieldDescriptor(),
                  new OamPduBase_SAFieldDescriptor(),
                  new OamPduBase_ProtocolTypeFieldDescriptor(),
                  new OamPduBase_SubtypeFieldDescriptor(),
                  new OamPduBase_FlagsFieldDescriptor(),
                  new OamPduBase_CodeFieldDescriptor()
          };
        }

        /// <summary>
        /// OamPduUnknown is listed without an opcode. The other six pairs match the cases of
        /// OamPduBase.StaticUnpack, so the two lists change together.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OamOpcode>> GetSubStructures()
        {
            return new SubStructureDescriptor<OamOpcode>[]{
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduUnknown)),
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduInfo), OamOpcode.Info),
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduEventNotification), OamOpcode.EventNotification),
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduVarRequest), OamOpcode.VarRequest),
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduVarResponse), OamOpcode.VarResponse),
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduLoopbackControl), OamOpcode.LoopbackControl),
                new SubStructureDescriptor<OamOpcode>(typeof(OamPduOrganizationSpecific), OamOpcode.OrganizationSpecific)
          };
        }

        #endregion
    }
}
