/*
 * Describes BeltaraObjectContextBridge to the message framework as a structure with one field,
 * BridgeNumber. The field descriptor below reads and writes through the class's property, so a set
 * that matches the current value changes nothing and raises no PropertyChanged, while its presence
 * check defers to HasBridgeNumber.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraObjectContextBridgeDescriptor : StructureDescriptor<BeltaraObjectContextBridge>
    {
        public BeltaraObjectContextBridgeDescriptor()
            : base("BeltaraObjectContextBridge", "Beltara Object Context Bridge", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraObjectContextBridge_BridgeNumberFieldDescriptor(),
            };
        }
    }

    internal class BeltaraObjectContextBridge_BridgeNumberFieldDescriptor : FieldDescriptor<byte, BeltaraObjectContextBridge>
    {
        public BeltaraObjectContextBridge_BridgeNumberFieldDescriptor()
            : base("BridgeNumber", "Bridge Number", "")
        {
        }

        public override byte GetValue(BeltaraObjectContextBridge parent)
        {
            return parent.BridgeNumber;
        }

        public override void SetValue(BeltaraObjectContextBridge parent, byte value)
        {
            parent.BridgeNumber = value;
        }

        /// <summary>
        /// HasBridgeNumber is true only while the instance's lengthCache is below 128. For example,
        /// lengthCache 200 gives false, and Pack and GetSpecificByteLength then leave out the byte.
        /// </summary>
        public override bool GetHasValue(BeltaraObjectContextBridge parent)
        {
            return parent.HasBridgeNumber;
        }
    }
}
