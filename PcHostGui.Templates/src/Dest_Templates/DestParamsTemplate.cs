/*
 * Describes one destination as a list of links, each with its own paths, and keeps it in step with
 * the OLT. Apply sends the ID, domain and links in one set request, revert reads them back, and
 * tear-down deletes the destination. Paths go out only as IDs with table sizes, so their
 * parameters live in the OLT's shared path table. The SetNewPaths and ForceNewPaths helpers give
 * every path an ID that exists in that table, sharing entries there or adding them. Revert fills
 * each path's parameters back from that table by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using PcHostGui.Templates.OLT_Templates;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("Params", OltProductIDs.All)]
    public class DestParamsTemplate : DestSettingsTemplate, ICanTearDown
    {
        public ushort DestID { get; set; }

        public List<DestLink> Links { get; set; }
        [ExtensibleField(ExtensibleFieldBehaviors.ExcludeFromAll)]
        public ushort UsageCount { get; set; }

        public override bool PresentInInitialCreation
        {
            get
            {
                return true;
            }
        }
        public DestParamsTemplate()
        {
            DestID = 0;

            Links = new List<DestLink>();
            UsageCount = 0;
        }
        /// <summary>
        /// Tear-down of this destination also reaches the destination's learning and rules
        /// templates.
        /// </summary>
        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            return new ICanTearDown[] { Dest.Learning, Dest.Rules };
        }

        /// <summary>
        /// Loads an already received response without sending anything, then marks the template
        /// clean. RevertSingleInner differs in that it sends its own request.
        /// </summary>
        public void Revert(GetDestinationResponse destParams)
        {
            RevertFromMessage(destParams);
            SetNotDirty();
        }

        #region Data Transfer
        protected override bool ApplySingleInner()
        {
            // A path without an ID goes out as 0, so SetNewPaths or ForceNewPaths has to run first
            // for the path to be sent with a real ID.
            SetDestinationRequest send = new SetDestinationRequest(DestID, Dest.Domain.DomainID, Links.ConvertAll(l => l.ToMsgStructure()));
            return send.TrySend(Comm.Comm).IsSuccess;
        }
        protected override bool RevertSingleInner()
        {
            GetDestinationRequest send = new GetDestinationRequest(DestID);
            GetDestinationRequest.SendResult resp = send.TrySend(Comm.Comm);
            if (!resp.IsSuccess) return false;

            RevertFromMessage(resp.Response);
            return true;
        }


        /// <summary>
        /// Gives every path an ID with no base template. Each path that lacks an ID reuses an OLT
        /// table entry with matching parameters or adds a new one.
        /// </summary>
        public void SetNewPaths()
        {
            foreach (var link in Links)
                foreach (var path in link.Paths)
                    SetNewPath(path, null);
        }
        /// <summary>
        /// Pairs paths with baseTemplate by link position and path position, and a path with no
        /// counterpart gets no base ID. Example: with two links of two paths here and one link of
        /// one path in the base, only Links[0].Paths[0] can take the base's ID.
        /// </summary>
        public void SetNewPaths(DestParamsTemplate baseTemplate)
        {
            for (int linkIdx = 0; linkIdx < Links.Count; linkIdx++)
                for (int pathIdx = 0; pathIdx < Links[linkIdx].Paths.Count; pathIdx++)
                {
                    ushort? baseID = null;
                    if (linkIdx < baseTemplate.Links.Count)
                        if (pathIdx < baseTemplate.Links[linkIdx].Paths.Count)
                            baseID = baseTemplate.Links[linkIdx].Paths[pathIdx].PathID;

                    SetNewPath(Links[linkIdx].Paths[pathIdx], baseID);
                }
        }
        /// <summary>
        /// Works like SetNewPaths, but first drops any ID from 8192 to 16382 so that the path is
        /// assigned again.
        /// </summary>
        public void ForceNewPaths()
        {
            foreach (var link in Links)
                foreach (var path in link.Paths)
                    ForceNewPath(path, null);
        }
        public void ForceNewPaths(DestParamsTemplate baseTemplate)
        {
            for (int linkIdx = 0; linkIdx < Links.Count; linkIdx++)
                for (int pathIdx = 0; pathIdx < Links[linkIdx].Paths.Count; pathIdx++)
                {
                    ushort? baseID = null;
                    if (linkIdx < baseTemplate.Links.Count)
                        if (pathIdx < baseTemplate.Links[linkIdx].Paths.Count)
                            baseID = baseTemplate.Links[linkIdx].Paths[pathIdx].PathID;

                    ForceNewPath(Links[linkIdx].Paths[pathIdx], baseID);
                }
        }


        public bool TearDown()
        {
            DeleteDestinationsRequest send = new DeleteDestinationsRequest();
            send.Dests.Add(DestID);
            return send.TrySend(Comm.Comm).IsSuccess;
        }

        private void SetNewPath(DestPath destPath, ushort? pathIDForNull)
        {
            //Check if path needs to be updated to be compatible
            int? pathIDint = destPath.PathID;
            if (pathIDint == null)
            {
                //use pathIDForNull if provided
                int? baseIDtemp = pathIDForNull;
                // With a base ID, the path takes it as it is, and the OLT table is neither checked
                // nor changed.
                if (baseIDtemp == null)
                {
                    // Reuses an existing table path only when its parameters are equal and its
                    // UsageCount is 0. Params is compared through object.Equals.
                    OltPath pathIn = Dest.Olt.Paths.Paths.Find(p => ((object)p.Params).Equals(destPath.PathParams) && p.UsageCount == 0);
                    if (pathIn == null)
                    {
                        pathIn = new OltPath() { Params = (OltPathParams)destPath.PathParams.Clone() };
                        pathIn.PathID = Dest.Olt.Paths.GetUnusedHostPathID(); //Set to unused path id
                        Dest.Olt.Paths.SetPath(pathIn);
                    }

                    // Marks the entry as taken, so a later path with the same parameters will not
                    // reuse this entry.
                    pathIn.UsageCount = 1;
                    destPath.PathID = pathIn.PathID;
                }
                else
                    destPath.PathID = pathIDForNull.Value; //Set new path to original path

            }
            else
            {
                //not null:
                //Check if new path exists with same ID
                if (Dest.Olt.Paths.GetPath(destPath.PathID.Value) == null)
                {
                    // An ID that is set on the path but absent from the table gets a new entry
                    // with a copy of the path's parameters. An ID already present is left alone,
                    // along with its parameters and UsageCount.
                    OltPath pathIn = new OltPath() { Params = (OltPathParams)destPath.PathParams.Clone() };
                    pathIn.PathID = destPath.PathID.Value;
                    pathIn.UsageCount = 1;
                    Dest.Olt.Paths.SetPath(pathIn);
                }
            }
        }

        private void ForceNewPath(DestPath destPath, ushort? pathIDForNull)
        {
            // Example: an ID of 9000 is cleared and then replaced in SetNewPath, while 100 or
            // 16383 is kept.
            if (destPath.PathID != null)
                if (destPath.PathID.Value >= 8192 && destPath.PathID.Value <= 16382)
                    destPath.PathID = null;

            SetNewPath(destPath, pathIDForNull);
        }
        #endregion

        #region Classes
        private void RevertFromMessage(GetDestinationResponse msg)
        {
            DestID = msg.DestId;
            // FromMsgStructure gives each path default unicast parameters, which are replaced
            // below only when the OLT table has a path with that ID.
            Links = msg.Links.ConvertAll(l => DestLink.FromMsgStructure(l));

            UsageCount = msg.UsageCount;

            foreach (var link in Links)
                foreach (var path in link.Paths)
                {
                    OltPath refPath = Dest.Olt.Paths.GetPath(path.PathID.Value);
                    if (refPath != null)
                        path.PathParams = (OltPathParams)refPath.Params.Clone();
                }
        }
        /// <summary>
        /// PathParams is not part of the message form; it travels through the OLT path table by
        /// PathID.
        /// </summary>
        public class DestPath : ExtensibleObject
        {
            public ushort? PathID { get; set; }
            public OltPathParams PathParams { get; set; }
            public byte UpTableSize { get; set; }
            public byte DownTableSize { get; set; }

            public DestPath()
            {
                PathID = null; //null for auto assign
                PathParams = OltPathParams.GetDefaultUnicast(0, 0);
                UpTableSize = 16;
                DownTableSize = 16;
            }

            public DestinationPath ToMsgStructure()
            {
                return new DestinationPath()
                {
                    PathId = PathID ?? 0,
                    UpTableSize = UpTableSize,
                    DownTableSize = DownTableSize
                };
            }
            public static DestPath FromMsgStructure(DestinationPath msgStruct)
            {
                return new DestPath()
                {
                    PathID = msgStruct.PathId,
                    UpTableSize = msgStruct.UpTableSize,
                    DownTableSize = msgStruct.DownTableSize
                };
            }
        }
        public class DestLink : ExtensibleObject
        {
            public MacAddress LinkMac { get; set; }
            public ExtensibleObjectAdapter<DomainSelectorValue> Selector { get; set; }
            public List<DestPath> Paths { get; set; }

            public DestLink()
            {
                LinkMac = null; //null for don't care
                Selector = new ExtensibleObjectAdapter<DomainSelectorValue>();
                // New links start with a right mask of 48 in the selector value.
                Selector.Value.RightMask = 48;
                Paths = new List<DestPath>();
            }

            public DestinationLink ToMsgStructure()
            {
                // A null LinkMac is sent as MacAddress.Default.
                return new DestinationLink(LinkMac ?? MacAddress.Default, Selector.Value, Paths.ConvertAll(p => p.ToMsgStructure()));
            }
            public static DestLink FromMsgStructure(DestinationLink msgStruct)
            {
                return new DestLink()
                {
                    LinkMac = msgStruct.Link,
                    Selector = new ExtensibleObjectAdapter<DomainSelectorValue>(msgStruct.SelectorValue),
                    Paths = msgStruct.Paths.ConvertAll(p => DestPath.FromMsgStructure(p))
                };
            }
        }
        #endregion
    }
}
