/*
 * Keeps one ONU port's ARP replication destination bitmap in step with the device. Applying sends
 * the inherited Bitmap for that port, and reverting reads the device's bitmap back into Bitmap.
 * The port, the ONU and the device are all reached through the parent chain.
 */
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("ARP Replication", Ixnedex.Utils.Internal.OltProductIDs.All, Ixnedex.Utils.Internal.OnuProductIDs.All, DevicePortTypes.AllNonSwitch)]
    public class OnuArpReplicationTemplate : FrameForwardingTemplate
    {
        /// <summary>
        /// The cast throws if Parent is some other type, and Onu and FirstClassDevice both rely on
        /// this property.
        /// </summary>
        public OnuPortTemplate Port { get { return (OnuPortTemplate)Parent; } }
        public override OnuTemplate Onu { get { return Port.Onu; } }
        public override FirstClassDeviceTemplate FirstClassDevice { get { return Onu; } }

        public OnuArpReplicationTemplate()
        {
        }

        protected override bool ApplySingleInner()
        {
            var msg = new SetOnuArpReplicationPathRequest();

            // The port label is converted using the OLT's context before it goes into the request.
            msg.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            msg.DestBmp = Bitmap;

            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var msg = new GetOnuArpReplicationPathRequest();

            msg.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            var result = msg.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            // Bitmap is overwritten only after a successful read, so a failed revert leaves the
            // local value as it was.
            Bitmap = result.Response.DestBmp;

            return true;
        }
    }
}
