/*
 * Keeps the selector values of one domain in a DomainSelectorsUtil, wrapped by an
 * ExtensibleObjectAdapter and exposed through Selectors. Reading points the util at the current
 * domain and connection, then fetches the values. Applying first makes sure a read has happened.
 * It then passes the last-read list, the current list and the add and delete senders to
 * TemplateHelpers.ApplyChangedList. TearDown applies an empty list, and RevertUnconditional lifts
 * the inherited revert block for a single call.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;
using OltCommunicationLib;

namespace PcHostGui.Templates.Domain_Templates
{
    [DomainSettings("Selectors", OltProductIDs.All)]
    public class DomainSelectorsTemplate : DomainSettingsTemplate, ICanTearDown
    {
        // Provides an interface for AP to not block revert, which is in turn
        // necessary to properly dynamically update.
        private bool allowUnconditionalRevert;

        public ExtensibleObjectAdapter<DomainSelectorsUtil> Data { get; set; }

        public IList<DomainSelectorValue> Selectors { get { return Data.Value.SelectorValues; } }
        
        public DomainSelectorsTemplate()
            : base()
        {
            Data = new ExtensibleObjectAdapter<DomainSelectorsUtil>();
        }

        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            yield return Domain.Params;
        }

        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            yield break;
        }

        public bool TearDown()
        {
            // The current values are copied before clearing, so if the empty apply fails the
            // template gets its list back.
            List<DomainSelectorValue> originalSelectors = Selectors.ToList();
            Selectors.Clear();
            if (!Apply())
            {
                Selectors.AddRange(originalSelectors);
                return false;
            }

            return true;
        }

        public bool RevertUnconditional()
        {
            // The flag is reset in finally, so an exception from Revert cannot leave the block
            // lifted for later reverts.
            allowUnconditionalRevert = true;
            try
            {
                return Revert();
            }
            finally
            {
                allowUnconditionalRevert = false;
            }
        }

        protected override bool ShouldBlockRevert()
        {
            // With the flag set, this returns false without asking the base class; otherwise the
            // base class decides.
            return !allowUnconditionalRevert && base.ShouldBlockRevert();
        }

        protected override bool RevertSingleInner()
        {
            // The domain ID and connection are set on every read, so the util targets the
            // template's current domain and link.
            Data.Value.DomainID = Domain.DomainID;
            Data.Value.ReInitializeOltConnection(Comm.Comm);
            return Data.Value.TryGet().IsSuccess;
        }

        protected override bool ApplySingleInner()
        {
            // If no revert has run yet, RevertSingleLastCopy is called first. If it fails, nothing
            // is sent.
            if (!HasRevertedAtLeastOnce)
                if (!RevertSingleLastCopy())
                    return false;

            DomainSelectorsTemplate rev = (DomainSelectorsTemplate)OnLastRevert;

            return TemplateHelpers.ApplyChangedList(
                rev.Selectors, Selectors,
                AddSelectors, DeleteSelectors);
        }

        private bool AddSelectors(List<DomainSelectorValue> selectors)
        {
            return new SetDomainSelectorsRequest(Domain.DomainID, selectors)
                .TrySend(Comm.Comm).IsSuccess;
        }

        private bool DeleteSelectors(List<DomainSelectorValue> selectors)
        {
            return new DeleteDomainSelectorsRequest(Domain.DomainID, selectors)
                .TrySend(Comm.Comm).IsSuccess;
        }
    }
}
