/*
 * Reuses the KT downstream shaping template for Velbenex ONUs. Apply is inherited unchanged, while
 * revert is switched off.
 */
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.ONU_Templates.KT;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    [OnuPortSettings(
        "Velbenex Downstream Shaping", 
        OltProductIDs.All, 
        OnuProductIDs.All,
        DevicePortTypes.AllUser, 
        VendorOamTypes.Velbenex)]
    public class OnuVelbenexDownstreamShapingTemplate : OnuKtDownstreamShapingTemplate
    {
        /// <summary>
        /// Reports that there is no revert, in line with RevertSingleInner, which returns false
        /// without contacting the device.
        /// </summary>
        public override bool HasRevert
        {
            get { return false; }
        }

        public OnuVelbenexDownstreamShapingTemplate()
            : base()
        {
        }

        protected override bool RevertSingleInner()
        {
            return false;
        }
    }
}
