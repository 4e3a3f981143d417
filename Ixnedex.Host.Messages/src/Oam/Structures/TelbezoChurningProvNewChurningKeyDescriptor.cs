/*
 * Describes the new churning key operation's two fields to the message framework in packed order:
 * the index, then the key. Both field descriptors get and set values through the parent's
 * properties, so the parent's checks and PropertyChanged events also apply to edits made through
 * the framework.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoChurningProvNewChurningKeyDescriptor
        : StructureDescriptor<TelbezoChurningProvNewChurningKey>
    {
        public TelbezoChurningProvNewChurningKeyDescriptor()
            : base("TelbezoChurningProvNewChurningKey", "TELBEZO Churning Prov New Churning Key", "",
            Categories.Misc, null) {}


        /// <summary>
        /// Gets all field info descriptors for the fields of this message
        /// in the order they occur in the packed byte array.
        /// </summary>
        /// <returns>
        /// An IEnumerable containing IField all field info descriptors.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order follows Pack: NewKeyIndex before ChurningKey.
            return new IFieldDescriptor[]
                {
                    new TelbezoChurningProvNewChurningKey_NewKeyIndexFieldDescriptor(), 
                    new TelbezoChurningProvNewChurningKey_ChurningKeyFieldDescriptor()
                };
        }
    }

    internal class TelbezoChurningProvNewChurningKey_NewKeyIndexFieldDescriptor
        : FieldDescriptor<byte, TelbezoChurningProvNewChurningKey>
    {
        public TelbezoChurningProvNewChurningKey_NewKeyIndexFieldDescriptor()
            : base("NewKeyIndex", "New Key Index", "") {}

        public override byte GetValue(TelbezoChurningProvNewChurningKey parent) { return parent.NewKeyIndex; }
        public override void SetValue(TelbezoChurningProvNewChurningKey parent, byte value) { parent.NewKeyIndex = value; }
    }

    internal class TelbezoChurningProvNewChurningKey_ChurningKeyFieldDescriptor
        : FieldDescriptor<BoundedList<byte>, TelbezoChurningProvNewChurningKey>
    {
        public TelbezoChurningProvNewChurningKey_ChurningKeyFieldDescriptor()
            : base("ChurningKey", "Churning Key", "") {}

        public override IListFieldInfo GetListInfo() 
        {
            // Bounds of 3 and 3 match the fixed-size list that the parent creates; no count field
            // is linked here.
            return new ListFieldInfo<byte>(3, 3, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoChurningProvNewChurningKey parent) { return parent.ChurningKey; }
        /// <summary>
        /// A list whose bounds differ from 3 and 3 makes the parent setter throw.
        /// </summary>
        public override void SetValue(TelbezoChurningProvNewChurningKey parent, BoundedList<byte> value) { parent.ChurningKey = value; }
    }
}
