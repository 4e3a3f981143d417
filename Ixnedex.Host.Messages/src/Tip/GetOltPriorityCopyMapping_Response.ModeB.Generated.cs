using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region // 
    // GetOltPriorityCopyMapping Response // 
    // Get OLT Priority Copy Mapping // 
    // This message is a 'Response' message with
    // 7 fields:
    // PriCopySelect ModeB;
    // PriCopyPrec Prec;
    // UNSIGNED8 DefaultCos;
    // UNSIGNED8 MapACount;
    // CHAR[8] MapA;
    // UNSIGNED8 MapBCount;
    // CHAR[8] MapB;
    #endregion
    
    internal class GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor : FieldDescriptor<PriCopySelect, GetOltPriorityCopyMappingResponseBase>
    {
        /// <summary>
        /// Exposes ModeB of the response for inspection and editing; reads and writes go straight
        /// to the parent's ModeB property, so any checks or change notices come from that property.
        /// </summary>
        public GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor () : base ("ModeB", "Mode B", "Set to COS") { }

        public override PriCopySelect GetValue (GetOltPriorityCopyMappingResponseBase parent)
        {
            return parent.ModeB;
        }

        /// <summary>
        /// Assigns straight to the parent, so whatever rules the parent's ModeB setter applies also
        /// apply to edits made through this descriptor.
        /// </summary>
        public override void SetValue (GetOltPriorityCopyMappingResponseBase parent, PriCopySelect value)
        {
            parent.ModeB = value;
        }
    }
    
}
