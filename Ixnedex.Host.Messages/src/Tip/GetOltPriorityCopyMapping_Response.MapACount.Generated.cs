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
    
    internal class GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor : FieldDescriptor<byte, GetOltPriorityCopyMappingResponseBase>
    {
        /// <summary>
        /// Read-only view of the Map A element count; the count follows the list's length, so it is
        /// changed by editing MapA rather than by setting it here.
        /// </summary>
        public GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor () : base ("MapACount", "Map A Count", "Number of elements in Map A") { }

        /// <summary>
        /// Returning false tells editors not to call SetValue, which this class does not override.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue (GetOltPriorityCopyMappingResponseBase parent)
        {
            return parent.MapACount;
        }
    }
    
}
