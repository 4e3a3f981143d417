/*
 * Reads and writes one logical link's bridging-mode configuration on the OLT. Revert asks the
 * device for the link's mode, MAC entry limit and three queue labels, then reads the settings that
 * belong to that mode: a cross-connect, a priority VLAN, or a list of VLAN tags. Apply starts from
 * the last reverted copy and deletes the settings that copy held. It then rebuilds or reuses the
 * unicast and multicast paths to fit the mode and sends the mode with the resulting queue labels.
 * Last, it re-adds the mode's settings and, when a path changed, marks the link's SLA templates
 * stale and garbage-collects the path table.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.Link_Templates
{
    /// <summary>
    /// The queue labels are not taken from the user: apply reloads them from the reverted copy and
    /// replaces them through path recreation. The private path helpers share the pathApplyFailed
    /// flag, which the apply reads after RecreatePaths returns.
    /// </summary>
    [OltLinkSettings("Bridging Mode", OltProductIDs.All)]
  public class LinkBridgingModeTemplate : LinkSettingsTemplate
  {
    //This is the canonical WDM upstream eponport.
    private const ushort WdmUpstreamEponPort = 0;

    // Set when pushing recreated paths to the device fails during an apply.
    private bool pathApplyFailed;

    /// <summary>
    /// Which multicast queues are needed depends on the bridging mode.  Simple bridge
    /// modes (simple, priority simple, and transparent shared broadcast) need to use
    /// the chip's select-only multicast queues, which means 1).  they all need a
    /// one-way bandwidth path to the downstream epon port and cannot have numbered queues
    /// no matter what, and 2).  they share all of their paths with each other just like
    /// unicast traffic paths.  Dedicated broadcast modes (shared with brdcast and priority
    /// shared with broadcast) need a two-way path to the destination back nni port
    /// (that the Destination Nni port field points to) that is numbered and can never be
    /// shared with other links.  All other bridging modes (shared, priority copy shared,
    /// priority shared, transparent priority shared, and double tag shared) default their
    /// multicast traffic to either the link's unicast downstream path/queue or to a
    /// special shared path to their Destination Nni port, which may be shared with other
    /// links.
    /// </summary>
    private enum MulticastPathType
    {
      /// <summary>
      /// Resolved in RecreateMulticastPaths to a computed broadcast endpoint from
      /// GetBroadcastPathEndpoint.
      /// </summary>
      SimpleBridge,
      /// <summary>
      /// Resolved to the multicast endpoint of a matching other link, or to a newly added multicast
      /// path.
      /// </summary>
      Shared,
      /// <summary>
      /// Resolved to the same endpoint as the link's downstream queue.
      /// </summary>
      Dedicated
    }

    /// <summary>
    /// PriorityCopySingle and PriorityCopyShared are listed but still return false, so apply and
    /// revert treat them like the plain VLAN-tag modes rather than reading or writing a priority
    /// VLAN.
    /// </summary>
    public bool IsPriorityBridgeMode
    {
      get
      {
        switch (BridgeMode)
        {
          case BridgingMode.Prioritized:
          case BridgingMode.PriorityShared:
          case BridgingMode.PrioritySimpleBridged:
          case BridgingMode.TransparentPriorityShared:
            return true;
          case BridgingMode.PriorityCopySingle:
          case BridgingMode.PriorityCopyShared:
          default:
            return false;
        }
      }
    }

    /// <summary>
    /// Sent to the device as the MAC table entry limit.
    /// </summary>
    public ushort EntryLimit { get; set; }
    public BridgingMode BridgeMode { get; set; }
    /// <summary>
    /// Null means the destination NNI port number equals the link's own EPON port number (see
    /// GetDestinationNniPort). A value also makes ShouldRecreateUnicastPaths build a host path for
    /// a link whose queues lie outside the host path range.
    /// </summary>
    public ushort? ForceTrafficToNni { get; set; }
    public List<ushort> VlanTags { get; set; }

    //There is a list of translated vlan tags for special double tag modes that use translated tags.
    public List<ushort> TranslatedVlanTags { get; set; }

    /// <summary>
    /// Only read when BridgeMode is LinkCrossConnect; CrossConnect is the MAC the link is joined
    /// to.
    /// </summary>
    public bool CrossConnected { get; set; }
    public MacAddress CrossConnect { get; set; }
    /// <summary>
    /// The Pri* values are only used in priority bridge modes, and only when PriVlanSet is true.
    /// </summary>
    public bool PriVlanSet { get; set; }
    public ushort PriVid { get; set; }
    public byte PriCos { get; set; }
    public bool PriTosInsteadOfCos { get; set; }
    public byte PriMinPri { get; set; }
    public byte PriMaxPri { get; set; }
    public bool PriTransmitNonTosFrames { get; set; }
    /// <summary>
    /// Each label is a path endpoint ID plus a queue index, as built with new
    /// OltQueueLabel(endpoint, index).
    /// </summary>
    public OltQueueLabel DownstreamQueue { get; set; }
    public OltQueueLabel UpstreamQueue { get; set; }
    public OltQueueLabel MulticastQueue { get; set; }

    /// <summary>
    /// Defaults to a simple bridge with no VLAN tags, no priority VLAN, no forced NNI and a
    /// 64-entry MAC limit.
    /// </summary>
    public LinkBridgingModeTemplate()
    {
      EntryLimit = 64;
      BridgeMode = BridgingMode.SimpleBridged;
      ForceTrafficToNni = null;
      VlanTags = new List<ushort>();
      TranslatedVlanTags = new List<ushort>();
      CrossConnected = false;
      CrossConnect = MacAddress.Default;
      PriVlanSet = false;
      PriVid = 1;
      PriCos = 0;
      PriTosInsteadOfCos = false;
      PriMinPri = 0;
      PriMaxPri = 0;
      PriTransmitNonTosFrames = false;
      DownstreamQueue = new OltQueueLabel();
      UpstreamQueue = new OltQueueLabel();
      MulticastQueue = new OltQueueLabel();
    }

    /// <summary>
    /// Order matters: the old device settings come from OnLastRevert and are removed before the new
    /// mode is sent, and paths are rebuilt before the mode request so that it carries the final
    /// queue labels. Any failed request returns false at once, and the steps before it stay applied
    /// on the device.
    /// </summary>
    protected override bool ApplySingleInner()
    {
      // Makes sure a device snapshot exists before anything is removed, so the deletions below
      // name what is really configured.
      if (!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
      {
        return false;
      }

      if (OnLastRevert == null)
      {
        return false;
      }

      // Queue decisions below compare against the device's current labels. Clones keep this
      // template and the snapshot from sharing label objects.
      LinkBridgingModeTemplate lastRevert = (LinkBridgingModeTemplate) OnLastRevert;
      DownstreamQueue = (OltQueueLabel) lastRevert.DownstreamQueue.Clone();
      UpstreamQueue = (OltQueueLabel) lastRevert.UpstreamQueue.Clone();
      MulticastQueue = (OltQueueLabel) lastRevert.MulticastQueue.Clone();

      //Remove old vlan tags
      foreach (ushort tag in lastRevert.VlanTags)
      {
        // Deletes every tag the snapshot held, even when the new mode keeps the same tags; they
        // are added again further down.
        DeleteVlanTagRequest removeTag = new DeleteVlanTagRequest(Link.Mac, new VlanTag(tag));
        if (!removeTag.TrySend(Comm.Comm).IsSuccess)
        {
          return false;
        }
      }

      //Remove cross connection
      if (lastRevert.BridgeMode == BridgingMode.LinkCrossConnect && lastRevert.CrossConnected)
      {
        DeleteLinkCrossConnectRequest removeCrossConnected = new DeleteLinkCrossConnectRequest(
          Link.Mac, lastRevert.CrossConnect);
        if (!removeCrossConnected.TrySend(Comm.Comm).IsSuccess)
        {
          return false;
        }
      }

      //Remove priority vlan
      if (lastRevert.IsPriorityBridgeMode && lastRevert.PriVlanSet)
      {
        DeletePriorityVlanRequest removePriVlan = new DeletePriorityVlanRequest(Link.Mac, lastRevert.PriVid,
                                                                                lastRevert.PriCos);
        if (!removePriVlan.TrySend(Comm.Comm).IsSuccess)
        {
          return false;
        }
      }

      //Fix up downstream path based on new bridging mode and configuration choices
      pathApplyFailed = false;
      // The return value only says whether a path changed. Apply failure is reported through
      // pathApplyFailed, which is why the flag is cleared first.
      bool changedUpOrDown = RecreatePaths();
      if (pathApplyFailed)
      {
        return false;
      }

      //Main bridging mode configuration
      SetOltBridgingModeRequest setBridgingMode = new SetOltBridgingModeRequest
                                                    {
                                                      Link = Link.Mac,
                                                      MacTableEntryLimit = EntryLimit,
                                                      BridgingType = (OltBridgingType)BridgeMode,
                                                      DownstreamQueue = DownstreamQueue.ToMsgLabel(),
                                                      UpstreamQueue = UpstreamQueue.ToMsgLabel(),
                                                      McastQueue = MulticastQueue.ToMsgLabel()
                                                    };
      // The request built above casts BridgeMode straight to OltBridgingType, so the two enums
      // must keep matching values.
      if (!setBridgingMode.TrySend(Comm.Comm).IsSuccess)
      {
        return false;
      }

      //Set configuration for current bridging mode
      if (BridgeMode != BridgingMode.Auto)
      {
        // Auto mode gets no extra settings. Otherwise exactly one branch runs, in the order
        // cross-connect, priority VLAN, then VLAN tags.
        if (BridgeMode == BridgingMode.LinkCrossConnect)
        {
          if (CrossConnected)
          {
            AddLinkCrossConnectRequest setCrossConnect = new AddLinkCrossConnectRequest
                                                           {
                                                             TargetLink = Link.Mac,
                                                             CrossConnected = CrossConnect
                                                           };
            if (!setCrossConnect.TrySend(Comm.Comm).IsSuccess)
            {
              return false;
            }
          }
        }
        else if (IsPriorityBridgeMode)
        {
          if (PriVlanSet)
          {
            SetPriorityVlanRequest setPriorityVlan = new SetPriorityVlanRequest();
            setPriorityVlan.Link = Link.Mac;
            // In priority simple bridge mode the network VID is always sent as 0, whatever PriVid
            // holds.
            if (BridgeMode == BridgingMode.PrioritySimpleBridged)
            {
              setPriorityVlan.NetVid = 0;
            }
            else
            {
              setPriorityVlan.NetVid = PriVid;
            }
            setPriorityVlan.UpCos = PriCos;
            setPriorityVlan.PriSelect = PriTosInsteadOfCos ? PriSelect.TOS : PriSelect.COS;
            setPriorityVlan.MinPri = PriMinPri;
            setPriorityVlan.MaxPri = PriMaxPri;
            setPriorityVlan.TransmitNonTos = PriTransmitNonTosFrames;
            if (!setPriorityVlan.TrySend(Comm.Comm).IsSuccess)
            {
              return false;
            }
          }
        }
        else if (VlanTags.Count > 0)
        {
          //Set vlan tag(s)
          for (int i = 0; i < VlanTags.Count; ++i)
          {
            // One request is sent per tag. A failure part way leaves the earlier tags set on the
            // device.
            SetVlanTagRequest setVlanTag = new SetVlanTagRequest();
            setVlanTag.Link = Link.Mac;

            setVlanTag.ToAdd = new OltVlanTagAndTrans();
            setVlanTag.ToAdd.NetworkVlan = new VlanTag(VlanTags[i]);
            // TranslatedVlanTags is indexed in step with VlanTags; tags without a translated
            // entry keep the default translated VLAN.
            if (i < TranslatedVlanTags.Count)
            {
              setVlanTag.ToAdd.TranslatedVlan = new VlanTag(TranslatedVlanTags[i]);
            }
            if (!setVlanTag.TrySend(Comm.Comm).IsSuccess)
            {
              return false;
            }
          }
        }
      }

      //Trigger up and down link SLA recalculation if there was a change to the link path.
      if (changedUpOrDown)
      {
        // These SLA templates are marked as not reverted so that they are reloaded against the new
        // queues. GarbageCollect then runs on the OLT path table.
        Link.SlaUpLink.SetNotReverted(false);
        Link.SlaUpQueue.SetNotReverted(false);
        Link.SlaDownQueue.SetNotReverted(false);
        Link.Olt.Paths.GarbageCollect();
      }

      return true;
    }

    /// <summary>
    /// Cross-connect links use an EPON-to-EPON path; every other mode uses an EPON-to-NNI unicast
    /// path plus a multicast path.
    /// </summary>
    private bool RecreatePaths()
    {
      if (BridgeMode == BridgingMode.LinkCrossConnect)
      {
        return RecreateCrossConnectPaths();
      }
      else
      {
        return RecreateStandardPaths();
      }
    }

    /// <summary>
    /// Builds one path from the upstream EPON port, which has a single queue of size 32, to the
    /// downstream EPON port, which has none. Upstream uses endpoint PathID and downstream uses
    /// PathID + 1. For example, path 0x2004 gives up 0x2004 and down 0x2005, and multicast shares
    /// the downstream label. The path table is applied at once; a failed apply sets
    /// pathApplyFailed, but the method still returns true because the labels changed.
    /// </summary>
    private bool RecreateCrossConnectPaths()
    {
      if (!ShouldRecreateCrossConnectPaths())
      {
        return false;
      }

      // Deletes the SLAs on the old queues before the link leaves them. The results are not
      // checked.
      TryToDeleteUpDownSlas(UpstreamQueue, DownstreamQueue);

      OltPath crossConnectPath = new OltPath();
      crossConnectPath.PathID = Link.Olt.Paths.GetUnusedHostPathID();
      crossConnectPath.Params.EndpointA.Port = new PortLabel(PortType.EponPort, GetUpstreamEponPort());
      crossConnectPath.Params.EndpointA.QueueSizes.Add(32);
      crossConnectPath.Params.EndpointB.Port = new PortLabel(PortType.EponPort, GetDownstreamEponPort());
      crossConnectPath.UsageCount = 1;
      Link.Olt.Paths.SetPath(crossConnectPath);
      UpstreamQueue = new OltQueueLabel(crossConnectPath.PathID, 0);
      DownstreamQueue = new OltQueueLabel((ushort)(crossConnectPath.PathID + 1), 0);
      MulticastQueue = (OltQueueLabel)DownstreamQueue.Clone();
      pathApplyFailed = !Link.Olt.Paths.Apply();
      return true;
    }

    /// <summary>
    /// Returns true when a new cross-connect path is needed. Endpoint IDs are rounded down to even,
    /// so 0x2005 and 0x2004 both name path 0x2004. An upstream ID outside 0x2000–0x3ffe, or up and
    /// down IDs on different paths, always force a rebuild. Otherwise the stored path must have the
    /// upstream EPON with queues on side A and the downstream EPON with no queues on side B.
    /// </summary>
    private bool ShouldRecreateCrossConnectPaths()
    {
      ushort upEndpoint = (ushort)((UpstreamQueue.PathEndpointID / 2) * 2);
      if (upEndpoint < 0x2000 || upEndpoint > 0x3ffe)
      {
        return true;
      }

      ushort downEndpoint = (ushort) ((DownstreamQueue.PathEndpointID / 2) * 2);
      if (upEndpoint != downEndpoint)
      {
        return true;
      }

      if (Link.Olt.Paths.Dirty)
      {
        // Discards local edits to the path table so the check reads the device's paths.
        Link.Olt.Paths.Revert();
      }
      OltPath crossConnectPath = Link.Olt.Paths.GetPath(upEndpoint);
      if (crossConnectPath == null)
      {
        return true;
      }

      return !(crossConnectPath.Params.EndpointA.Port.Type == PortType.EponPort &&
               crossConnectPath.Params.EndpointA.Port.Number == GetUpstreamEponPort() &&
               crossConnectPath.Params.EndpointA.QueueSizes.Count > 0 &&
               crossConnectPath.Params.EndpointB.Port.Type == PortType.EponPort &&
               crossConnectPath.Params.EndpointB.Port.Number == GetDownstreamEponPort() &&
               crossConnectPath.Params.EndpointB.QueueSizes.Count == 0);
    }

    /// <summary>
    /// Unicast runs first because the Dedicated multicast case reads DownstreamQueue, which unicast
    /// recreation may have just replaced. Both helpers always run, and the path table is applied
    /// only if either one changed something.
    /// </summary>
    private bool RecreateStandardPaths()
    {
      bool changedUnicast = RecreateUnicastPaths();
      bool changedMulticast = RecreateMulticastPaths();
      if (changedUnicast || changedMulticast)
      {
        if (!Link.Olt.Paths.Apply())
        {
          pathApplyFailed = true;
          return false;
        }
      }
      
      return true;
    }

    /// <summary>
    /// Adds a default bidirectional path between the downstream EPON port and the destination NNI
    /// port. The numbering is the reverse of cross-connect: downstream is PathID and upstream is
    /// PathID + 1. The table is not applied here; RecreateStandardPaths does that.
    /// </summary>
    private bool RecreateUnicastPaths()
    {
      if (!ShouldRecreateUnicastPaths())
      {
        return false;
      }

      //Have to make sure no link is using queues in path that is being #destroyed#
      TryToDeleteUpDownSlas(UpstreamQueue, DownstreamQueue);

      OltPath standardDownstreamPath = new OltPath();
      standardDownstreamPath.PathID = Link.Olt.Paths.GetUnusedHostPathID();
      standardDownstreamPath.Params = OltPathParams.GetDefaultBidirectional(new PortLabel(PortType.EponPort, GetDownstreamEponPort()),
                                                                            new PortLabel(PortType.NniPort, GetDestinationNniPort()));
      standardDownstreamPath.UsageCount = 1;
      Link.Olt.Paths.SetPath(standardDownstreamPath);
      UpstreamQueue = new OltQueueLabel((ushort)(standardDownstreamPath.PathID + 1), 0);
      DownstreamQueue = new OltQueueLabel(standardDownstreamPath.PathID, 0);
      return true;
    }

    /// <summary>
    /// If the upstream queue is not on a host path (its rounded ID lies outside 0x2000–0x3ffe), a
    /// rebuild happens only when an NNI is forced. Otherwise both paths must exist and keep their
    /// layout. Up must run from the upstream EPON to the destination NNI, with queues on the NNI
    /// side. Down must run from the downstream EPON, with queues, to the same NNI.
    /// </summary>
    private bool ShouldRecreateUnicastPaths()
    {
      ushort upPathID = (ushort)((UpstreamQueue.PathEndpointID / 2) * 2);
      ushort downPathID = (ushort)((DownstreamQueue.PathEndpointID / 2) * 2);

      if (upPathID < 0x2000 || upPathID > 0x3ffe)
      {
        return ForceTrafficToNni.HasValue;
      }

      if (Link.Olt.Paths.Dirty)
      {
        Link.Olt.Paths.Revert();
      }
      OltPath upPath = Link.Olt.Paths.GetPath(upPathID);
      OltPath downPath = Link.Olt.Paths.GetPath(downPathID);

      if (upPath == null || downPath == null)
      {
        return true;
      }
      
      if (upPath.Params.EndpointA.Port.Type == PortType.EponPort &&
          upPath.Params.EndpointA.Port.Number == GetUpstreamEponPort() &&
          upPath.Params.EndpointB.Port.Type == PortType.NniPort &&
          upPath.Params.EndpointB.Port.Number == GetDestinationNniPort() &&
          upPath.Params.EndpointB.QueueSizes.Count > 0 &&

          downPath.Params.EndpointA.Port.Type == PortType.EponPort &&
          downPath.Params.EndpointA.Port.Number == GetDownstreamEponPort() &&
          downPath.Params.EndpointA.QueueSizes.Count > 0 &&
          downPath.Params.EndpointB.Port.Type == PortType.NniPort &&
          downPath.Params.EndpointB.Port.Number == GetDestinationNniPort())
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// Works out the multicast endpoint for the mode, then returns true only if MulticastQueue had
    /// to change. A Shared mode with no matching link adds a new path to the table.
    /// </summary>
    private bool RecreateMulticastPaths()
    {
      MulticastPathType multicastPathType = GetMulticastPathType(BridgeMode);
      ushort multicastPathEndpointID;
      if (multicastPathType == MulticastPathType.SimpleBridge)
      {
        // For example, with 4 EPON ports, EPON port 1 and NNI port 2, the endpoint is 2 + 2·1 +
        // 2·4·2 = 20.
        multicastPathEndpointID = GetBroadcastPathEndpoint(GetDownstreamEponPort(), GetDestinationNniPort());
      }
      else if (multicastPathType == MulticastPathType.Dedicated)
      {
        multicastPathEndpointID = DownstreamQueue.PathEndpointID;
      }
      else if (multicastPathType == MulticastPathType.Shared)
      {
        // Reusing another link's endpoint lets links with the same NNI, VID and priority range
        // share one multicast path.
        LinkTemplate link = FindMatchingSharedVlanLink();
        if (link == null)
        {
          //There is no link with similar enough settings to resuse for this shared vlan link
          OltPath sharedPath = new OltPath();
          sharedPath.PathID = Link.Olt.Paths.GetUnusedHostPathID();
          sharedPath.Params = OltPathParams.GetDefaultMulticast(GetDownstreamEponPort(), GetDestinationNniPort());
          sharedPath.UsageCount = 1;
          Link.Olt.Paths.SetPath(sharedPath);
          multicastPathEndpointID = sharedPath.PathID;
        }
        else
        {
          multicastPathEndpointID = link.BridgingMode.MulticastQueue.PathEndpointID;
        }
      }
      else
      {
        // Only reached if MulticastPathType gains a value not handled above.
        throw new System.ApplicationException();
      }

      // Left alone only if the queue is already at index 0 on the chosen endpoint. Any other label
      // is replaced by index 0 on that endpoint.
      if (MulticastQueue.QueueIndex == 0 && multicastPathEndpointID == MulticastQueue.PathEndpointID)
      {
        return false;
      }
      else
      {
        MulticastQueue = new OltQueueLabel(multicastPathEndpointID, 0);
        return true;
      }
    }

    /// <summary>
    /// A link with neither a priority VLAN nor VLAN tags never shares, so it always gets its own
    /// path. Otherwise the first other link on the OLT that is in a Shared mode and matches on NNI,
    /// VID and priority range is returned.
    /// </summary>
    private LinkTemplate FindMatchingSharedVlanLink()
    {
      if (!PriVlanSet && VlanTags.Count <= 0)
      {
        return null;
      }

      foreach (LinkTemplate link in Link.Olt.GetAllLinks())
      {
        if (link == Link)
        {
          continue;
        }
        if (GetMulticastPathType(link.BridgingMode.BridgeMode) != MulticastPathType.Shared)
        {
          continue;
        }
        if (!NniPortsMatch(link.BridgingMode))
        {
          continue;
        }
        if (!VidsMatch(link.BridgingMode))
        {
          continue;
        }
        if (!PriRangesMatch(link.BridgingMode))
        {
          continue;
        }
        return link;
      }
      return null;
    }

    private bool NniPortsMatch(LinkBridgingModeTemplate other)
    {
      return GetDestinationNniPort() == other.GetDestinationNniPort();
    }

    /// <summary>
    /// Each side's VID is the priority VID if one is set, else its first VLAN tag, else null. For
    /// example, PriVid 100 matches tags [100, 200], and two links with neither also match.
    /// </summary>
    private bool VidsMatch(LinkBridgingModeTemplate other)
    {
      ushort? myVid = null;
      if (PriVlanSet)
      {
        myVid = PriVid;
      }
      else if (VlanTags.Count > 0)
      {
        myVid = VlanTags[0];
      }

      ushort? otherVid = null;
      if (other.PriVlanSet)
      {
        otherVid = other.PriVid;
      }
      else if (other.VlanTags.Count > 0)
      {
        otherVid = other.VlanTags[0];
      }

      return myVid == otherVid;
    }

    /// <summary>
    /// Two priority VLANs match only on the same min, max and TOS/COS choice. A link with a
    /// priority VLAN never matches one without.
    /// </summary>
    private bool PriRangesMatch(LinkBridgingModeTemplate other)
    {
      if (PriVlanSet && other.PriVlanSet)
      {
        return PriMinPri == other.PriMinPri && PriMaxPri == other.PriMaxPri && PriTosInsteadOfCos == other.PriTosInsteadOfCos;
      }
      else if (!PriVlanSet && !other.PriVlanSet)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Sends both deletes even if the first fails. No result is checked, so a queue with no SLA
    /// does not stop the rebuild.
    /// </summary>
    private void TryToDeleteUpDownSlas(OltQueueLabel upQueue, OltQueueLabel downQueue)
    {
      DeleteQueueSlaRequest deleteUpSla = new DeleteQueueSlaRequest(upQueue.ToMsgLabel());
      deleteUpSla.TrySend(Comm.Comm);
      DeleteQueueSlaRequest deleteDownSla = new DeleteQueueSlaRequest(downQueue.ToMsgLabel());
      deleteDownSla.TrySend(Comm.Comm);
    }

    /// <summary>
    /// Even endpoint IDs from this formula lie below the 0x2000 host path range used by the
    /// recreation checks.
    /// </summary>
    private ushort GetBroadcastPathEndpoint(ushort eponPort, ushort nniPort)
    {
      ushort numEponPorts = Link.Olt.Info.NumEponPorts;
      return (ushort)(2 + 2 * eponPort + 2 * numEponPorts * nniPort);
    }

    /// <summary>
    /// In WDM mode upstream traffic uses EPON port 0. In all other cases it uses the link's own
    /// EPON port.
    /// </summary>
    private ushort GetUpstreamEponPort()
    {
      if (IsWdmMode())
      {
        return WdmUpstreamEponPort;
      }

      return Link.Info.Info.EponPort;
    }

    private ushort GetDownstreamEponPort()
    {
      return Link.Info.Info.EponPort;
    }

    private ushort GetDestinationNniPort()
    {
      if (ForceTrafficToNni == null)
      {
        return GetDownstreamEponPort();
      }
      else
      {
        return (ushort)ForceTrafficToNni;
      }
    }

    /// <summary>
    /// Fills this template from the device and fails only if the bridging mode or VLAN tag reads
    /// fail. A failed cross-connect or priority VLAN read is treated as not configured.
    /// </summary>
    protected override bool RevertSingleInner()
    {
      GetOltBridgingModeRequest getBridgingMode = new GetOltBridgingModeRequest(Link.Mac);
      GetOltBridgingModeRequest.SendResult getBridgingModeResult = getBridgingMode.TrySend(Comm.Comm);
      if (!getBridgingModeResult.IsSuccess)
      {
        return false;
      }

      EntryLimit = getBridgingModeResult.Response.MacTableEntryLimit;
      BridgeMode = (BridgingMode)getBridgingModeResult.Response.BridgingType;
      DownstreamQueue = OltQueueLabel.FromMsgLabel(getBridgingModeResult.Response.DownstreamQueue);
      UpstreamQueue = OltQueueLabel.FromMsgLabel(getBridgingModeResult.Response.UpstreamQueue);
      MulticastQueue = OltQueueLabel.FromMsgLabel(getBridgingModeResult.Response.McastQueue);
      // ForceTrafficToNni is derived from the upstream path's NNI end, so it becomes non-null
      // whenever the link sits on a host path, even one using the default NNI.
      ForceTrafficToNni = FigureOutNniPort(BridgeMode, UpstreamQueue, DownstreamQueue, MulticastQueue);

      VlanTags.Clear();
      PriVlanSet = false;
      // Stays true for modes other than LinkCrossConnect; apply reads it only in that mode.
      CrossConnected = true;
      if (BridgeMode != BridgingMode.Auto)
      {
        if (BridgeMode == BridgingMode.LinkCrossConnect)
        {
          GetLinkCrossConnectRequest getLinkCrossConnect = new GetLinkCrossConnectRequest(Link.Mac);
          GetLinkCrossConnectRequest.SendResult getLinkCrossConnectResult = getLinkCrossConnect.TrySend(Comm.Comm);
          if (getLinkCrossConnectResult.IsSuccess)
          {
            CrossConnected = true;
            CrossConnect = getLinkCrossConnectResult.Response.CrossConnected;
          }
          else
          {
            CrossConnected = false;
          }
        }
        else if (IsPriorityBridgeMode)
        {
          GetPriorityVlanRequest getPriorityVlan = new GetPriorityVlanRequest(Link.Mac);
          GetPriorityVlanRequest.SendResult getPriorityVlanResult = getPriorityVlan.TrySend(Comm.Comm);
          if (getPriorityVlanResult.IsSuccess)
          {
            PriVlanSet = true;
            PriVid = getPriorityVlanResult.Response.NetVid;
            PriCos = getPriorityVlanResult.Response.UpCos;
            PriTosInsteadOfCos = getPriorityVlanResult.Response.PriSelect == PriSelect.TOS;
            PriMinPri = getPriorityVlanResult.Response.MinPri;
            PriMaxPri = getPriorityVlanResult.Response.MaxPri;
            PriTransmitNonTosFrames = getPriorityVlanResult.Response.TransmitNonTos;
          }
          else
          {
            PriVlanSet = false;
          }
        }
        else
        {
          GetVlanTagsForLogicalLinkRequest getVlanTags = new GetVlanTagsForLogicalLinkRequest(Link.Mac);
          GetVlanTagsForLogicalLinkRequest.SendResult getVlanTagsResult = getVlanTags.TrySend(Comm.Comm);
          if (!getVlanTagsResult.IsSuccess)
          {
            return false;
          }

          // Translated tags are added in step with the network tags, so apply can pair them by
          // index.
          VlanTags.Clear();
          TranslatedVlanTags.Clear();
          foreach (OltVlanTagAndTrans tag in getVlanTagsResult.Response.Tags)
          {
            VlanTags.Add(tag.NetworkVlan.ToU16());
            TranslatedVlanTags.Add(tag.TranslatedVlan.ToU16());
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Returns null for cross-connect mode, for an upstream queue outside the host path range, or
    /// for a path missing from the table. Otherwise it returns the port number on side B of the
    /// upstream path.
    /// </summary>
    private ushort? FigureOutNniPort(BridgingMode mode, OltQueueLabel up, OltQueueLabel down, OltQueueLabel mcast)
    {
      if (mode == BridgingMode.LinkCrossConnect)
      {
        return null;
      }

      ushort upPathID = (ushort)((up.PathEndpointID / 2) * 2);
      if (upPathID >= 0x2000 && upPathID <= 0x3ffe)
      {
        if (Link.Olt.Paths.Dirty)
        {
          Link.Olt.Paths.Revert();
        }
        OltPath path = Link.Olt.Paths.GetPath(upPathID);
        if (path == null)
        {
          return null;
        }

        return path.Params.EndpointB.Port.Number;
      }
      
      return null;
    }

    /// <summary>
    /// Reverts local WDM edits first, so the answer reflects the device's WDM state.
    /// </summary>
    private bool IsWdmMode()
    {
      if (Link.Olt.Wdm.Dirty)
      {
        Link.Olt.Wdm.Revert();
      }

      return Link.Olt.Wdm.Enabled;
    }

    /// <summary>
    /// Any mode not listed, including Auto and LinkCrossConnect, is treated as Dedicated.
    /// </summary>
    private static MulticastPathType GetMulticastPathType(BridgingMode mode)
    {
      switch (mode)
      {
        case BridgingMode.SimpleBridged:
        case BridgingMode.PrioritySimpleBridged:
        case BridgingMode.TransparentSharedWithBroadcast:
          return MulticastPathType.SimpleBridge;
        case BridgingMode.Shared:
        case BridgingMode.PriorityCopyShared:
        case BridgingMode.PriorityShared:
        case BridgingMode.TransparentPriorityShared:
        case BridgingMode.DoubleTagShared:
          return MulticastPathType.Shared;
        default:
          return MulticastPathType.Dedicated;
      }
    }
  }
}
