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
    
    internal class GetOltPriorityCopyMapping_Response_PrecFieldDescriptor : FieldDescriptor<PriCopyPrec, GetOltPriorityCopyMappingResponseBase>
    {
        /// <summary>
        /// Exposes Prec of the response; reads and writes pass straight through to the parent, so
        /// the parent's Prec property decides validation and notification.
        /// </summary>
        public GetOltPriorityCopyMapping_Response_PrecFieldDescriptor () : base ("Prec", "Prec", "Precedence for copy") { }

        public override PriCopyPrec GetValue (GetOltPriorityCopyMappingResponseBase parent)
        {
            return parent.Prec;
        }

        /// <summary>
        /// Assigns straight to the parent, so whatever rules the parent's Prec setter applies also
        /// apply to edits made through this descriptor.
        /// </summary>
        public override void SetValue (GetOltPriorityCopyMappingResponseBase parent, PriCopyPrec value)
        {
            parent.Prec = value;
        }
    }
    
}
