/*
 * Describes the OltRuleActionClearDiscardFlag structure to the framework in the Classification
 * category. The descriptor lists one 16-bit PortBitmap field, which it reads and writes through
 * the structure's PortBitmap property. That field reports a Hidden display mode.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleActionClearDiscardFlagDescriptor : StructureDescriptor<OltRuleActionClearDiscardFlag>
    {
        public OltRuleActionClearDiscardFlagDescriptor() : 
            base("OltRuleActionClearDiscardFlag", "OLT Rule Action Clear Discard Flag", "OLT rule action for 'ClearDiscardFlag'", Categories.Classification, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OltRuleActionClearDiscardFlag_PortBitmapFieldDescriptor()
                } as IFieldDescriptor[];
        }
    }

    /// <summary>
    /// According to its description string, bit positions 0 through 3 select ports from EPON-0 to
    /// NNI-1, and 0 requests automatic selection. For example, 0x0009 would set bits 0 and 3. This
    /// class only passes the value through without checking it.
    /// </summary>
    internal class OltRuleActionClearDiscardFlag_PortBitmapFieldDescriptor : FieldDescriptor<System.UInt16, OltRuleActionClearDiscardFlag>
    {

        public OltRuleActionClearDiscardFlag_PortBitmapFieldDescriptor() :
            base("PortBitmap", "Port Bitmap", "Which OLT ports [EPON-0=0...NNI-1=3] to clear the discard flag on (0 for auto)")
        {
        }

        /// <summary>
        /// Hidden affects only the display mode. GetValue and SetValue still read and write the
        /// property as usual.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hidden;
            }
        }

        public override System.UInt16 GetValue(OltRuleActionClearDiscardFlag parent)
        {
            return parent.PortBitmap;
        }

        public override void SetValue(OltRuleActionClearDiscardFlag parent, System.UInt16 value)
        {
            parent.PortBitmap = value;
        }
    }
}
