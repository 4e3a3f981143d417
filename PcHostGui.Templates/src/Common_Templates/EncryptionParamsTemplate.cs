/*
 * Holds a key-exchange timeout and an encryption mode, and moves them to or from the device either
 * for one link or as a port's default. The parent's type picks the target. A LinkTemplate parent
 * uses the link encryption requests, addressed by the link's MAC. Any other parent is cast to
 * PortTemplate, and its label is converted with the OLT's context. Mode is carried between the
 * template enum and the message enum by a plain numeric cast, so the two enums must share
 * underlying values.
 */
using System;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;
using PcHostGui.Templates.Link_Templates;

namespace PcHostGui.Templates.Common_Templates
{
    [OltPortSettings("Encryption Default Params", OltProductIDs.All, DevicePortTypes.Epon)]
    [OltLinkSettings("Encryption Params", OltProductIDs.All)]
    public class EncryptionParamsTemplate : DeviceTemplate
    {
        public UInt16 TimeoutValue { get; set; }
        public EncryptionMode Mode { get; set; }
        public EncryptionParamsTemplate()
        {
            TimeoutValue = 0;
            Mode = EncryptionMode.None;
        }
        /// <summary>
        /// Resolves by walking up through Parent, so the parent must be a DeviceTemplate. A null or
        /// other parent throws here.
        /// </summary>
        public override FirstClassDeviceTemplate FirstClassDevice
        {
            get { return ((DeviceTemplate)Parent).FirstClassDevice; }
        }

        /// <summary>
        /// Only link parents are handled, by sending a delete of the link's encryption mode. For a
        /// port parent nothing is sent and the result is false.
        /// </summary>
        public bool RestoreDefaults()
        {
            if (Parent is LinkTemplate)
            {
                var request = new DeleteLinkEncryptionModeRequest(((LinkTemplate)Parent).Mac);
                return request.TrySend(Comm.Comm).IsSuccess;
            }
            return false; 
        }

        protected override bool ApplySingleInner()
        {
            if (Parent is LinkTemplate)
            {
                var setRequestLink = new SetLinkEncryptionModeRequest();
                setRequestLink.TargetLink = ((LinkTemplate)Parent).Mac;
                setRequestLink.KeyExchangeTimeout = TimeoutValue;
                // A numeric cast: each EncryptionMode value must equal its EncryptMode
                // counterpart, or the device receives a different mode.
                setRequestLink.Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)Mode;
                return setRequestLink.TrySend(Comm.Comm).IsSuccess;
            }
            var setRequest = new SetEncryptionModeDefaultRequest();
            // Any parent that is neither a LinkTemplate nor a PortTemplate fails this cast with
            // InvalidCastException.
            setRequest.TargetPort = ((PortTemplate) Parent).Label.ToPortLabel(FirstClassDevice.Olt.Context);
            setRequest.KeyExchangeTimeout = TimeoutValue;
            setRequest.Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)Mode;
            return setRequest.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            if (Parent is LinkTemplate)
            {
                var getRequestLink = new GetLinkEncryptionModeRequest();
                getRequestLink.TargetLink = ((LinkTemplate)Parent).Mac;
                var resultLink = getRequestLink.TrySend(Comm.Comm);
                // On a failed read, TimeoutValue and Mode keep their old values.
                if (!resultLink.IsSuccess)
                    return false;
                TimeoutValue = resultLink.Response.KeyExchangeTimeout;
                Mode = (PcHostGui.Templates.EncryptionMode)resultLink.Response.Mode;
                return true;
            }
            var getRequest = new GetEncryptionModeDefaultRequest();
            getRequest.TargetPort = ((PortTemplate) Parent).Label.ToPortLabel(FirstClassDevice.Olt.Context);
            var result = getRequest.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;
            TimeoutValue = result.Response.KeyExchangeTimeout;
            Mode = (PcHostGui.Templates.EncryptionMode)result.Response.Mode;
            return true;
        }
    }
}
