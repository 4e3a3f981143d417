/*
 * Applies and reads Green PON optical power-save settings for one OLT EPON port through the
 * OltOpticalPowerSaveUtil wrapped in Data. Apply and revert both first point the util at the
 * current connection and at this port's label. Apply then pushes the util's values with TrySet,
 * and revert reloads them with TryGet. Each returns only whether that call succeeded.
 */
using OltCommunicationLib;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("Green PON", OltProductIDs.All, DevicePortTypes.Epon)]
    public class OltPortGreenPonTemplate : PortSettingsTemplate
    {
        public ExtensibleObjectAdapter<OltOpticalPowerSaveUtil> Data { get; set; }
        public OltPortGreenPonTemplate()
            : base()
        {
            Data = new ExtensibleObjectAdapter<OltOpticalPowerSaveUtil>();
        }

        protected override bool ApplySingleInner()
        {
            Data.Value.ReInitializeOltConnection(Comm.Comm);
            Data.Value.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
           
            return Data.Value.TrySet().IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            Data.Value.ReInitializeOltConnection(Comm.Comm);
            Data.Value.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            return Data.Value.TryGet().IsSuccess;
        }

    }
}
