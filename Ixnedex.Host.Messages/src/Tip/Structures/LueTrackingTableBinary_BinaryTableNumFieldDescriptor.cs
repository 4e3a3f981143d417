/*
 * Exposes LueTrackingTableBinary.BinaryTableNum to the framework. GetValue and SetValue forward to
 * the property, so setting the same value again raises no PropertyChanged. The description string
 * is empty.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LueTrackingTableBinary_BinaryTableNumFieldDescriptor
        : FieldDescriptor<LueRamNum, LueTrackingTableBinary>
    {
        public LueTrackingTableBinary_BinaryTableNumFieldDescriptor()
            : base("BinaryTableNum", "Binary Table Num", "")
        {
        }

        public override LueRamNum GetValue(LueTrackingTableBinary parent)
        {
            return parent.BinaryTableNum;
        }

        public override void SetValue(LueTrackingTableBinary parent, LueRamNum value)
        {
            parent.BinaryTableNum = value;
        }
    }
}
