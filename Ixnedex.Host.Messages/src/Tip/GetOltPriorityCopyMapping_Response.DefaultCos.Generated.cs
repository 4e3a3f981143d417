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
    
    internal class GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor : FieldDescriptor<byte, GetOltPriorityCopyMappingResponseBase>
    {
        /// <summary>
        /// Exposes DefaultCos as a raw byte, so the full 0 to 255 range is accepted here; any
        /// narrower range must be enforced by the parent.
        /// </summary>
        public GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor () : base ("DefaultCos", "Default Cos", "Default COS") { }

        public override byte GetValue (GetOltPriorityCopyMappingResponseBase parent)
        {
            return parent.DefaultCos;
        }

        /// <summary>
        /// Assigns straight to the parent's DefaultCos, so whatever rules the parent's setter
        /// applies also apply to edits made through this descriptor.
        /// </summary>
        public override void SetValue (GetOltPriorityCopyMappingResponseBase parent, byte value)
        {
            parent.DefaultCos = value;
        }
    }
    
}
