/*
 * Holds a destination's PPPoE Plus entry as raw bytes. Apply writes Data to the device for
 * Dest.DestID, and revert reads the device's tag value back into Data, so the two calls make a
 * round trip over the same list.
 */
using System.Collections.Generic;

using OltCommunicationLib;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("PPPoE Plus", OltProductIDs.OneGig | OltProductIDs.TenGig | OltProductIDs.All)]
    public class DestPppoePlusTemplate : DestSettingsTemplate
    {
        public List<byte> Data
        {
            get;
            set;
        }

        public DestPppoePlusTemplate()
        {
            this.Data = new List<byte>();
        }

        /// <summary>
        /// Batch runs of this template are flagged as needing PPPoE enabled on the OLT.
        /// </summary>
        public override BatchOptions GetBatchOptions()
        {
            return BatchOptions.RequiresOltPppoeEnabled;
        }

        /// <summary>
        /// The destination's Params template is listed as a batch prerequisite of this one.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Dest.Params };
        }

        protected override bool ApplySingleInner()
        {
            SetPppoePlusEntryForDestinationBasedModesRequest request = new SetPppoePlusEntryForDestinationBasedModesRequest(Dest.DestID, this.Data);
            SendRawMessageResponse response = request.TrySend(Comm.Comm);
            if (!response.IsSuccess)
            {
                return false;
            }
            return true;
        }

        protected override bool RevertSingleInner()
        {
            GetPppoePlusEntryForDestinationBasedModesRequest request = new GetPppoePlusEntryForDestinationBasedModesRequest(Dest.DestID);
            GetPppoePlusEntryForDestinationBasedModesRequest.SendResult response = request.TrySend(Comm.Comm);
            if (!response.IsSuccess)
            {
                return false;
            }
            // Data is cleared and refilled in place rather than replaced, so callers holding the
            // list see the new contents. This happens only after a successful read.
            this.Data.Clear();
            this.Data.AddRange(response.Response.TagValue);
            return true;
        }
    }
}
