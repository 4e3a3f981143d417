/*
 * Keeps an OLT's domain and destination records in step with the device. It reads every domain and
 * destination over the OLT connection, builds templates from the replies, and applies, tears down
 * or rebuilds them, raising created and deleted events so listeners can follow the set. Each
 * public Apply or TearDown method wraps a NoEvents variant that does the work and raises its event
 * only on success. Applying first commits new paths through the OLT's shared Paths object, then
 * applies settings in prerequisite order. Teardown handles children before parents, and on failure
 * it re-applies what it removed, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Dest_Templates;
using System.Xml;

namespace PcHostGui.Templates.OLT_Templates
{
    public class OltDomainManager
    {
        public class DomainEventArgs : EventArgs
        {
            public DomainTemplate Domain { get; private set; }
            public DomainEventArgs(DomainTemplate domain)
            {
                this.Domain = domain;
            }
        }

        public class DestEventArgs : EventArgs
        {
            public DestTemplate Dest { get; private set; }
            public DomainTemplate Parent { get; private set; }
            public DestEventArgs(DestTemplate dest, DomainTemplate parent)
            {
                this.Dest = dest;
                this.Parent = parent;
            }
        }

        /// <summary>
        /// Holds replies keyed by ID. GetDomainInfo and GetDestInfo fill it, and AddDomain and
        /// AddDest read it during RefreshAll. A repeated ID overwrites the earlier entry.
        /// </summary>
        private class InfoMap
        {
            public Dictionary<UInt16, GetDomainVersion2Response> DomainInfo { get; private set; }
            public Dictionary<UInt16, GetDestinationResponse> DestInfo { get; private set; }
            public InfoMap()
            {
                this.DomainInfo = new Dictionary<UInt16, GetDomainVersion2Response>();
                this.DestInfo = new Dictionary<ushort, GetDestinationResponse>();
            }
        }

        public event EventHandler<DomainEventArgs> DomainCreated;
        public event EventHandler<DomainEventArgs> DomainDeleted;
        public event EventHandler<DestEventArgs> DestCreated;
        public event EventHandler<DestEventArgs> DestDeleted;

        private OltConnection Comm
        {
            get { return this.olt.Comm; }
        }

        private OltTemplate olt;
        public OltTemplate Olt
        {
            get { return this.olt; }
        }

        public OltDomainManager(OltTemplate olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Scans upward from 0x0402, the lowest ID that ApplyNewDomainNoEvents accepts apart from
        /// 0x0401, and returns the first unused ID. For example, with 0x0402 and 0x0403 taken it
        /// returns 0x0404, and with 0x0403 taken it returns 0x0402.
        /// </summary>
        public ushort GetAvailableDomainID()
        {
            List<DomainTemplate> domains = this.olt.GetAllDomains();
            UInt16 retVal = 0x0402;
            while (domains.Find(d => (d.DomainID == retVal)) != null)
            {
                ++retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Scans upward from 0x0400 for the lowest free destination ID. This is the same threshold
        /// below which ApplyNewDestSingleNoEvents treats an ID as unassigned.
        /// </summary>
        public ushort GetAvailableDestID()
        {
            List<DestTemplate> dests = this.olt.GetAllDests();
            UInt16 retVal = 0x0400;
            while(dests.Find(d => (d.DestID == retVal)) != null)
            {
                ++retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Fetches everything before creating any template. If a request fails it returns false and
        /// raises no events. Otherwise it adds domains one at a time and stops at the first
        /// failure, and events already raised for earlier domains and their destinations stand.
        /// </summary>
        public bool RefreshAll()
        {
            InfoMap info = this.GetAllInfo();

            if (info == null)
            {
                return false;
            }

            foreach(UInt16 id in info.DomainInfo.Keys)
            {
                if (!this.AddDomain(info, id))
                {
                    return false;
                }
            }

            // Reached after every domain has been added.
            return true;
        }

        public bool ApplyNewDomain(DomainTemplate newDomain)
        {
            if (this.ApplyNewDomainNoEvents(newDomain))
            {
                this.OnDomainCreated(new DomainEventArgs(newDomain));
                return true;
            }
            return false;
        }

        private bool ApplyNewDomainNoEvents(DomainTemplate newDomain)
        {
            // Accepts 0x0401 or 0x0402 through 0x13FF, and any other ID throws instead of
            // returning false. For example, 0x0400 and 0x1400 both throw, while 0x13FF passes.
            if ((newDomain.DomainID != 0x0401) &&
                ((newDomain.DomainID < 0x0402) || (newDomain.DomainID > 0x13FF)))
            {
                throw new NotSupportedException();
            }

            // The params register their new paths, then the whole OLT path set is committed. On
            // failure the path set is reverted before false is returned, and no domain setting has
            // been touched yet.
            newDomain.Params.SetNewPaths();
            if (!this.Olt.Paths.Apply())
            {
                this.Olt.Paths.Revert();
                return false;
            }

            // The domain is marked Available before any setting is applied, and it stays marked
            // even if a later setting fails.
            newDomain.CurrentState = DomainTemplate.State.Available;

            var orderedSettings = TemplateCommon.SortByPrereqs(newDomain.GetAllSettings());
            foreach (var s in orderedSettings)
            {
                s.SetNotReverted(false);
                if (!s.Apply())
                {
                    // Only a failure of the domain params aborts with false. Any other failing
                    // setting is reverted and the loop goes on, so true can still leave some
                    // settings unapplied.
                    if (s is DomainParamsTemplate)
                    {
                        return false;
                    }
                    s.Revert();
                }
            }
            return true;
        }

        public bool ApplyNewDest(DestTemplate newDest, DomainTemplate parent)
        {
            newDest.Params.SetNewPaths();
            if (!this.Olt.Paths.Apply())
            {
                this.Olt.Paths.Revert();
                return false;
            }

            return this.ApplyNewDestSingle(newDest, parent);
        }

        /// <summary>
        /// Same path commit as ApplyNewDest but raises no DestCreated. ApplyAllWithFullTeardown
        /// uses it so that a rebuild does not report a new destination.
        /// </summary>
        private bool ApplyNewDestNoEvents(DestTemplate newDest, DomainTemplate parent)
        {
            newDest.Params.SetNewPaths();
            if (!this.Olt.Paths.Apply())
            {
                this.Olt.Paths.Revert();
                return false;
            }

            return this.ApplyNewDestSingleNoEvents(newDest, parent);
        }

        /// <summary>
        /// Commits the paths of the whole set once, then applies each destination with only the
        /// settings flagged PresentInInitialCreation. It stops at the first failing destination,
        /// and earlier destinations stay applied and have already raised DestCreated.
        /// </summary>
        public bool ApplyDestSetInitialOnly(DestSet newDestSet, DomainTemplate parent)
        {
            newDestSet.SetNewPaths();
            if (!this.Olt.Paths.Apply())
            {
                this.Olt.Paths.Revert();
                return false;
            }

            foreach (var dest in newDestSet.Dests)
            {
                if (!this.ApplyNewDestSingle(
                    dest, parent, (DestSettingsTemplate s) => s.PresentInInitialCreation))
                {
                    return false;
                }
            }

            return true;
        }

        private bool ApplyNewDestSingle(DestTemplate newDest, DomainTemplate parent)
        {
            return this.ApplyNewDestSingle(newDest, parent, s => true);
        }

        private bool ApplyNewDestSingle(
            DestTemplate newDest, DomainTemplate parent, Predicate<DestSettingsTemplate> condition)
        {
            if (this.ApplyNewDestSingleNoEvents(newDest, parent, condition))
            {
                this.OnDestCreated(new DestEventArgs(newDest, parent));
                return true;
            }
            return false;
        }

        private bool ApplyNewDestSingleNoEvents(DestTemplate newDest, DomainTemplate parent)
        {
            return this.ApplyNewDestSingleNoEvents(newDest, parent, s => true);
        }

        private bool ApplyNewDestSingleNoEvents(
            DestTemplate newDest, DomainTemplate parent, Predicate<DestSettingsTemplate> condition)
        {
            // An ID below 0x400 counts as unassigned and is replaced through Params.DestID with
            // the lowest free ID. For example, 0x0000 becomes 0x0400 when that ID is free.
            if (newDest.DestID < 0x400)
            {
                newDest.Params.DestID = this.GetAvailableDestID();
            }

            newDest.CurrentState = DestTemplate.State.Available;

            var orderedSettings = TemplateCommon.SortByPrereqs(newDest.GetAllSettings());
            foreach (DestSettingsTemplate s in orderedSettings)
            {
                // Settings that fail the condition are skipped entirely, neither applied nor
                // reverted.
                if (condition(s))
                {
                    if (!s.Apply())
                    {
                        // As for domains, only a failure of the destination params aborts. Other
                        // failures are reverted and skipped.
                        if (s is DestParamsTemplate)
                        {
                            return false;
                        }
                        s.Revert();
                    }
                }
            }
            return true;
        }

        public bool TearDownDomain(DomainTemplate domain)
        {
            if (this.TearDownDomainNoEvents(domain))
            {
                this.OnDomainDeleted(new DomainEventArgs(domain));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Destinations are torn down first, each raising DestDeleted, and a failure there returns
        /// false with nothing restored. The domain's params tree is then torn down. If that fails,
        /// the saved XML is reloaded and every torn-down template is re-applied.
        /// </summary>
        private bool TearDownDomainNoEvents(DomainTemplate domain)
        {
            // save original xml
            XmlElement originalXml = domain.GetXml();

            if (!this.TearDownAllDests(domain))
            {
                return false;
            }

            var tornDown = new List<ICanTearDown>();
            if (this.TearDownTemplate(domain.Params, tornDown))
            {
                return true;
            }

            // restore original xml
            domain.FromXml(originalXml);
            // The list runs children before parents, so reversing it re-applies parents before
            // their children. Results of the re-apply are not checked, and the method returns
            // false either way.
            tornDown.Reverse();
            foreach (var undo in tornDown)
            {
                ((DeviceTemplate) undo).Apply();
            }
            return false;
        }

        /// <summary>
        /// Tears down depth-first, children before the node itself, and records each success. For
        /// example, params P with children A and B gives the list A, B, P. If B fails, the list
        /// holds only A, and P is never attempted.
        /// </summary>
        private bool TearDownTemplate(ICanTearDown template, List<ICanTearDown> tornDown)
        {
            foreach (var child in template.GetTearDownChildren())
            {
                if (!this.TearDownTemplate(child, tornDown))
                {
                    return false;
                }
            }

            if (template.TearDown())
            {
                tornDown.Add(template);
                return true;
            }
            return false;
        }

        public bool TearDownDest(DestTemplate dest)
        {
            if (this.TearDownDestNoEvents(dest))
            {
                this.OnDestDeleted(new DestEventArgs(dest, dest.Domain));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rollback pattern as the domain teardown, without a destinations step.
        /// </summary>
        private bool TearDownDestNoEvents(DestTemplate dest)
        {
            // save original xml
            XmlElement originalXml = dest.GetXml();

            var tornDown = new List<ICanTearDown>();
            if (this.TearDownTemplate(dest.Params, tornDown))
            {
                return true;
            }

            // restore original xml
            dest.FromXml(originalXml);
            tornDown.Reverse();
            foreach (var undo in tornDown)
            {
                ((DeviceTemplate)undo).Apply();
            }
            return false;
        }

        /// <summary>
        /// Rebuilds a domain by tearing it down and re-creating it from its own XML. The XML is
        /// captured after the reverts and reloaded after teardown, so the re-apply uses the
        /// pre-teardown values. On success no event is raised, since the domain exists again.
        /// </summary>
        public bool ApplyAllWithFullTeardown(DomainTemplate domain)
        {
            // revert all settings so we don't accidentally overwrite with defaults
            foreach (var s in domain.GetAllSettings())
            {
                if (!s.HasRevertedAtLeastOnce)
                {
                    s.Revert();
                }
            }

            // save original xml
            XmlElement originalXml = domain.GetXml();

            // A failed teardown has already rolled itself back, so this returns false with no
            // domain event.
            if (!this.TearDownDomainNoEvents(domain))
            {
                return false;
            }

            // restore original xml
            domain.FromXml(originalXml);

            // Create all settings and parent-child relationships from xml
            if (this.ApplyNewDomainNoEvents(domain))
            {
                // Reaching the lines below means the teardown succeeded but the re-apply failed,
                // so the domain is reported deleted. Its destinations already raised DestDeleted
                // during teardown.
                return true;
            }

            // If we actually udpated something, we must rectify our domain records
            this.OnDomainDeleted(new DomainEventArgs(domain));
            
            return false;
        }

        public bool ApplyAllWithFullTeardown(DestTemplate dest)
        {
            // The parent is captured before teardown and XML reload, and is used for both the
            // re-apply and the failure event.
            DomainTemplate parent = dest.Domain;

            // revert all settings so we don't accidentally overwrite with defaults
            foreach (var s in dest.GetAllSettings())
            {
                if (!s.HasRevertedAtLeastOnce)
                {
                    s.Revert();
                }
            }

            // save original xml
            XmlElement originalXml = dest.GetXml();

            if (!this.TearDownDestNoEvents(dest))
            {
                return false;
            }

            // restore original xml
            dest.FromXml(originalXml);

            // Create all settings and parent-child relationships from xml
            if (this.ApplyNewDestNoEvents(dest, parent))
            {
                return true;
            }

            // If we actually updated something, we must rectify our dest records
            this.OnDestDeleted(new DestEventArgs(dest, parent));
            
            return false;
        }

        /// <summary>
        /// Goes through the public TearDownDest, so each destination raises DestDeleted. It stops
        /// at the first failure without restoring the destinations already removed.
        /// </summary>
        public bool TearDownAllDests(DomainTemplate domain)
        {
            var dests = domain.GetAllDests();
            foreach(var dest in dests)
            {
                if (!this.TearDownDest(dest))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each On helper does nothing when there are no subscribers, and it is protected so
        /// subclasses can raise the event.
        /// </summary>
        protected void OnDomainCreated(DomainEventArgs e)
        {
            if (this.DomainCreated != null)
            {
                this.DomainCreated(this, e);
            }
        }

        protected void OnDomainDeleted(DomainEventArgs e)
        {
            if (this.DomainDeleted != null)
            {
                this.DomainDeleted(this, e);
            }
        }

        protected void OnDestCreated(DestEventArgs e)
        {
            if (this.DestCreated != null)
            {
                this.DestCreated(this, e);
            }
        }

        protected void OnDestDeleted(DestEventArgs e)
        {
            if (this.DestDeleted != null)
            {
                this.DestDeleted(this, e);
            }
        }

        /// <summary>
        /// Loads params from the fetched reply and reads selectors from the device before raising
        /// DomainCreated. Listeners therefore see the domain before any of its destinations. Every
        /// destination reply is then scanned, and those whose DomainId matches are added.
        /// </summary>
        private bool AddDomain(InfoMap map, UInt16 domainID)
        {
            var domain = new DomainTemplate(this.olt);

            if (!domain.Params.Revert(map.DomainInfo[domainID]) ||
                !domain.Selectors.RevertUnconditional())
            {
                return false;
            }

            this.OnDomainCreated(new DomainEventArgs(domain));

            foreach (var destID in map.DestInfo.Keys)
            {
                GetDestinationResponse destParams = map.DestInfo[destID];
                if ((destParams.DomainId == domainID) && !this.AddDest(domain, map, destID))
                {
                    return false;
                }
            }
            return true;
        }

        private bool AddDest(DomainTemplate domain, InfoMap map, UInt16 destID)
        {
            var dest = new DestTemplate(domain);

            // The Revert result is ignored, so AddDest always reports success.
            dest.Params.Revert(map.DestInfo[destID]);
            this.OnDestCreated(new DestEventArgs(dest, domain));

            return true;
        }

        /// <summary>
        /// Returns null if any domain or destination request fails, and any partial results are
        /// discarded.
        /// </summary>
        private InfoMap GetAllInfo()
        {
            var retVal = new InfoMap();

            if (!this.GetDomainInfo(retVal) ||
                !this.GetDestInfo(retVal))
            {
                return null;
            }

            return retVal;
        }

        /// <summary>
        /// Requests the list of domains, then the details of each one. A single failed detail
        /// request fails the whole fetch, even if earlier replies were stored.
        /// </summary>
        private bool GetDomainInfo(InfoMap map)
        {
            var getDomains = new GetAllDomainsRequest();
            var result = getDomains.TrySend(this.Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            foreach (var domain in result.Response.Domains)
            {
                var getDomain = new GetDomainVersion2Request(domain.Id);
                var getDomainResult = getDomain.TrySend(this.Comm.Comm);
                if (getDomainResult.IsSuccess)
                {
                    map.DomainInfo[domain.Id] = getDomainResult.Response;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private bool GetDestInfo(InfoMap map)
        {
            var getDests = new GetAllDestinationsRequest();
            var result = getDests.TrySend(this.Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            foreach (var dest in result.Response.Dests)
            {
                var getDest = new GetDestinationRequest(dest.Id);
                var getDestResult = getDest.TrySend(this.Comm.Comm);
                if (getDestResult.IsSuccess)
                {
                    map.DestInfo[dest.Id] = getDestResult.Response;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
