/*
 * Sends per-link commands to the OLT over Comm.Comm and looks up the queues, destinations and
 * domain tied to this link's MAC. The commands cover the key-exchange timer, forced rediscovery,
 * and setting or clearing static registration. Queue lookups first derive queues from the
 * destinations and paths that reference the link. When that yields null, they fall back to the
 * link's bridging-mode queues. Cached Paths and BridgingMode are reverted from the device only
 * when Dirty, and a failed revert makes the lookup return null.
 */
using System;
using System.Collections.Generic;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Domain_Templates;

namespace PcHostGui.Templates.Link_Templates
{
    #region Class Implementation

    [OltLinkSettings("Functions", OltProductIDs.All)]
    public class LinkFunctionsTemplate : LinkSettingsTemplate
    {
        #region Queue Direction

        /// <summary>
        /// Selects which path endpoints count in IsProperQueue: Upstream keeps Epon-port endpoints,
        /// Downstream keeps Link-port endpoints, and Both keeps either.
        /// </summary>
        public enum QueueDirection
        {
            Upstream,
            Downstream,
            Both,
        }

        #endregion Queue Direction

        public LinkFunctionsTemplate()
        {

        }

        /// <summary>
        /// A timer of 0 switches encryption off (EncryptMode.None), and any other value selects
        /// EncryptMode.Ixnedex with that timeout; e.g. 30 sends Ixnedex mode with
        /// KeyExchangeTimeout 30.
        /// </summary>
        public bool SetKeyExchangeTimer(ushort timer)
        {
            SetLinkEncryptionModeRequest req = new SetLinkEncryptionModeRequest();
            req.TargetLink = Link.Mac;
            req.Mode = timer == 0 ? EncryptMode.None : EncryptMode.Ixnedex;
            req.KeyExchangeTimeout = timer;
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// On a failed request, timer is set to 0. Callers must check the return value to tell this
        /// apart from a real zero timeout.
        /// </summary>
        public bool GetKeyExchangeTimer(out ushort timer)
        {
            GetLinkEncryptionModeRequest req = new GetLinkEncryptionModeRequest(Link.Mac);
            GetLinkEncryptionModeRequest.SendResult ret = req.TrySend(Comm.Comm);
            if (!ret.IsSuccess)
            {
                timer = 0;
                return false;
            }
            timer = ret.Response.KeyExchangeTimeout;
            return true;
        }

        public bool ForceRediscovery()
        {
            ForceLinkRediscoveryRequest rediscReq = new ForceLinkRediscoveryRequest(Link.Mac);
            return rediscReq.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Destination-derived queues win. The bridging-mode fallback runs when the destination
        /// query returns null, which happens when no path queues are found or the paths revert
        /// fails.
        /// </summary>
        public List<OltQueueLabel> GetAssocatedUnicastQueues(QueueDirection dir)
        {
            List<OltQueueLabel> ret = GetAssocatedUnicastQueuesFromDests(dir);
            if (ret == null)
                ret = GetAssocatedUnicastQueuesFromBridgingMode(dir);
            return ret;
        }

        public List<OltQueueLabel> GetAssocatedMulticastQueues()
        {
            List<OltQueueLabel> ret = GetAssocatedMulticastQueuesFromDests();
            if (ret == null)
                ret = GetAssocatedMulticastQueuesFromBridgingMode();
            return ret;
        }

        /// <summary>
        /// Returns null only when the cached paths are dirty and reverting them fails. Otherwise it
        /// returns a possibly empty list of every dest whose Links contain this link's MAC.
        /// </summary>
        public List<Dest_Templates.DestTemplate> GetAssociatedDestinations()
        {
            if (Link.Olt.Paths.Dirty && !Link.Olt.Paths.Revert())
                return null;

            var ret = new List<Dest_Templates.DestTemplate>();
            foreach (DestTemplate dest in Link.Olt.GetAllDests())
            {
                DestParamsTemplate.DestLink destLink = dest.Params.Links.Find(l => l.LinkMac == Link.Mac);
                if (destLink != null)
                    ret.Add(dest);
            }
            return ret;
        }

        /// <summary>
        /// Uses the domain of the first associated destination and ignores the domains of any
        /// others; returns null when there are no destinations or the lookup failed.
        /// </summary>
        public Domain_Templates.DomainTemplate GetAssociatedDomain()
        {
            var destinations = GetAssociatedDestinations();
            if (destinations == null || destinations.Count == 0)
                return null;
            
            return destinations[0].Domain;
        }
        
        /// <summary>
        /// Builds the registration from the link's current Info.Info. Nullable fields default to
        /// None or 0, and only the success flag is returned.
        /// </summary>
        public bool SetStaticLinkRegistration(StaticRegistrationProtectionOptions options, int rttOffset)
        {
            var staticRegReq = new SetStaticLinkRegistrationRequest();
            staticRegReq.LinkMac = Link.Mac;
            staticRegReq.BaseOnuMac = Link.Info.Info.BaseMac;
            staticRegReq.Oui = new Ixnedex.Host.Messages.Tip.Structures.Oui(Link.Info.Info.Oui);
            staticRegReq.ProductCode = Link.Info.Info.ProductCode;
            staticRegReq.ProductVersion = Link.Info.Info.ProductVersion;
            staticRegReq.LlidAssigned = Link.Info.Info.Llid;
            // The int sum is cast to ushort; e.g. Rtt 500 with rttOffset -12 sends 488.
            staticRegReq.Rtt = (ushort) (Link.Info.Info.Rtt + rttOffset);
            staticRegReq.DownstreamOltEponPort = Link.Info.Info.DownstreamEponPort;
            staticRegReq.UpstreamOltEponPort = Link.Info.Info.EponPort;
            staticRegReq.ProtectionOpts = options;

            staticRegReq.VendorType = Link.Info.Info.VendorType ?? OnuVendorTypes.None;
            staticRegReq.ReportingFormats = (Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats)(Link.Info.Info.ReportingFormats ?? OnuReportingFormats.None);
            staticRegReq.PendingGrantsLimit = Link.Info.Info.PendingGrantsLimit ?? 0;
            staticRegReq.MiroRaVersion = Link.Info.Info.TelbezoVersion ?? 0;

            return staticRegReq.TrySend(Comm.Comm).IsSuccess;
        }

        public bool ClearStaticLinkRegistration()
        {
            var clearReq = new DeleteStaticLinkRegistrationRequest(Link.Mac);
            return clearReq.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Each path that has a PathID contributes its filtered queues, and paths without one are
        /// skipped. An empty result is turned into null so GetAssocatedUnicastQueues falls back to
        /// bridging mode.
        /// </summary>
        private List<OltQueueLabel> GetAssocatedUnicastQueuesFromDests(QueueDirection dir)
        {
            if (Link.Olt.Paths.Dirty && !Link.Olt.Paths.Revert())
                return null;

            var ret = new List<OltQueueLabel>();
            foreach (DestTemplate dest in Link.Olt.GetAllDests())
            {
                DestParamsTemplate.DestLink destLink = dest.Params.Links.Find(l => l.LinkMac == Link.Mac);
                if (destLink == null)
                    continue;

                foreach(DestParamsTemplate.DestPath dp in destLink.Paths)
                {
                    if(dp.PathID != null)
                        ret.AddRange(GetQueuesFromPath(dp.PathID.Value, dp.PathParams, dir));
                }
            }
            
            return ret.Count == 0 ? null : ret;
        }

        /// <summary>
        /// Upstream yields only UpstreamQueue and Downstream only DownstreamQueue. Both yields
        /// both, upstream first.
        /// </summary>
        private List<OltQueueLabel> GetAssocatedUnicastQueuesFromBridgingMode(QueueDirection dir)
        {
            if (Link.BridgingMode.Dirty && !Link.BridgingMode.Revert())
                return null;

            var ret = new List<OltQueueLabel>();
            if(dir != QueueDirection.Downstream)
                ret.Add(Link.BridgingMode.UpstreamQueue);
            if(dir != QueueDirection.Upstream)
                ret.Add(Link.BridgingMode.DownstreamQueue);
            return ret;
        }

        /// <summary>
        /// Walks every multicast link of the associated domain, not just this link's entry. It
        /// collects flooding and IPMC path queues with the Downstream filter, and an empty result
        /// becomes null.
        /// </summary>
        private List<OltQueueLabel> GetAssocatedMulticastQueuesFromDests()
        {
            DomainTemplate domain = GetAssociatedDomain();
            if (domain == null)
                return null;

            var ret = new List<OltQueueLabel>();
            foreach (DomainParamsTemplate.MulticastLink mcLink in domain.Params.MulticastLinks)
            {
                foreach (DomainParamsTemplate.MulticastPath mp in mcLink.FloodingPaths)
                    ret.AddRange(GetQueuesFromPath(mp.PathID.Value, mp.PathParams, 
                        QueueDirection.Downstream));

                foreach (DomainParamsTemplate.MulticastPath mp in mcLink.IpmcPaths)
                    ret.AddRange(GetQueuesFromPath(mp.PathID.Value, mp.PathParams, 
                        QueueDirection.Downstream));
            }
            
            return ret.Count == 0 ? null : ret;
        }

        private List<OltQueueLabel> GetAssocatedMulticastQueuesFromBridgingMode()
        {
            if (Link.BridgingMode.Dirty && !Link.BridgingMode.Revert())
                return null;

            return new List<OltQueueLabel> { Link.BridgingMode.MulticastQueue };
        }
        
        /// <summary>
        /// A lazy iterator over queue indices 0..Count-1 per endpoint, where endpoint A uses pathID
        /// and endpoint B uses pathID + 1. For example, pathID 10 with two A queues and three B
        /// queues gives (10,0),(10,1),(11,0),(11,1),(11,2) when both endpoints pass the direction
        /// check.
        /// </summary>
        private static IEnumerable<OltQueueLabel> GetQueuesFromPath(ushort pathID, OltPathParams param, QueueDirection dir)
        {
            if (IsProperQueue(param.EndpointA.Port.Type, dir))
            {
                for (ushort i = 0; i < param.EndpointA.QueueSizes.Count; i++)
                    yield return new OltQueueLabel(pathID, i);
            }

            if (IsProperQueue(param.EndpointB.Port.Type, dir))
            {
                for (ushort i = 0; i < param.EndpointB.QueueSizes.Count; i++)
                    yield return new OltQueueLabel((ushort) (pathID + 1), i);
            }
        }

        /// <summary>
        /// Link ports count for downstream and Epon ports for upstream, and Both accepts either.
        /// Any other port type throws NotSupportedException, which surfaces only when
        /// GetQueuesFromPath's result is enumerated.
        /// </summary>
        private static bool IsProperQueue(PortType type, QueueDirection dir)
        {
            switch (type)
            {
                case PortType.Link:
                    return dir != QueueDirection.Upstream;
                case PortType.Epon:
                    return dir != QueueDirection.Downstream;
                default:
                    throw new NotSupportedException();
            }
        }
    }

    #endregion Class Implementation
}
