/*
 * Lets the message framework get and set the VlanLayerBitmap byte on an
 * OltRuleActionClearDeleteVlan, which its description presents as one bit per VLAN layer counted
 * from the outermost.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleActionClearDeleteVlan_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionClearDeleteVlan>
    {
        #region Constructors
        public OltRuleActionClearDeleteVlan_VlanLayerBitmapFieldDescriptor()
            :
            base("VlanLayerBitmap", "Vlan Layer Bitmap", "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")
        {}
        #endregion

        #region Accessors
        public override Byte GetValue(OltRuleActionClearDeleteVlan parent)
        {
                return parent.VlanLayerBitmap;
        }
        #endregion

        #region Mutators
        public override void SetValue(OltRuleActionClearDeleteVlan parent, Byte value)
        {
                // Any byte value is passed straight to the property; no check is done here.
                parent.VlanLayerBitmap = value;
        }
        #endregion
    }
}
