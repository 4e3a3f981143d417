using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Port Dynamic Entries template. Gets and clears learned MAC addresses by ONU ports.
    /// </summary>
    [OnuPortSettings("Dynamic Entries", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class OnuDynamicEntriesTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// List of MAC addresses learned on an ONU port.
        /// </summary>
        public List<MacAddress> Entries { get; set; }

        public OnuDynamicEntriesTemplate()
        {
            Entries = new List<MacAddress>();
        }

        /// <summary>
        /// Clear the learned MAC list on this ONU port.
        /// </summary>
        /// <returns>True is successful, false otherwise.</returns>
        public bool Clear()
        {
            // The port label is converted in the context of the OLT that owns this device.
            var request = new ClearOnuDynamicMacTableRequest
            {
                                  PortToClear = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context),
                              };

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// On failure, returns false before touching Entries, so the previous list is kept.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            var request = new GetOnuDynamicBridgingEntriesRequest();
            request.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            // The list is rebuilt from the response rather than merged, so addresses no longer
            // learned disappear.
            Entries.Clear();

            foreach (var entry in result.Response.DynamicMacs)
            {
                Entries.Add(entry);
            }

            // Sorted so the displayed order does not depend on the order of the response.
            Entries.Sort();

            return true;
        }
    }
}
