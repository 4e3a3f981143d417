/*
 * Reads and writes the DBA polling intervals of one EPON port on the OLT as a list of 16-bit
 * rates. Apply copies Rates into a set request, and revert fetches the current values and replaces
 * Rates with them. Both address the port by its label, converted in the OLT's context, and return
 * false when the send fails.
 */
using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// Per port DBA Polling rate settings.
    /// </summary>
    [OltPortSettings("Polling Rate", OltProductIDs.All, DevicePortTypes.Epon)]
    public class OltDbaPollingRateTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// List of polling rates for the queue sets.
        /// </summary>
        public List<ushort> Rates { get; set; }

        public OltDbaPollingRateTemplate()
        {
            // Starts with eight zero entries, so a fresh template applies eight zero rates unless
            // a revert or an edit changes them.
            Rates = new List<ushort>(new ushort[8]);
        }

        protected override bool ApplySingleInner()
        {
            var request = new SetDbaPollingIntervalHighResolutionRequest();
            request.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            request.Rates.SetEntries(Rates);

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetDbaPollingIntervalHighResolutionRequest();
            request.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            // Builds a new list from the response, so the count follows what the OLT returns.
            Rates = new List<ushort>(result.Response.Rates);

            return true;
        }
    }
}
