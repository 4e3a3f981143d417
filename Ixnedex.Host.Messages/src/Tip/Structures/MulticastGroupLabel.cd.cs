/*
 * Describes MulticastGroupLabel to the message framework as an Igmp-category structure with a
 * single list field, Fields. The field descriptor gets and sets the label's Fields property. It
 * also reports the list's limit of 32 entries and its MulticastGroupType.End marker.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A unique multicast group label
    /// </summary>

    internal class MulticastGroupLabelDescriptor : StructureDescriptor<MulticastGroupLabel>
    {
        public MulticastGroupLabelDescriptor() :
            base("MulticastGroupLabel", "Multicast Group Label", "A unique multicast group label", Categories.Igmp, null)
        {}

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new MulticastGroupLabel_FieldsFieldDescriptor()
            };
        }
    }
        
    /// <summary>
    /// A list of fields to identify the group
    /// </summary>
    internal class MulticastGroupLabel_FieldsFieldDescriptor : FieldDescriptor<BoundedList<MulticastGroupFieldBase>, MulticastGroupLabel>
    {
        #region Constructors
        public MulticastGroupLabel_FieldsFieldDescriptor()
            :
            base("Fields", "Fields", "A list of fields to identify the group")
        {}
         #endregion

        #region Accessors
        public override IListFieldInfo GetListInfo()
        {
            // The 32 matches the maximum given to the BoundedList in the MulticastGroupLabel
            // constructor.
            return new ListFieldInfo<MulticastGroupFieldBase>(null, 32, null, MulticastGroupType.End);
        }

        public override BoundedList<MulticastGroupFieldBase> GetValue(MulticastGroupLabel parent)
        {
                return parent.Fields;
        }
        #endregion
        #region Mutators
        public override void SetValue(MulticastGroupLabel parent, BoundedList<MulticastGroupFieldBase> value)
        {
                // Goes through the Fields setter, so a list with different entry bounds throws
                // ArgumentException.
                parent.Fields = value;
        }
        #endregion
    }
}
