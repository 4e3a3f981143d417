/*
 * Edits the OLT-wide IGMP provisioning and exchanges it with the device: a group limit, a
 * bandwidth pool and three option flags. Revert unpacks the Options bitmask into three bools, and
 * apply packs them back by OR-ing in each flag that is true. Only these three flags round-trip,
 * since other Options bits are not kept in this template. OltIgmpFrameCopyViewTemplate declares a
 * settings entry with no members of its own.
 */
using System;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Windows.Forms;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IGMP Global", (OltProductIDs)(0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20))]
    public class OltIgmpGlobalTemplate : OltSettingsTemplate
    {
        #region properties

        public ushort MaxGroups { get; set; }
        public uint GlobalBWPool { get; set; }
        public bool ForwardByL3DA { get; set; }
        public bool ForwardByL3SA { get; set; }
        public bool CaptureAll { get; set; }

        #endregion

        public OltIgmpGlobalTemplate()
            : base()
        {
            MaxGroups = 0;
            GlobalBWPool = 0;
            ForwardByL3DA = false;
            ForwardByL3SA = false;
            CaptureAll = false;
        }

        protected override bool RevertSingleInner()
        {
			GetOltIPMulticastGlobalProvisioningRequest oRequest = new GetOltIPMulticastGlobalProvisioningRequest();
			GetOltIPMulticastGlobalProvisioningRequest.SendResult oSend = oRequest.TrySend(Comm.Comm);
			if (!oSend.IsSuccess)
			{
				return false;
			}

			MaxGroups = oSend.Response.MaxGroups;
			GlobalBWPool = oSend.Response.GlobalBwPool;
			// Each flag is tested by masking Options and comparing with zero. For example, with
			// ForwardByL3DA and HostCopyAll set, ForwardByL3DA and CaptureAll become true and
			// ForwardByL3SA false.
			ForwardByL3DA = !((UInt16)(oSend.Response.Options & OltIgmpGlobalOption.ForwardByL3DA) == 0);
			ForwardByL3SA = !((UInt16)(oSend.Response.Options & OltIgmpGlobalOption.ForwardByL3SA) == 0);
			CaptureAll = !((UInt16)(oSend.Response.Options & OltIgmpGlobalOption.HostCopyAll) == 0);
			return true;
        }

        protected override bool ApplySingleInner()
        {
			SetOltIPMulticastGlobalProvisioningRequest oRequest = new SetOltIPMulticastGlobalProvisioningRequest();
			oRequest.MaxGroups = MaxGroups;
			oRequest.GlobalBwPool = GlobalBWPool;

			// Only true flags are OR-ed in, so a false flag adds nothing to Options.
			if (ForwardByL3DA)
			{
				oRequest.Options |= OltIgmpGlobalOption.ForwardByL3DA;
			}
			if (ForwardByL3SA)
			{
				oRequest.Options |= OltIgmpGlobalOption.ForwardByL3SA;
			}
			if (CaptureAll)
			{
				oRequest.Options |= OltIgmpGlobalOption.HostCopyAll;
			}
			return oRequest.TrySend(Comm.Comm).IsSuccess;
        }
    }

    [OltSettings("IGMP View Copied Frames", (OltProductIDs)(0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20))]
    public class OltIgmpFrameCopyViewTemplate : OltSettingsTemplate
    {
    }
}
