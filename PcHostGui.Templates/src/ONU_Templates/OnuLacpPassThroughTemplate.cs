/*
 * Applies and reads back an LACP pass-through bitmap for one ONU user port, using the inherited
 * Bitmap both as the value sent and as the store for a read. Port, ONU and device come from the
 * parent chain. The port is addressed by a tagged label built with the OLT's context, not by a
 * plain port label.
 */
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("LACP Pass Through", Ixnedex.Utils.Internal.OltProductIDs.All, Ixnedex.Utils.Internal.OnuProductIDs.All, DevicePortTypes.UserNonSwitch)]
    public class OnuLacpPassThroughTemplate : FrameForwardingTemplate
    {
        /// <summary>
        /// The cast throws if Parent is not an OnuPortTemplate, which also breaks Onu and
        /// FirstClassDevice.
        /// </summary>
        public OnuPortTemplate Port { get { return (OnuPortTemplate)Parent; } }
        public override OnuTemplate Onu { get { return Port.Onu; } }
        public override FirstClassDeviceTemplate FirstClassDevice { get { return Onu; } }

        public OnuLacpPassThroughTemplate()
        {
        }

        protected override bool ApplySingleInner()
        {
            var msg = new SetOnuLacpConfigurationRequest();

            msg.Target = Port.Label.ToTaggedLabel(Onu.Olt.Context);
            msg.Bitmap = Bitmap;

            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var msg = new GetOnuLacpConfigurationRequest();

            msg.Target = Port.Label.ToTaggedLabel(Onu.Olt.Context);

            var result = msg.TrySend(Comm.Comm);
            // A failed read returns false before Bitmap is touched.
            if (!result.IsSuccess)
                return false;

            Bitmap = result.Response.Bitmap;
                
            return true;
        }
    }
}
