/*
 * Mirrors one domain's rule tables on the OLT: upstream and downstream access-list rules, plus
 * flooding rules grouped by multicast link and flooding path. Revert reads everything with a
 * single get request, and Apply sends only what changed. Link and path counts always come from
 * Domain.Params, so Params is reverted before either step uses them. For Apply, the current lists
 * and the last-reverted copy are both flattened into AbsoluteRule lists tagged with direction and
 * link/path index. TemplateHelpers.ApplyChangedList then calls back into the add and delete
 * senders. Both senders group rules into one set-rules message, which delete converts into a
 * delete request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using PcHostGui.Templates.Domain_Templates;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages;
using Utilities.ExtensibleObject;
using System.Collections;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.Domain_Templates
{
    [DomainSettings("Rules", OltProductIDs.All)]
    public class DomainRulesTemplate : DomainSettingsTemplate, ICanTearDown
    {
        /// <summary>
        /// Upstream rules in Access List.
        /// </summary>
        public List<OltAdvFilterRule> UpRules { get; set; }

        /// <summary>
        /// Downstream rules in Access List.
        /// </summary>
        public List<OltAdvFilterRule> DownRules { get; set; }

        /// <summary>
        /// Multicast links with their flooding rules.
        /// </summary>
        public List<MulticastLink> MulticastLinks { get; set; }

        /// <summary>
        /// Downstream rule entries that are in use. [ReadOnly]
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.None)]
        public byte DownLueEntriesAllocated { get; private set; }
        
        /// <summary>
        /// Downstream rule entries that are free. [ReadOnly]
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.None)]
        public byte DownLueEntriesFree { get; private set; }

        /// <summary>
        /// Flooding rule entries that are in use. [ReadOnly]
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.None)]
        public byte FloodingLueEntriesAllocated { get; private set; }

        /// <summary>
        /// Flooding rule entries that are free. [ReadOnly]
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.None)]
        public byte FloodingLueEntriesFree { get; private set; }

        /// <summary>
        /// Upstream rule entries that are in use. [ReadOnly]
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.None)]
        public byte UpLueEntriesAllocated { get; private set; }

        /// <summary>
        /// Upstream rule entries that are free. [ReadOnly]
        /// </summary>
        [ExtensibleField(ExtensibleFieldBehaviors.None)]
        public byte UpLueEntriesFree { get; private set; }

        /// <summary>
        /// A fresh template holds no rules and zero usage counters until its first revert fills
        /// them from the device.
        /// </summary>
        public DomainRulesTemplate()
            : base()
        {
            DownRules = new List<OltAdvFilterRule>();
            UpRules = new List<OltAdvFilterRule>();            
            MulticastLinks = new List<MulticastLink>();
            SetLueEntriesAllZero();
        }

        /// <summary>
        /// Params must be handled before this template in a batch, because revert and trim both
        /// read its multicast link and flooding path counts.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Domain.Params };
        }

        /// <summary>
        /// This template has no child templates to tear down before itself.
        /// </summary>
        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            return new ICanTearDown[] { };
        }

        /// <summary>
        /// Only the rule lists are emptied; the usage counters keep their last reverted values.
        /// </summary>
        public void ClearAll()
        {
            DownRules.Clear();
            UpRules.Clear();
            MulticastLinks.Clear();
        }

        /// <summary>
        /// Grows the list with empty links until the offset exists, with no check against Params.
        /// For example, offset 3 on a one-link list adds links 1, 2 and 3 and returns link 3. Any
        /// extra links are cut off by TrimNonExistantLinksAndPaths during apply.
        /// </summary>
        public MulticastLink GetMulticastLink(ushort linkOffset)
        {
            while (MulticastLinks.Count <= linkOffset)
            {
                MulticastLinks.Add(new MulticastLink());
            }
            return MulticastLinks[linkOffset];
        }

        /// <summary>
        /// Pads the link and then its path list the same way. For example, pathOffset 2 on a link
        /// with no paths adds three empty paths and returns the third.
        /// </summary>
        public MulticastPath GetFloodingPath(ushort linkOffset, ushort pathOffset)
        {
            var link = GetMulticastLink(linkOffset);

            while (link.FloodingPaths.Count <= pathOffset)
            {
                link.FloodingPaths.Add(new MulticastPath());
            }
            return link.FloodingPaths[pathOffset];
        }

        /// <summary>
        /// Tears down by applying an empty rule set. The XML snapshot lets a failed Apply restore
        /// the in-memory lists, so the template still holds the rules it had before the call; true
        /// only when Apply succeeded.
        /// </summary>
        public bool TearDown()
        {
            var oldTemplateXml = GetXml();

            //tear-down
            ClearAll();
            if (Apply())
                return true;

            FromXml(oldTemplateXml);

            return false;
        }

        protected override bool RevertSingleInner() 
        {
            //Revert Params template if we haven't
            if (!Domain.Params.HasRevertedAtLeastOnce && !Domain.Params.Revert())
                return false;

            //Get Rules from Olt
            var getAllRules = new GetOltDomainRulesRequest(Domain.DomainID);
            // If the request fails, revert reports failure and the lists stay as they were before
            // the call.
            var getAllRulesResult = getAllRules.TrySend(Comm.Comm);
            if (!getAllRulesResult.IsSuccess)
                return false;

            // The lists are replaced with newly converted ones rather than cleared, so references
            // to the old lists keep the old rules.
            UpRules = getAllRulesResult.Response.UpstreamRules.ConvertAll(
                r => OltAdvFilterRule.FromMsgRule(r));

            DownRules = getAllRulesResult.Response.DownstreamRules.ConvertAll(
                r => OltAdvFilterRule.FromMsgRule(r));

            MulticastLinks.Clear();
            // Builds exactly one local link per Params link, in Params order, whatever the
            // response contains. Response links whose offset is beyond the Params count are
            // dropped.
            foreach (var link in Domain.Params.MulticastLinks)
            {
                // MulticastLinks.Count is the index of the link about to be added, so it is
                // matched against the response's LinkOffset. For example, with three Params links
                // and a response holding offsets 0 and 2, link 1 becomes a stub of empty paths.
                var rLink = getAllRulesResult.Response.MulticastLinks.Find(l => l.LinkOffset == MulticastLinks.Count);
                if (rLink == null)
                    MulticastLinks.Add(MulticastLink.GetStub((ushort)link.FloodingPaths.Count));
                else
                    MulticastLinks.Add(MulticastLink.FromMsgStructure(rLink, (ushort)link.FloodingPaths.Count));

            }

            // Runs after the lists are rebuilt, because RevertLueEntries skips the device query
            // when all three lists are empty.
            RevertLueEntries();
            return true;
        }

        protected override bool ApplySingleInner()
        {
            //if not reverted yet, do that.
            if (!HasRevertedAtLeastOnce)
                if (!RevertSingleLastCopy())
                    return false;

            // Trims before diffing so that rules on links or paths that Params no longer has are
            // not sent to the device.
            if (!TrimNonExistantLinksAndPaths())
                return false;

            // OnLastRevert holds the state as last read from the device; diffing against it is
            // what keeps apply down to changed rules only.
            DomainRulesTemplate revertCopy = (DomainRulesTemplate)OnLastRevert;

            //Discard order of rules when comparing.
            List<AbsoluteRule> currRules = GetAbsoluteRules();
            List<AbsoluteRule> oldRules = revertCopy.GetAbsoluteRules();

            // The old and new flattened lists go to the helper together with the add and delete
            // senders, and its boolean becomes the apply result.
            return TemplateHelpers.ApplyChangedList<AbsoluteRule>(oldRules, currRules,
                        AddAbsoluteRules, DeleteAbsoluteRules);
        }

        private void SetLueEntriesAllZero()
        {
            DownLueEntriesAllocated = 0;
            DownLueEntriesFree = 0;
            FloodingLueEntriesAllocated = 0;
            FloodingLueEntriesFree = 0;
            UpLueEntriesAllocated = 0;
            UpLueEntriesFree = 0;
        }

        /// <summary>
        /// Loads the six read-only usage counters from the device. MulticastLinks is empty only
        /// when Params has no links, so a domain with links but no flooding rules still queries.
        /// </summary>
        private void RevertLueEntries()
        {
            if (DownRules.Count == 0 && MulticastLinks.Count == 0 && UpRules.Count == 0)
            {
                SetLueEntriesAllZero();
                return;
            }

            var blockUsage = new GetDomainRuleBlockUsageRequest(Domain.DomainID);
            var blockUsageResult = blockUsage.TrySend(Comm.Comm);

            if (blockUsageResult.IsSuccess)
            {
                DownLueEntriesAllocated = blockUsageResult.Response.DownstreamEntriesAllocated;
                DownLueEntriesFree = blockUsageResult.Response.DownstreamEntriesFree;
                FloodingLueEntriesAllocated = blockUsageResult.Response.FloodingEntriesAllocated;
                FloodingLueEntriesFree = blockUsageResult.Response.FloodingEntriesFree;
                UpLueEntriesAllocated = blockUsageResult.Response.UpstreamEntriesAllocated;
                UpLueEntriesFree = blockUsageResult.Response.UpstreamEntriesFree;
            }
            else
            {
                // A failed query zeros the counters rather than leaving values from an earlier
                // revert.
                SetLueEntriesAllZero();
            }
        }

        /// <summary>
        /// Makes the local link and path lists no longer than Params, for example cutting five
        /// local links to three by removing indices 3 and 4. Missing links or paths are not added
        /// here.
        /// </summary>
        private bool TrimNonExistantLinksAndPaths()
        {
            // Params must have been read at least once so its counts are current; a failed Params
            // revert aborts the apply.
            if (!Domain.Params.HasRevertedAtLeastOnce && !Domain.Params.Revert())
                return false;

            int numLinks = Domain.Params.MulticastLinks.Count;
            if (numLinks < MulticastLinks.Count)
                MulticastLinks.RemoveRange(numLinks, MulticastLinks.Count - numLinks);

            // The index follows the local count, which is safe after the trim above because
            // MulticastLinks is now no longer than Params, so both lists hold every index used.
            for (int i = 0; i < MulticastLinks.Count; i++)
            {
                // Paths on each link are cut the same way, to that Params link's flooding path
                // count.
                int numPaths = Domain.Params.MulticastLinks[i].FloodingPaths.Count;
                if (numPaths < MulticastLinks[i].FloodingPaths.Count)
                    MulticastLinks[i].FloodingPaths.RemoveRange(numPaths, 
                        MulticastLinks[i].FloodingPaths.Count - numPaths);
            }

            return true;
        }

        /// <summary>Adds rules. Invokes the SetOltDomainRules msg.</summary>
        /// <param name="absRules">Which ones to add.</param>
        /// <returns>FALSE if it's more rules than hardware supports or for other reasons.</returns>
        private bool AddAbsoluteRules(List<AbsoluteRule> absRules)
        {
            // One message carries every rule in absRules; its success is the whole result, with no
            // per-rule retry.
            var addRulesMsg = GetAddRulesMessage(absRules);
            var addRulesResult = addRulesMsg.TrySend(Comm.Comm);
            return addRulesResult.IsSuccess;
        }

        /// <summary>Delete rules. Invokes the DeleteOltDomainRules msg.</summary>
        /// <param name="absRules">Which ones to delete.</param>
        /// <returns>FALSE if couldn't delete them for some reason</returns>
        private bool DeleteAbsoluteRules(List<AbsoluteRule> absRules)
        {
            // Builds the same grouped message as for adding, then converts it into a delete
            // request.
            var delRulesMsg = GetDeleteRulesMessage(absRules);
            var delRulesResult = delRulesMsg.Send(Comm.Comm);
            return delRulesResult.IsSuccess;
        }

        /// <summary>
        /// Flooding is the only type whose link and path indices are used.
        /// </summary>
        private enum AbsoluteRuleType { Upstream, Downstream, Flooding }

        /// <summary>
        /// A rule flattened together with its placement, so that rules from all three tables fit in
        /// one list for comparison. LinkIndex and PathIndex stay zero for upstream and downstream
        /// rules.
        /// </summary>
        private class AbsoluteRule : ExtensibleObject
        {
            public OltAdvFilterRule Rule { get; set; }
            public ushort LinkIndex { get; set; }
            public ushort PathIndex { get; set; }
            public AbsoluteRuleType Type { get; set; }

            /// <summary>
            /// The private constructor forces creation through the three factories, so Type always
            /// matches the fields that were set.
            /// </summary>
            private AbsoluteRule() { }

            public static AbsoluteRule GetUpstream(OltAdvFilterRule rule)
            {
                return new AbsoluteRule() { Type = AbsoluteRuleType.Upstream, Rule = rule };
            }

            public static AbsoluteRule GetDownstream(OltAdvFilterRule rule)
            {
                return new AbsoluteRule() { Type = AbsoluteRuleType.Downstream, Rule = rule };
            }

            public static AbsoluteRule GetFlooding(OltAdvFilterRule rule, ushort linkIndex, ushort pathIndex)
            {
                return new AbsoluteRule()
                {
                    Type = AbsoluteRuleType.Flooding,
                    Rule = rule,
                    LinkIndex = linkIndex,
                    PathIndex = pathIndex
                };
            }
        }

        /// <summary>Creates a list of AbsoluteRules from this Template data.</summary>
        /// <returns>A list of AbsoluteRule objects.</returns>
        private List<AbsoluteRule> GetAbsoluteRules()
        {
            // Output order is upstream, then downstream, then flooding rules by link and then by
            // path.
            var ret = new List<AbsoluteRule>();

            ret.AddRange(UpRules.ConvertAll(r => AbsoluteRule.GetUpstream(r)));

            ret.AddRange(DownRules.ConvertAll(r => AbsoluteRule.GetDownstream(r)));

            for (int i = 0; i < MulticastLinks.Count; i++)
            {
                for (int j = 0; j < MulticastLinks[i].FloodingPaths.Count; j++)
                {
                    // ConvertAll runs at once, so the lambda reads the current i and j, which
                    // become the rule's link and path indices.
                    ret.AddRange(MulticastLinks[i].FloodingPaths[j].Rules.ConvertAll(
                        r => AbsoluteRule.GetFlooding(r, (ushort)i, (ushort)j)));
                }
            }

            return ret;
        }

        /// <summary>Creates a Message object from *a part of* this Template's data.</summary>
        /// <param name="absRules">Which rules to put in the Message.</param>
        /// <returns>The Message object.</returns>
        private SetOltDomainRulesRequest GetAddRulesMessage(List<AbsoluteRule> absRules)
        {
            // Groups the given rules into one request. A link or path entry appears only if at
            // least one rule in absRules belongs to it.
            var ret = new SetOltDomainRulesRequest()
            {
                DomainId = Domain.DomainID
            };

            foreach (var absRule in absRules)
            {
                if (absRule.Type == AbsoluteRuleType.Upstream)
                {
                    ret.UpstreamRules.Add(absRule.Rule.ToMsgRule());
                }
                else if (absRule.Type == AbsoluteRuleType.Downstream)
                {
                    ret.DownstreamRules.Add(absRule.Rule.ToMsgRule());
                }
                else //flooding link
                {
                    // Finds or creates the link entry by offset, so flooding rules on the same
                    // link share one entry however they are ordered in absRules.
                    var link = ret.MulticastLinks.Find(l => l.LinkOffset == absRule.LinkIndex);

                    if (link == null)
                    {
                        link = new DomainRulesMulticastLink()
                        {
                            LinkOffset = absRule.LinkIndex
                        };
                        ret.MulticastLinks.Add(link);
                    }

                    DomainRulesMulticastPath path;

                    // Only Flooding can reach this else branch with the enum's three current
                    // values; any other value throws.
                    if (absRule.Type == AbsoluteRuleType.Flooding)
                    {
                        path = link.FloodingPaths.Find(p => p.PathOffset == absRule.PathIndex);
                        if (path == null)
                        {
                            path = new DomainRulesMulticastPath()
                            {
                                PathOffset = absRule.PathIndex
                            };
                            link.FloodingPaths.Add(path);
                        }
                    }
                    else
                        throw new NotSupportedException();

                    // Each rule is converted separately, and rules keep their order within their
                    // path.
                    path.Rules.Add(absRule.Rule.ToMsgRule());
                }
            }

            return ret;
        }

        /// <summary>Creates a Message object from *a part of* this Template's data.</summary>
        /// <param name="absRules">Which rules to put in the Message.</param>
        /// <returns>The Message object.</returns>
        private DeleteOltDomainRulesRequest GetDeleteRulesMessage(List<AbsoluteRule> absRules)
        {
            // Delete reuses the add grouping, so both requests lay out links and paths by the same
            // offsets.
            return GetAddRulesMessage(absRules).ToDeleteRequest();
        }

        /// <summary>
        /// One flooding path, holding an ordered list of filter rules.
        /// </summary>
        public class MulticastPath : ExtensibleObject
        {
            public List<OltAdvFilterRule> Rules { get; set; }

            public MulticastPath()
            {
                Rules = new List<OltAdvFilterRule>();
            }


            /// <summary>
            /// The caller supplies the offset, because the path does not know its own position.
            /// </summary>
            internal DomainRulesMulticastPath ToMsgStructure(ushort pathOffset)
            {
                var ret = new DomainRulesMulticastPath()
                {
                    PathOffset = pathOffset,
                };

                foreach (var rule in Rules)
                {
                    ret.Rules.Add(rule.ToMsgRule());
                }

                return ret;
            }

            /// <summary>
            /// Each message rule is converted back; the path's offset is not kept, since its list
            /// position stands for it.
            /// </summary>
            internal static MulticastPath FromMsgStructure(DomainRulesMulticastPath structure)
            {
                var ret = new MulticastPath();

                foreach (var rule in structure.Rules)
                {
                    ret.Rules.Add(OltAdvFilterRule.FromMsgRule(rule));
                }

                return ret;
            }
        }

        /// <summary>
        /// One multicast link, whose flooding paths are indexed by their position in FloodingPaths.
        /// </summary>
        public class MulticastLink : ExtensibleObject
        {
            public List<MulticastPath> FloodingPaths { get; set; }

            public MulticastLink()
            {
                FloodingPaths = new List<MulticastPath>();
            }

            /// <summary>
            /// Sums the rule counts over all paths. For example, paths holding 2, 0 and 3 rules
            /// give 5.
            /// </summary>
            public int GetTotalNumRules()
            {
                var num = 0;
                foreach (var path in FloodingPaths)
                    num += path.Rules.Count;
                return num;
            }

            /// <summary>
            /// Paths with no rules are left out, but each kept path keeps its list index as its
            /// offset. For example, paths with 1, 0 and 4 rules give offsets 0 and 2.
            /// </summary>
            internal DomainRulesMulticastLink ToMsgStructure(ushort linkOffset)
            {
                var ret = new DomainRulesMulticastLink()
                {
                    LinkOffset = linkOffset,
                };

                for (ushort i = 0; i < FloodingPaths.Count; i++)
                {
                    if (FloodingPaths[i].Rules.Count > 0)
                        ret.FloodingPaths.Add(FloodingPaths[i].ToMsgStructure(i));
                }

                return ret;
            }

            /// <summary>
            /// Builds exactly numFloodingPaths paths and fills offsets missing from the message
            /// with empty paths. Message paths at or beyond that count are ignored.
            /// </summary>
            internal static MulticastLink FromMsgStructure(DomainRulesMulticastLink structure,
                ushort numFloodingPaths)
            {
                var ret = new MulticastLink();

                for (ushort pathIndex = 0; pathIndex < numFloodingPaths; pathIndex++)
                {
                    var path = structure.FloodingPaths.Find(p => p.PathOffset == pathIndex);
                    if (path == null)
                        ret.FloodingPaths.Add(new MulticastPath());
                    else
                        ret.FloodingPaths.Add(MulticastPath.FromMsgStructure(path));
                }

                return ret;
            }

            /// <summary>
            /// Used for Params links that have no entry in the device response, so the local link
            /// still has Params' path count.
            /// </summary>
            internal static MulticastLink GetStub(ushort numFloodingPaths)
            {
                var ret = new MulticastLink();
                for (ushort pathIndex = 0; pathIndex < numFloodingPaths; pathIndex++)
                {
                    ret.FloodingPaths.Add(new MulticastPath());
                }

                return ret;
            }
        }
    }
}
