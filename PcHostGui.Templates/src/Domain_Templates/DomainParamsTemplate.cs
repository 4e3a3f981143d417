/*
 * Holds the editable settings of one domain (ID, flags, table sizes and multicast links) and moves
 * them to and from the device through messages. ApplySingleInner builds a SetDomainVersion2Request
 * from the fields, and RevertSingleInner fetches a GetDomainVersion2Response that
 * RevertFromMessage copies back. After a revert, SetPathInfo fills each multicast path's
 * parameters from Domain.Olt.Paths. SetNewPaths or ForceNewPaths work the other way: they give
 * every path an ID and an entry in that table, which ToMsgStructure needs before an apply.
 * TearDown deletes the domain by its ID.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Utils;
using Ixnedex.Host;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Templates.Domain_Templates
{
    [DomainSettings("Params", (Ixnedex.Utils.Internal.OltProductIDs)63)]
    public class DomainParamsTemplate : DomainSettingsTemplate, ICanTearDown
    {
        /// <summary>
        /// Defines the unique ID of the Domain being configured
        /// </summary>
        public UInt16 DomainID { get; set; }

        /// <summary>
        /// Defines the type of selector that the Domain will use
        /// </summary>
        public DomainSelectorType SelectorType { get; set; }

        /// <summary>
        /// Several flags that define how the Domain will behave
        /// </summary>
        public Flags CurFlags { get; set; }

        /// <summary>
        /// These sizes are sent unchanged in the set request. The constructor starts each at 16,
        /// and a revert overwrites them with the values the device reports.
        /// </summary>
        public Byte UpTableSize { get; set; }
        public Byte DownTableSize { get; set; }
        public Byte McastTableSize { get; set; }

        /// <summary>
        /// List of Multicast Links associated with the Domain
        /// </summary>
        public List<MulticastLink> MulticastLinks { get; set; }

        #region ExtensibleFields

        /// <summary>
        /// This is only ever read from the get response and is never written into the set request.
        /// </summary>
        [Utilities.ExtensibleObject.ExtensibleField]
        public UInt16 UsageCount { get; set; }

        #endregion

        /// <summary>
        /// Default constructor for DomainParams class
        /// </summary>
        public DomainParamsTemplate()
        {
            DomainID = 0;
            SelectorType = DomainSelectorType.None;
            CurFlags = Flags.None;
            UpTableSize = 16;
            DownTableSize = 16;
            McastTableSize = 16;
            MulticastLinks = new List<MulticastLink>();
            UsageCount = 0;
        }

        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            // Domain.Igmp is the only child returned for teardown.
            return new ICanTearDown[] { Domain.Igmp };
        }

        /// <summary>
        /// Replaces the local variables with the given DomainParams
        /// </summary>
        /// <returns>True if the DomainParams were successfully taken over</returns>
        public bool Revert(GetDomainVersion2Response domainParams)
        {
            // The dirty state is cleared only on success. On failure, DomainID, flags and sizes
            // may already have been overwritten, because RevertFromMessage assigns them before
            // SetPathInfo can fail.
            if (RevertFromMessage(domainParams))
            {
                SetNotDirty();
                return true;
            }
            else
                return false;
        }

        public bool TearDown()
        {
            // The delete request carries just this domain's ID, and the result is only whether
            // sending succeeded.
            var teardownMsg = new DeleteDomainsRequest();
            teardownMsg.Domains.Add(DomainID);
            return teardownMsg.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// This walks each link's flooding paths and then its IPMC paths. It must run before
        /// ApplySingleInner, because ToMsgStructure reads PathID.Value, and a path still without an
        /// ID would throw InvalidOperationException.
        /// </summary>
        public void SetNewPaths()
        {
            foreach (var mcLink in MulticastLinks)
            {
                foreach (var path in mcLink.FloodingPaths)
                    SetNewPath(path);
                foreach (var path in mcLink.IpmcPaths)
                    SetNewPath(path);
            }
        }

        /// <summary>
        /// This works like SetNewPaths, except that ForceNewPath first clears IDs in a fixed range
        /// so those paths get reassigned.
        /// </summary>
        public void ForceNewPaths()
        {
            foreach (var mcLink in MulticastLinks)
            {
                foreach (var path in mcLink.FloodingPaths)
                    ForceNewPath(path);
                foreach (var path in mcLink.IpmcPaths)
                    ForceNewPath(path);
            }
        }

        private void SetNewPath(MulticastPath mcPath)
        {
            if (mcPath.PathID is null)
            {
                // An unused table entry with equal parameters is reused. Setting UsageCount to 1
                // below claims it. For example, with two paths whose parameters are identical, the
                // first path takes entry A and sets its count to 1. The second path's Find then
                // skips A and creates a new entry.
                var curPath = Domain.Olt.Paths.Paths.Find(p => p.Params.Equals(mcPath.PathParams) && p.UsageCount == 0);
                if (curPath is null)
                {
                    // The parameters are cloned so the table entry does not share its object with
                    // the template's path.
                    curPath = new OltPath
                    {
                        Params = (OltPathParams)mcPath.PathParams.Clone()
                    };
                    curPath.PathID = Domain.Olt.Paths.GetUnusedHostPathID();
                    Domain.Olt.Paths.SetPath(curPath);
                }
                curPath.UsageCount = 1;
                mcPath.PathID = curPath.PathID;
            }
            else if (Domain.Olt.Paths.GetPath(mcPath.PathID.Value) is null)
            {
                // The path already has an ID that the table lacks, so an entry is added under that
                // exact ID rather than a newly allocated one.
                var curPath = new OltPath
                {
                    Params = (OltPathParams)mcPath.PathParams.Clone()
                };
                curPath.PathID = mcPath.PathID.Value;
                curPath.UsageCount = 1;
                Domain.Olt.Paths.SetPath(curPath);
            }
        }

        /// <summary>
        /// Only IDs from 8192 to 16382 inclusive are set to null, which makes SetNewPath reuse or
        /// allocate an entry for them. Every other ID is kept and goes through SetNewPath as is.
        /// </summary>
        private void ForceNewPath(MulticastPath mcPath)
        {
            //Reset the path back to null
            if (mcPath.PathID.HasValue && mcPath.PathID.Value >= 8192 && mcPath.PathID.Value <= 16382)
                mcPath.PathID = null;
            SetNewPath(mcPath);
        }

        protected override bool ApplySingleInner()
        {
            // CurFlags is cast numerically through UInt16, so its bit values carry straight into
            // DomainFlags. SelectorType and UsageCount are not part of the request.
            var request = new SetDomainVersion2Request
            {
                Id = DomainID,
                Flags = (DomainFlags)(UInt16)CurFlags,
                UpstreamTableSize = UpTableSize,
                DownstreamTableSize = DownTableSize,
                MulticastTableSize = McastTableSize
            };

            request.MulticastLinks.AddRange(MulticastLinks.ConvertAll(m => m.ToMsgStructure()));

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            // The device is queried by the current DomainID, so that ID has to be set before a
            // revert.
            GetDomainVersion2Request request = new GetDomainVersion2Request(DomainID);
            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            return RevertFromMessage(result.Response);
        }

        private bool RevertFromMessage(GetDomainVersion2Response msg)
        {
            DomainID = msg.Id;
            CurFlags = (Flags)msg.Flags;
            // The selector is always set to Vid here, since nothing in the response is read for
            // it.
            SelectorType = DomainSelectorType.Vid;
            UpTableSize = msg.UpstreamTableSize;
            DownTableSize = msg.DownstreamTableSize;
            McastTableSize = msg.MulticastTableSize;
            UsageCount = msg.UsageCount;

            // The rebuilt links hold only path IDs. Their parameters are filled in next by
            // SetPathInfo.
            MulticastLinks = msg.MulticastLinks.ConvertAll(m => MulticastLink.FromMsgStructure(m));

            return SetPathInfo();
        }

        private bool SetPathInfo()
        {
            // The path table is reverted once, the first time it is needed, so that ID lookups
            // below can find entries. If that revert fails, the whole revert fails.
            if (!Domain.Olt.Paths.HasRevertedAtLeastOnce)
            {
                if (!Domain.Olt.Paths.Revert())
                    return false;
            }

            foreach (var mcLink in MulticastLinks)
            {
                foreach (var path in mcLink.FloodingPaths)
                {
                    // This stops at the first path that cannot be resolved. Paths already handled
                    // keep the parameters they were given.
                    if (!SetPathInfo(path))
                        return false;
                }

                foreach (var path in mcLink.IpmcPaths)
                {
                    if (!SetPathInfo(path))
                        return false;
                }
            }

            return true;
        }

        private bool SetPathInfo(MulticastPath path)
        {
            // Parameters are filled only when they are missing. The method fails if the path has
            // no ID or the ID is not in the table.
            if (path.PathParams is null)
            {
                if (path.PathID is null)
                    return false;

                var params1 = Domain.Olt.Paths.GetPath(path.PathID.Value);
                if (params1 is null)
                    return false;

                path.PathParams = (OltPathParams)params1.Params.Clone();
            }
            return true;
        }

        #region Subclass definitions

        public class MulticastPath : Utilities.ExtensibleObject.ExtensibleObject
        {
            /// <summary>
            /// A null value means no table entry has been assigned yet. FromMsgStructure always
            /// sets an ID, and SetNewPath fills one in when it is missing.
            /// </summary>
            public UInt16? PathID { get; set; }

            public OltPathParams PathParams { get; set; }

            public MulticastPath()
            {
                PathID = null;
                PathParams = null;
            }
        }

        public class MulticastLink : Utilities.ExtensibleObject.ExtensibleObject
        {
            public bool AllocateMcastLink { get; set; }
            public List<MulticastPath> FloodingPaths { get; set; }
            public List<MulticastPath> IpmcPaths { get; set; }

            /// <summary>
            /// Multicast Link SubClass constructor
            /// </summary>
            public MulticastLink()
            {
                AllocateMcastLink = false;
                FloodingPaths = new List<MulticastPath>();
                IpmcPaths = new List<MulticastPath>();
            }

            internal DomainMulticastLink ToMsgStructure()
            {
                var retStructure = new DomainMulticastLink();

                // True maps to 0xFFFF and false to 0. FromMsgStructure reverses this, so only
                // exactly 0xFFFF reads back as true.
                if (AllocateMcastLink)
                    retStructure.AllocOption = (DomainLinkAllocOption)0xFFFF;
                else
                    retStructure.AllocOption = (DomainLinkAllocOption)0;

                retStructure.FloodingPathIDs.AddRange(FloodingPaths.ConvertAll(p => p.PathID.Value));
                retStructure.IpmcPathIDs.AddRange(IpmcPaths.ConvertAll(p => p.PathID.Value));

                return retStructure;
            }

            internal static MulticastLink FromMsgStructure(DomainMulticastLink structure)
            {
                return new MulticastLink
                {
                    AllocateMcastLink = ((int)structure.AllocOption == 0xFFFF),
                    FloodingPaths = structure.FloodingPathIDs.ConvertAll(p => new MulticastPath { PathID = p }),
                    IpmcPaths = structure.IpmcPathIDs.ConvertAll(p => new MulticastPath { PathID = p })
                };
            }
        }

        #endregion

        #region Enum Definitions

        public enum DomainSelectorType
        {
            None = 0,
            Vid = 1
        }

        /// <summary>
        /// The values are cast to and from DomainFlags through UInt16, so each bit here is sent as
        /// the same bit in the message.
        /// </summary>
        [Flags]
        public enum Flags
        {
            None = 0x0000,
            DiscardUnknownMac = 0x0001,
            Dedicated = 0x0002,
            TenGBypass = 0x8000
        }
        #endregion
    }
}
