/*
 * Keeps the OLT's path table on the host as a list of OltPath entries sorted by ID, each pairing
 * two endpoints (port and queue sizes) with the usage count the OLT reports. RevertSingleInner
 * rebuilds the list from GetAllPathsRequest, querying full parameters per path only when needed.
 * ApplySingleInner compares the list with the template in OnLastRevert and sends deletes and
 * writes for the difference, limited to IDs 8192 to 16382. Path IDs are even; endpoint IDs come in
 * pairs, with the odd one selecting endpoint B.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;


namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Paths",
                OltProductIDs.All)]
    public class OltPathsTemplate : OltSettingsTemplate
    {
        #region Properties

        /// <summary>
        /// SetPath and RevertSingleInner keep this list sorted by PathID; adding to it directly
        /// does not.
        /// </summary>
        public List<OltPath> Paths { get; set; }

        #endregion

        #region Constructor

        public OltPathsTemplate()
        {
            Paths = new List<OltPath>();
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Returns the first path with the given ID, or null when none matches.
        /// </summary>
        public OltPath GetPath(UInt16 pathID)
        {
            return Paths.Find(delegate(OltPath d) { return d.PathID == pathID; });
        }

        /// <summary>
        /// Endpoint ID 13 gives path 12 and, being odd, its EndpointB; endpoint ID 12 gives
        /// EndpointA of the same path. Returns null when that path is absent.
        /// </summary>
        public OltPathEndpoint GetPathEndpoint(UInt16 pathEndpointID)
        {
            UInt16 pathID = (UInt16)((pathEndpointID / 2) * 2);
            OltPath path = GetPath(pathID);
            if (path == null)
            {
                return null;
            }
            else if ((pathEndpointID % 2) != 0)
            {
                return path.Params.EndpointB;
            }
            else
            {
                return path.Params.EndpointA;
            }
        }

        /// <summary>
        /// Replaces an entry with the same ID in place, or appends and re-sorts by PathID, so a
        /// path added here never duplicates an existing ID.
        /// </summary>
        public void SetPath(OltPath path)
        {
            int idx = Paths.FindIndex(
                delegate(OltPath d) { return d.PathID == path.PathID; }
            );

            if (idx < 0)
            {
                Paths.Add(path);
                Paths.Sort(
                    delegate(OltPath d1, OltPath d2)
                    {
                        return d1.PathID.CompareTo(d2.PathID);
                    }
                );
            }
            else
            {
                Paths[idx] = path;
            }
        }

        /// <summary>
        /// Removes every path with that ID; nothing happens if none exists.
        /// </summary>
        public void RemovePath(UInt16 pathID)
        {
            Paths.RemoveAll(delegate(OltPath d) { return d.PathID == pathID; });
        }

        /// <summary>
        /// IDs come out in list order, which is ascending while the sort is kept.
        /// </summary>
        public IEnumerable<UInt16> GetAllPathIDs()
        {
            return Paths.ConvertAll(delegate(OltPath d) { return d.PathID; });
        }

        /// <summary>
        /// Each path yields two endpoint IDs, its own ID and the next one. For example, paths 8192
        /// and 8194 give 8192, 8193, 8194, 8195.
        /// </summary>
        public IEnumerable<UInt16> GetAllPathEndpointIDs()
        {
            List<UInt16> pathEndpointIDs = new List<UInt16>();
            foreach (UInt16 pathID in GetAllPathIDs())
            {
                pathEndpointIDs.Add(pathID);
                pathEndpointIDs.Add((UInt16)(pathID + 1));
            }

            return pathEndpointIDs;
        }

        /// <summary>
        /// Scans even IDs from 0x2000 (8192) to 0x3FFE (16382), the same range Apply writes, and
        /// returns the first one with no path in the local list. Throws once all 4096 even IDs in
        /// that range are taken.
        /// </summary>
        public UInt16 GetUnusedHostPathID()
        {
            UInt16 pathID = 0x2000;
            while (pathID <= 0x3FFE)
            {
                if (GetPath(pathID) == null)
                {
                    return pathID;
                }
                pathID += 2;
            }

            throw new ApplicationException("Ran out of host path IDs!");
        }

        #endregion

        #region Apply/Revert

        /// <summary>
        /// The template in OnLastRevert is the baseline for the diff. If no revert has run yet, one
        /// is done first so a baseline exists; the method fails if there is still none.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            if (!HasRevertedAtLeastOnce)
            {
                if(!RevertSingleLastCopy())  return false;
            }

            if (OnLastRevert == null)  return false;

            OltPathsTemplate origTemplate = (OltPathsTemplate)OnLastRevert;
            List<OltPath> pathsToDelete = new List<OltPath>();
            List<OltPath> pathsToWrite = new List<OltPath>();

            // Baseline paths missing locally are deleted. Paths whose ID or parameters differ are
            // deleted and then written again, so a change is made by removing and re-adding the
            // path. A change in usage count alone never causes a write.
            foreach (OltPath originalPath in origTemplate.Paths)
            {
                OltPath newPath = GetPath(originalPath.PathID);
                if (newPath == null)
                {
                    //Path not in new paths list, delete it in the OLT
                    pathsToDelete.Add(originalPath);
                }
                else if (!originalPath.EqualsExceptUsageCount(newPath))
                {
                    //Path is there but it's been modified, delete path from OLT,
                    //then add it from the new list
                    pathsToDelete.Add(originalPath);
                    pathsToWrite.Add(newPath);
                }
            }
            // Local paths with no baseline entry are new and only need writing.
            foreach (OltPath newPath in Paths)
            {
                OltPath originalPath = origTemplate.GetPath(newPath.PathID);
                if(originalPath == null) {
                    //Path wasn't in original at all, add it
                    pathsToWrite.Add(newPath);
                }
            }

            // Filter out the fixed (firmware-defined) paths
            pathsToWrite.RemoveAll(
                delegate(OltPath d)
                {
                    // 8192 and 16382 equal 0x2000 and 0x3FFE, the range GetUnusedHostPathID hands
                    // out. A path outside it is left untouched on the OLT even if edited or
                    // removed locally.
                    return (d.PathID < 8192) || (d.PathID > 16382);
                }
            );

            pathsToDelete.RemoveAll(
                delegate(OltPath d)
                {
                    return (d.PathID < 8192) || (d.PathID > 16382);
                }
            );

            // All deletes go in one request and run before any write, so the old entry of a
            // modified path is gone before its new version is set.
            if (pathsToDelete.Count > 0)
            {
                DeletePathsRequest deleteReq = new DeletePathsRequest();
                deleteReq.Paths.AddRange(pathsToDelete.ConvertAll(
                    delegate(OltPath d) { return d.PathID; }
                ));
                DeletePathsRequest.SendResult deleteRes = deleteReq.TrySend(Comm.Comm);

                if (!deleteRes.IsSuccess)
                {
                    return false;
                }
            }

            // Each path is written with its own request, and writing stops at the first failure.
            // The deletes and any paths already written stay applied on the OLT while false is
            // returned.
            foreach (OltPath pathToWrite in pathsToWrite)
            {
                SetPathRequest setReq = pathToWrite.ToMsgStructure(Olt.Context);
                SetPathRequest.SendResult setRes = setReq.TrySend(Comm.Comm);
                if (!setRes.IsSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// GetAllPathsRequest supplies each path's ID and usage count. Full parameters are fetched
        /// with GetPathRequest only when the local copy cannot be reused.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            GetAllPathsRequest req = new GetAllPathsRequest();
            GetAllPathsRequest.SendResult res = req.TrySend(Comm.Comm);
            if (!res.IsSuccess)
            {
                return false;
            }

            OltPathsTemplate origTemplate = null;
            OltPathsTemplate curTemplate = null;
            // The clone holds the local edits and must be taken before Paths.Clear below.
            // OnLastRevert supplies the previous baseline.
            if (HasRevertedAtLeastOnce && OnLastRevert != null)
            {
                origTemplate = (OltPathsTemplate)Clone();
                curTemplate = (OltPathsTemplate)OnLastRevert;
            }

            Paths.Clear();
            foreach (PathUsage pathUsage in res.Response.Paths)
            {
                UInt16 newPathID = pathUsage.Id;
                if (curTemplate != null)
                {
                    OltPath origPath = origTemplate.GetPath(newPathID);
                    OltPath curPath = curTemplate.GetPath(newPathID);
                    // If the local path matches the baseline in everything but usage count, it has
                    // not been edited since the last revert. It is then reused with the fresh
                    // usage count instead of being queried. A locally edited path is always
                    // re-read, which discards the edit.
                    if ((origPath != null) && (curPath != null) && origPath.EqualsExceptUsageCount(curPath))
                    {
                        //Only usage count is changed, don't bother sending query for whole path
                        origPath.UsageCount = pathUsage.UsageCount;
                        SetPath(origPath);
                        continue;
                    }
                }

                //Paths is there, so query the rest of the path's parameters.
                GetPathRequest pathReq = new GetPathRequest(pathUsage.Id);
                GetPathRequest.SendResult pathRes = pathReq.TrySend(Comm.Comm);
                // One failed query ends the revert, leaving Paths with only the entries read so
                // far.
                if (!pathRes.IsSuccess)
                {
                    return false;
                }
                OltPath newPath = OltPath.FromMsgStructure(pathRes.Response, Olt.Context);
                SetPath(newPath);
            }

            Paths.Sort(
                delegate(OltPath d1, OltPath d2)
                {
                    return d1.PathID.CompareTo(d2.PathID);
                }
            );

            return true;
        }

        #endregion

        #region Other Commands

        /// <summary>
        /// Returns only the path IDs the OLT reports, without touching Paths, or null if the
        /// request fails.
        /// </summary>
        public List<UInt16> SendGetIDsMessage()
        {
            GetAllPathsRequest req = new GetAllPathsRequest();
            GetAllPathsRequest.SendResult res = req.TrySend(Comm.Comm);
            if (!res.IsSuccess)
            {
                return null;
            }

            return res.Response.Paths.ConvertAll(
                delegate(PathUsage p) { return p.Id; }
            );
        }

        /// <summary>
        /// Refreshes from the OLT with Revert, removes from the local list every path whose usage
        /// count is 0, then calls Apply. Returns false if either step fails.
        /// </summary>
        public bool GarbageCollect()
        {        
            if(!Revert()) return false;

            Paths.RemoveAll( delegate(OltPath p) { return p.UsageCount == 0; } );

            return Apply();
        }

        #endregion
    }

    /// <summary>
    /// One end of a path: a port label and a list of queue sizes. The default builders in
    /// OltPathParams leave this list empty for an endpoint that gets no queue.
    /// </summary>
    public class OltPathEndpoint: Utilities.ExtensibleObject.ExtensibleObject
    {
        #region Properties

        public PortLabel Port { get; set; }
        public List<UInt16> QueueSizes { get; set; }

        #endregion

        #region Constructor

        public OltPathEndpoint() {
            Port = new PortLabel();
            QueueSizes = new List<UInt16>();
        }

        #endregion

        #region Conversions

        // convert to message structure
        internal PathEndpoint ToMsgStructure(ITemplateContext context)
        {
            PathEndpoint msgStructure = new PathEndpoint();
            // The port label is converted to the OLT's absolute port number through the template
            // context, and FromMsgStructure converts it back the same way.
            msgStructure.PortNum = Port.GetOltAbsolutePortNumber(context);
            msgStructure.QueueSizes.AddRange(QueueSizes);
            return msgStructure;
        }

        // convert from message structure
        internal static OltPathEndpoint FromMsgStructure(
            PathEndpoint structure, ITemplateContext context)
        {
            OltPathEndpoint retVal = new OltPathEndpoint();
            retVal.Port = PortLabel.FromOltAbsolutePortNumber(
                structure.PortNum, context);
            retVal.QueueSizes.AddRange(structure.QueueSizes);
            return retVal;
        }

        #endregion
    }

    public class OltPathParams : Utilities.ExtensibleObject.ExtensibleObject
    {
        #region Properties

        public OltPathEndpoint EndpointA { get; set; }
        public OltPathEndpoint EndpointB { get; set; }

        #endregion

        #region Constructor

        public OltPathParams()
        {
            EndpointA = new OltPathEndpoint();
            EndpointB = new OltPathEndpoint();
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Checks A before B and returns the number of the first EPON PON endpoint, or null when
        /// neither is one. If both ends are EPON, B's number is never returned.
        /// </summary>
        public UInt16? GetEponPort()
        {
            if (EndpointA.Port.Type == PortType.EponPon)
            {
                return EndpointA.Port.Number;
            }
            else if (EndpointB.Port.Type == PortType.EponPon)
            {
                return EndpointB.Port.Number;
            }

            return null;
        }

        /// <summary>
        /// Each endpoint gets a clone of the given port label, so later changes to the caller's
        /// labels do not reach the result. Both ends get one queue of size 32.
        /// </summary>
        public static OltPathParams GetDefaultBidirectional(PortLabel portA,
            PortLabel portB)
        {
            return new OltPathParams()
            {
                EndpointA = new OltPathEndpoint()
                {
                    Port = (PortLabel)portA.Clone(),
                    QueueSizes = new List<ushort>() { 32 }
                },
                EndpointB = new OltPathEndpoint()
                {
                    Port = (PortLabel)portB.Clone(),
                    QueueSizes = new List<ushort>() { 32 }
                }

            };

        }

        /// <summary>
        /// Only endpoint A gets a queue (size 32); B's queue list is empty.
        /// </summary>
        public static OltPathParams GetDefaultUnidirectionalBtoA(PortLabel portA,
            PortLabel portB)
        {
            return new OltPathParams()
            {
                EndpointA = new OltPathEndpoint()
                {
                    Port = (PortLabel)portA.Clone(),
                    QueueSizes = new List<ushort>() { 32 }
                },
                EndpointB = new OltPathEndpoint()
                {
                    Port = (PortLabel)portB.Clone(),
                    QueueSizes = new List<ushort>()
                }

            };

        }

        /// <summary>
        /// Only endpoint B gets a queue (size 32); A's queue list is empty.
        /// </summary>
        public static OltPathParams GetDefaultUnidirectionalAtoB(PortLabel portA,
            PortLabel portB)
        {
            return new OltPathParams()
            {
                EndpointA = new OltPathEndpoint()
                {
                    Port = (PortLabel)portA.Clone(),
                    QueueSizes = new List<ushort>()
                },
                EndpointB = new OltPathEndpoint()
                {
                    Port = (PortLabel)portB.Clone(),
                    QueueSizes = new List<ushort>() { 32 }
                }

            };

        }

        /// <summary>
        /// Puts the EPON port on A and the NNI port on B, each with one queue of 32.
        /// </summary>
        public static OltPathParams GetDefaultUnicast(UInt16 eponPort,
            UInt16 nniPort)
        {
            return GetDefaultBidirectional(
                new PortLabel(PortType.EponPon, eponPort),
                new PortLabel(PortType.Nni, nniPort)
            );
        }

        /// <summary>
        /// Uses the same ports as GetDefaultUnicast, but only the EPON endpoint A gets a queue.
        /// </summary>
        public static OltPathParams GetDefaultMulticast(UInt16 eponPort,
            UInt16 nniPort)
        {
            return GetDefaultUnidirectionalBtoA(
                new PortLabel(PortType.EponPon, eponPort),
                new PortLabel(PortType.Nni, nniPort)
            );
        }
        #endregion
    }

    /// <summary>
    /// A path entry: its ID, its two endpoints, and the usage count read from the OLT.
    /// </summary>
    public class OltPath : Utilities.ExtensibleObject.ExtensibleObject
    {
        #region Properties

        public UInt16 PathID { get; set; }
        public OltPathParams Params { get; set; }

        // number of ONU LLIDs mapped to the path,
        // not included in equality
        public UInt16 UsageCount { get; set; }

        #endregion

        #region Constructor

        public OltPath()
        {
            PathID = 0;
            Params = new OltPathParams();
            UsageCount = 0;
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Compares ID and parameters through Params.Equals; throws NullReferenceException if other
        /// is null.
        /// </summary>
        public bool EqualsExceptUsageCount(OltPath other)
        {
            return this.PathID == other.PathID && this.Params.Equals(other.Params);
        }

        #endregion

        #region Conversions

        // convert to message structure
        public SetPathRequest ToMsgStructure(ITemplateContext context)
        {
            SetPathRequest msgStructure = new SetPathRequest();
            // UsageCount is not copied into the request.
            msgStructure.Id = this.PathID;
            msgStructure.EndpointA = this.Params.EndpointA.ToMsgStructure(context);
            msgStructure.EndpointB = this.Params.EndpointB.ToMsgStructure(context);
            return msgStructure;
        }

        // convert from message structure
        public static OltPath FromMsgStructure(
            GetPathResponse structure, ITemplateContext context)
        {
            // Unlike ToMsgStructure, this copies UsageCount from the response.
            return new OltPath()
            {
                PathID = structure.Id,
                Params = new OltPathParams()
                {
                    EndpointA = OltPathEndpoint.FromMsgStructure(structure.EndpointA,
                        context),
                    EndpointB = OltPathEndpoint.FromMsgStructure(structure.EndpointB,
                        context)
                },
                UsageCount = structure.UsageCount
            };
        }

        #endregion
    }
}
