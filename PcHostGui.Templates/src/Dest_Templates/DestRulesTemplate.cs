/*
 * Keeps a destination's filter rules as a tree of links, each holding paths with upstream and
 * downstream rule lists, and syncs that tree with the device. Revert reads the rules from the
 * device and lays them onto the link and path counts of Dest.Params, filling gaps with empty
 * paths, then reads the rule block usage counters. Apply first makes sure a last-reverted copy
 * exists and trims links beyond the params' link count. It then flattens both the current tree and
 * the last-reverted copy into lists of rules tagged with link, path and direction, and passes them
 * to TemplateHelpers.ApplyChangedList with callbacks that send grouped add and delete requests.
 * Both revert and apply revert Dest.Params first if it has never been reverted.
 */
using System;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("Rules", OltProductIDs.All)]
    public class DestRulesTemplate : DestSettingsTemplate, ICanTearDown
    {
        /// <summary>
        /// One path's rules; a Path does not store its own offset, which is its index in
        /// Link.Paths.
        /// </summary>
        public class Path : ExtensibleObject
        {
            #region Properties

            public List<OltAdvFilterRule> UpRules { get; set; }
            public List<OltAdvFilterRule> DownRules { get; set; }
            #endregion

            #region Constructor
            public Path()
            {
                UpRules = new List<OltAdvFilterRule>();
                DownRules = new List<OltAdvFilterRule>();
            }
            #endregion

            #region Struct Converters
            /// <summary>
            /// The offset comes from the caller because the path only knows its position through
            /// the list that holds it.
            /// </summary>
            internal DestRulesPath ToMsgStructure(ushort pathOffset)
            {
                var structure = new DestRulesPath();

                structure.PathOffset = pathOffset;

                structure.UpRules.AddRange(UpRules.ConvertAll(r => r.ToMsgRule()));
                structure.DownRules.AddRange(DownRules.ConvertAll(r => r.ToMsgRule()));

                return structure;
            }

            /// <summary>
            /// The structure's PathOffset is not read here, since Link.FromMsgStructure places the
            /// result by index.
            /// </summary>
            internal static Path FromMsgStructure(DestRulesPath structure)
            {
                var temp = new Path();

                temp.UpRules.AddRange(structure.UpRules.ConvertAll(r => OltAdvFilterRule.FromMsgRule(r)));
                temp.DownRules.AddRange(structure.DownRules.ConvertAll(r => OltAdvFilterRule.FromMsgRule(r)));

                return temp;
            }
            #endregion
        }

        /// <summary>
        /// One link's paths plus its upstream LUE counters, which RevertLueEntries fills from the
        /// block usage reply and SetLueEntriesAllZero clears.
        /// </summary>
        public class Link : ExtensibleObject
        {
            #region Properties
            public List<Path> Paths { get; set; }
            [ExtensibleField(ExtensibleFieldBehaviors.Default)]
            public byte UpLueEntriesAllocated { get; internal set; }
            [ExtensibleField(ExtensibleFieldBehaviors.Default)]
            public byte UpLueEntriesFree { get; internal set; }
            #endregion

            #region Constructor
            public Link()
            {
                Paths = new List<Path>();

                UpLueEntriesAllocated = 0;
                UpLueEntriesFree = 0;
            }
            #endregion

            #region Struct converters

            internal DestRulesLink ToMsgStructure(ushort linkOffset)
            {
                var structure = new DestRulesLink();

                structure.LinkOffset = linkOffset;

                for (ushort i = 0; i < Paths.Count; i++)
                {
                    // Paths with no rules are left out of the message while the others keep their
                    // index as offset, so paths [empty, 2 rules, empty] give one path entry with
                    // offset 1.
                    if (Paths[i].UpRules.Count > 0 || Paths[i].DownRules.Count > 0)
                        structure.Paths.Add(Paths[i].ToMsgStructure(i));
                }

                return structure;
            }

            /// <summary>
            /// Builds exactly numPaths paths, taking the count from the params template rather than
            /// the message; e.g. numPaths 3 with message offsets 1 and 4 gives [empty, path 1's
            /// rules, empty] and offset 4 is dropped.
            /// </summary>
            internal static Link FromMsgStructure(DestRulesLink structure, ushort numPaths)
            {
                var temp = new Link();

                for (ushort i = 0; i < numPaths; i++)
                {
                    // If the message repeats an offset, only the first matching entry is used.
                    var pathStruct = structure.Paths.Find(p => p.PathOffset == i);
                    temp.Paths.Add(pathStruct == null ? new Path() : Path.FromMsgStructure(pathStruct));
                }

                return temp;
            }

            /// <summary>
            /// Used when the device reply has no entry for a link, so the link still has the
            /// params' path count, all empty.
            /// </summary>
            internal static Link GetStub(ushort numPaths)
            {
                var temp = new Link();

                for (ushort i = 0; i < numPaths; i++)
                {
                    temp.Paths.Add(new Path());
                }

                return temp;
            }
            #endregion
        }

        /// <summary>
        /// A rule lifted out of the tree together with its link index, path index and direction, so
        /// whole trees can be compared as flat lists and regrouped into requests.
        /// </summary>
        private class AbsoluteRule : ExtensibleObject
        {
            public OltAdvFilterRule Rule { get; set; }
            public Direction Direction { get; set; }

            public UInt16 LinkIndex { get; set; }
            public UInt16 PathIndex { get; set; }

            public AbsoluteRule(OltAdvFilterRule rule, Direction dir, UInt16 linkIdx, UInt16 pathIdx)
            {
                Rule = rule;
                Direction = dir;
                LinkIndex = linkIdx;
                PathIndex = pathIdx;
            }
        }

        #region Properties

        public List<Link> Links { get; set; }

        /// <summary>
        /// The template-wide counters are set by RevertLueEntries from the block usage reply and
        /// zeroed when there are no rules or that request fails.
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.Default)]
        public byte DownLueEntriesAllocated { get; private set; }
        [ExtensibleField(ExtensibleFieldBehaviors.Default)]
        public byte DownLueEntriesFree { get; private set; }
        [ExtensibleField(ExtensibleFieldBehaviors.Default)]
        public byte OnuToOnuLueEntriesAllocated { get; private set; }
        [ExtensibleField(ExtensibleFieldBehaviors.Default)]
        public byte OnuToOnuLueEntriesFree { get; private set; }


        public override bool PresentInInitialCreation
        {
            get { return true; }
        }
        #endregion

        #region Constructor
        public DestRulesTemplate()
        {
            Links = new List<Link>();
            SetLueEntriesAllZero();
        }

        #endregion
        #region Dependency Handling
        /// <summary>
        /// Dest.Params comes first in a batch because revert and apply both read its link and path
        /// counts.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[]{ Dest.Params};
        }

        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            return new ICanTearDown[] { };
        }
        #endregion

        #region API

        /// <summary>
        /// Grows Links with empty links until the offset exists, so offset 3 on a two-link list
        /// adds links 2 and 3; links beyond the params' count are removed by TrimNonExistantLinks
        /// on the next apply.
        /// </summary>
        public Link GetLink(UInt16 linkOffset)
        {
            while (Links.Count <= linkOffset)
            {
                Links.Add(new Link());
            }

            return Links[linkOffset];
        }

        /// <summary>
        /// GetLink grows the link list first, then the link's path list is grown the same way with
        /// empty paths.
        /// </summary>
        public Path GetPath(UInt16 linkOffset, UInt16 pathOffset)
        {
            var link = GetLink(linkOffset);

            while (link.Paths.Count <= pathOffset)
            {
                link.Paths.Add(new Path());
            }

            return link.Paths[pathOffset];
        }

        /// <summary>
        /// Applies an empty tree against the last revert; the list copy keeps the same Link
        /// objects, so on failure they are put back and the template still shows what it held
        /// before.
        /// </summary>
        public bool TearDown()
        {
            var tempLinks = new List<Link>(Links);
            Links.Clear();
            if (Apply())
                return true;

            Links.AddRange(tempLinks);
            return false;
        }

        #endregion

        #region Device Implementation

        protected override bool RevertSingleInner()
        {
            // The params' link and path counts decide the shape built below, so they must have
            // been read at least once.
            if (!Dest.Params.HasRevertedAtLeastOnce && !Dest.Params.Revert())
                return false;

            GetDestinationRulesRequest req = new GetDestinationRulesRequest(Dest.DestID);
            GetDestinationRulesRequest.SendResult response = req.TrySend(Comm.Comm);

            // On failure Links is left as it was.
            if (!response.IsSuccess)
                return false;

            Links.Clear();

            // One link is built per params link in params order, so reply links with offsets past
            // the params count are ignored; e.g. params links with 3 and 1 paths and a reply
            // holding only link 1 give [stub of 3 empty paths, link 1 built with 1 path].
            for (ushort linkIndex = 0; linkIndex < Dest.Params.Links.Count; linkIndex++ )
            {
                DestParamsTemplate.DestLink paramsLink = Dest.Params.Links[linkIndex];
                DestRulesLink structure = response.Response.Links.Find(l => l.LinkOffset == linkIndex);
                Link rulesLink;

                if (structure == null)
                {
                    rulesLink = Link.GetStub((ushort)paramsLink.Paths.Count);
                }
                else
                {
                    rulesLink = Link.FromMsgStructure(structure, (ushort)paramsLink.Paths.Count);
                }

                Links.Add(rulesLink);
            }

            // Runs after Links is rebuilt because the per-link upstream counters are written into
            // the new Link objects.
            RevertLueEntries();

            return true;
        }

        protected override bool ApplySingleInner()
        {
            // If this template has never been reverted, RevertSingleLastCopy is called first so
            // OnLastRevert exists to compare against.
            if (!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
                return false;

            //both the destparamstemplate and this link list can be modified by the user
            //this means that either or both could be missing any existing links
            //so we need to trim off any excess links
            if (!TrimNonExistantLinks())
                return false;

            //since our rules apply independent of links, we have to treat them as seperate
            //bags rather than laying them out in the same hierarchy as the gui.

            //not, this system is exactly the same as the extensible objects in all but one major way:
            //here this.OnLastRevert must be converted to the application type first, rather than used
            //as is.
            var thisTemplate = (DestRulesTemplate)OnLastRevert;

            // The last revert's list is passed to ApplyChangedList first and the current list
            // second, together with the add and delete callbacks.
            var thisRules = GetAbsoluteRules();
            var otherRules = thisTemplate.GetAbsoluteRules();

            // TrimNonExistantLinks only trims this tree, so the last-revert copy is filtered here
            // too and rules on links missing from the params stay out of the comparison on both
            // sides.
            thisRules.RemoveAll(r => r.LinkIndex >= Dest.Params.Links.Count);
            otherRules.RemoveAll(r => r.LinkIndex >= Dest.Params.Links.Count);

            return TemplateHelpers.ApplyChangedList(otherRules, thisRules, AddAbsoluteRules, DeleteAbsoluteRules);
        }
        #endregion

        #region Implementation details

        /// <summary>
        /// Only links present now are cleared; links added later start at zero from the Link
        /// constructor.
        /// </summary>
        void SetLueEntriesAllZero()
        {
            DownLueEntriesAllocated = 0;
            DownLueEntriesFree = 0;
            OnuToOnuLueEntriesAllocated = 0;
            OnuToOnuLueEntriesFree = 0;

            foreach (var l in Links)
            {
                l.UpLueEntriesAllocated = 0;
                l.UpLueEntriesFree = 0;
            }
        }

        void RevertLueEntries()
        {
            // With no rules anywhere, the usage request is skipped and every counter reads zero.
            if (GetAbsoluteRules().Count == 0)
            {
                SetLueEntriesAllZero();
                return;
            }

            GetDestinationRuleBlockUsageRequest req = new GetDestinationRuleBlockUsageRequest(Dest.DestID);
            GetDestinationRuleBlockUsageRequest.SendResult resp = req.TrySend(Comm.Comm);
            if (resp.IsSuccess)
            {
                DownLueEntriesAllocated = resp.Response.DownstreamEntriesAllocated;
                DownLueEntriesFree = resp.Response.DownstreamEntriesFree;
                OnuToOnuLueEntriesAllocated = resp.Response.OnuToOnuEntriesAllocated;
                OnuToOnuLueEntriesFree = resp.Response.OnuToOnuEntriesFree;

                // Reply entries are matched to links by index; e.g. 4 links with
                // UpstreamLinksCount 2 leave links 2 and 3 at zero.
                for (int i = 0; i < Links.Count; i++)
                {
                    if (i < resp.Response.UpstreamLinksCount)
                    {
                        Links[i].UpLueEntriesAllocated = resp.Response.UpstreamLinks[i].UpstreamEntriesAllocated;
                        Links[i].UpLueEntriesFree = resp.Response.UpstreamLinks[i].UpstreamEntriesFree;
                    }
                    else
                    {
                        Links[i].UpLueEntriesAllocated = 0;
                        Links[i].UpLueEntriesFree = 0;
                    }
                }
            }
            else
            {
                SetLueEntriesAllZero();
            }
        }

        /// <summary>
        /// Removes trailing links past the params' link count, e.g. 5 links against 3 params links
        /// drops indices 3 and 4; having fewer links than the params is left as is.
        /// </summary>
        bool TrimNonExistantLinks()
        {
            if (!Dest.Params.HasRevertedAtLeastOnce && !Dest.Params.Revert())
                return false;

            int linkCount = Dest.Params.Links.Count;
            if (linkCount < Links.Count)
            {
                Links.RemoveRange(linkCount, Links.Count - linkCount);
            }
            return true;
        }

        bool AddAbsoluteRules(List<AbsoluteRule> absRules)
        {
            var request = GetAddRulesMessage(absRules);
            // The whole batch goes out as one request and only its success flag is returned.
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        bool DeleteAbsoluteRules(List<AbsoluteRule> absRules)
        {
            var request = GetDeleteRulesMessage(absRules);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Walks links then paths, adding a path's upstream rules before its downstream ones;
        /// ConvertAll runs each lambda at once, so every rule gets the loop indexes current at that
        /// moment.
        /// </summary>
        private List<AbsoluteRule> GetAbsoluteRules()
        {
            var result = new List<AbsoluteRule>();

            for (UInt16 linkIndex = 0; linkIndex < Links.Count; linkIndex++)
            {
                for (UInt16 pathIndex = 0; pathIndex < Links[linkIndex].Paths.Count; pathIndex++)
                {
                    result.AddRange(
                        Links[linkIndex].Paths[pathIndex].UpRules.ConvertAll(
                            (r2) => new AbsoluteRule(r2, Direction.Upstream, linkIndex, pathIndex)));

                    result.AddRange(
                        Links[linkIndex].Paths[pathIndex].DownRules.ConvertAll(
                            (r2) => new AbsoluteRule(r2, Direction.Downstream, linkIndex, pathIndex)));
                }
            }

            return result;
        }

        /// <summary>
        /// Regroups flat rules into the request's link and path tree, adding a link or path entry
        /// the first time its offset appears; e.g. rules at (0,1,up), (0,1,down), (2,0,up) give
        /// links 0 and 2, with link 0's path 1 holding one rule in each direction.
        /// </summary>
        AddDestinationRulesRequest GetAddRulesMessage(List<AbsoluteRule> absRules)
        {
            var request = new AddDestinationRulesRequest();
            request.DestID = Dest.DestID;

            foreach(var absRule in absRules)
            {
                var link = request.Links.Find(l => l.LinkOffset == absRule.LinkIndex);
                if (link == null)
                {
                    link = new DestRulesLink();
                    link.LinkOffset = absRule.LinkIndex;
                    request.Links.Add(link);
                }

                var path = link.Paths.Find(p => p.PathOffset == absRule.PathIndex);
                if (path == null)
                {
                    path = new DestRulesPath();
                    path.PathOffset = absRule.PathIndex;
                    link.Paths.Add(path);
                }

                if (absRule.Direction == Direction.Upstream)
                {
                    path.UpRules.Add(absRule.Rule.ToMsgRule());
                }
                else
                {
                    path.DownRules.Add(absRule.Rule.ToMsgRule());
                }
            }

            return request;
        }

        DeleteDestinationRulesRequest GetDeleteRulesMessage(List<AbsoluteRule> absRules)
        {
            // Deletes are grouped exactly as adds, carrying the full rule contents, and then
            // converted by ToDeleteRequest.
            return GetAddRulesMessage(absRules).ToDeleteRequest();
        }
        #endregion
    }
}
