/*
 * Gives the framework read, replace and presence access to
 * BeltaraAttributeValueNvsScratchpad.Data.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueNvsScratchpad_DataFieldDescriptor : FieldDescriptor<BoundedList<byte>, BeltaraAttributeValueNvsScratchpad>
    {
        public BeltaraAttributeValueNvsScratchpad_DataFieldDescriptor()
            : base("Data", "Data", ""){}

        /// <summary>
        /// Reports Data as a list of bytes; all four ListFieldInfo arguments are passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(BeltaraAttributeValueNvsScratchpad parent)
        {
            return parent.Data;
        }

        public override void SetValue(BeltaraAttributeValueNvsScratchpad parent, BoundedList<byte> value)
        {
            // Goes through the Data setter, so null or a list with different entry bounds throws.
            parent.Data = value;
        }

        public override bool GetHasValue(BeltaraAttributeValueNvsScratchpad parent)
        {
            // Presence is HasData, which depends on the parent's widthCache.
            return parent.HasData;
        }
    }
}
