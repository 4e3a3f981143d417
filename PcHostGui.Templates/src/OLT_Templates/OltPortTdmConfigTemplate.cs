/*
 * Settings page for an EPON port's TDM configuration, whose values live in a wrapped
 * TdmConfigUtil. Apply and revert each bind the util to the current OLT connection and port label,
 * then write with TrySet or read with TryGet and report whether it succeeded.
 */
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("TDM Config",
                        OltProductIDs.All,
                        DevicePortTypes.Epon)]
    public class OltPortTdmConfigTemplate : PortSettingsTemplate
    {
        public ExtensibleObjectAdapter<TdmConfigUtil> Data { get; set; }

        public OltPortTdmConfigTemplate()
        {
            this.Data = new ExtensibleObjectAdapter<TdmConfigUtil>();
        }

        protected override bool ApplySingleInner()
        {
            // Rebinding before every call means the util never depends on a connection or port
            // left over from an earlier call.
            this.Data.Value.ReInitializeOltConnection(this.Comm.Comm);
            this.Data.Value.Port = this.Port.Label.ToPortLabel(this.FirstClassDevice.Olt.Context);
            return this.Data.Value.TrySet().IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            this.Data.Value.ReInitializeOltConnection(this.Comm.Comm);
            this.Data.Value.Port = this.Port.Label.ToPortLabel(this.FirstClassDevice.Olt.Context);
            return this.Data.Value.TryGet().IsSuccess;
        }
    }
}
