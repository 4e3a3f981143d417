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
    
    internal class GetOltPriorityCopyMapping_Response_MapBFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOltPriorityCopyMappingResponseBase>
    {
        /// <summary>
        /// Exposes MapB, which holds at most 8 byte entries; its length is reported through the
        /// MapBCount descriptor rather than edited on its own.
        /// </summary>
        public GetOltPriorityCopyMapping_Response_MapBFieldDescriptor () : base ("MapB", "Map B", "Map for B") { }

        public override IListFieldInfo GetListInfo()
        {
            // Ties the list to an upper bound of 8 and to MapBCount as its count field; the null
            // arguments leave those parts of the list info unset.
            return new ListFieldInfo<byte>(null, 8, new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(), null);
        }
        
        public override BoundedList<byte> GetValue (GetOltPriorityCopyMappingResponseBase parent)
        {
            return parent.MapB;
        }

        /// <summary>
        /// Replaces the parent's list, so any bound checks live in the parent's MapB setter.
        /// </summary>
        public override void SetValue (GetOltPriorityCopyMappingResponseBase parent, BoundedList<byte> value)
        {
            parent.MapB = value;
        }
    }
    
}
