/*
 * Mirrors the OLT's IPv4 DHCP parameters as five properties. Apply sends all five in one set
 * request. Revert reads them back with a get request and overwrites each property, but only when
 * the request succeeds. Values start as zero or None until a revert loads them.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IPv4 Params",
        OltProductIDs.TwoGig |
        OltProductIDs.TwoGigPlus |
        OltProductIDs.OneGig
        )]
    public class OltIPv4ParamsTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// A bit mask of type OltIPv4DhcpModeBits, sent to the device unchanged.
        /// </summary>
        public OltIPv4DhcpModeBits Mode { get; set; }

        public UInt16 MaxLearnedClients { get; set; }

        public byte TimerUpdateInterval { get; set; }

        public byte ServerResponseTimeout { get; set; }

        public UInt32 MaxLeaseTime { get; set; }

        /// <summary>
        /// MaxLeaseTime is not set here and keeps the UInt32 default of 0.
        /// </summary>
        public OltIPv4ParamsTemplate()
        {
            Mode = OltIPv4DhcpModeBits.None;
            MaxLearnedClients = 0;
            TimerUpdateInterval = 0;
            ServerResponseTimeout = 0;
            MaxLearnedClients = 0;
        }

        /// <summary>
        /// All five values go in a single request, so the device receives them together.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            var request = new SetIpv4DhcpParametersRequest()
            {
                ModeBits = Mode,
                MaxLearnedClients = MaxLearnedClients,
                TimerUpdateInterval = TimerUpdateInterval,
                ServerResponseTimeout = ServerResponseTimeout,
                MaxLeaseTime = MaxLeaseTime
            };
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// On a failed request the method returns false before any property is changed.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            var request = new GetIpv4DhcpParametersRequest();
            var res = request.TrySend(Comm.Comm);
            if (res.IsSuccess == false)
            {
                return false;
            }
            Mode = res.Response.ModeBits;
            MaxLearnedClients = res.Response.MaxLearnedClients;
            TimerUpdateInterval = res.Response.TimerUpdateInterval;
            ServerResponseTimeout = res.Response.ServerResponseTimeout;
            MaxLeaseTime = res.Response.MaxLeaseTime;
            return true;
        }
    }
}
