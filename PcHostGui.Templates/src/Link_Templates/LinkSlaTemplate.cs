/*
 * Describes a service-level agreement setting on an OLT link. The setting targets either the link
 * itself, identified by its MAC, or the first unicast queue associated with the link in the
 * upstream or downstream direction. Three concrete subclasses fix which kind is used. Each
 * operation branches on that kind: link SLAs go straight to the link, while queue SLAs first
 * resolve the target queue and fail when none exists.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Templates.Link_Templates
{
    public abstract class LinkSlaTemplate : LinkSettingsTemplate
    {
        public enum SlaType
        {
            UpstreamLink,
            UpstreamQueue,
            DownstreamQueue
        }

        /// <summary>
        /// Set once in the constructor; it decides for every later call whether Link.Mac or a
        /// resolved queue is the target.
        /// </summary>
        private SlaType type;
        public SlaType Type { get { return type; } }

        public SlaParams Params { get; set; }

        public LinkSlaTemplate(SlaType type)
        {
            this.type = type;
            Params = new SlaParams();
        }

        public bool Delete()
        {
            // Link SLAs are deleted by MAC; the two queue kinds delete using the queue resolved
            // from their direction.
            if (type == SlaType.UpstreamLink)
                return SlaParams.DeleteLink(Comm, Link.Mac);
            else
                return SlaParams.DeleteQueue(Comm, GetTargetQueue());
        }

        /// <summary>
        /// Maps the SLA kind to a queue direction and returns the first unicast queue the link
        /// reports for it, or null when the list is null or empty. Calling it for a link SLA
        /// throws, so callers branch on type first.
        /// </summary>
        private OltQueueLabel GetTargetQueue()
        {
            // Decide which queue we're targetting
            LinkFunctionsTemplate.QueueDirection queueDirection = LinkFunctionsTemplate.QueueDirection.Upstream;
            switch (type)
            {
                case SlaType.UpstreamQueue:
                    queueDirection = LinkFunctionsTemplate.QueueDirection.Upstream;
                    break;
                case SlaType.DownstreamQueue:
                    queueDirection = LinkFunctionsTemplate.QueueDirection.Downstream;
                    break;
                case SlaType.UpstreamLink:
                    throw new InvalidOperationException("Do not call GetTargetQueue for link SLAs!");
                default:
                    // Reached only if a value outside the three enum members is cast into SlaType.
                    throw new NotSupportedException();
            }

            var queues = Link.Functions.GetAssocatedUnicastQueues(queueDirection);

            if (queues == null || queues.Count == 0)
                return null;

            return queues[0];
        }

        protected override bool ApplySingleInner()
        {
            if (type == SlaType.UpstreamLink)
            {
                return Params.ApplyToLink(Comm, Link.Mac);
            }
            else
            {
                OltQueueLabel targetQueue = GetTargetQueue();
                // With no associated queue there is nothing to configure, so the apply reports
                // failure instead of throwing.
                if (targetQueue == null)
                    return false;

                return Params.ApplyToQueue(Comm, targetQueue);
            }
        }

        protected override bool RevertSingleInner()
        {
            if (type == SlaType.UpstreamLink)
            {
                // Link SLAs are read back through the link object, whereas queue SLAs query
                // through Comm with the resolved queue.
                return Params.RevertFromLink(Link);
            }
            else
            {
                OltQueueLabel targetQueue = GetTargetQueue();
                if (targetQueue == null)
                    return false;

                return Params.RevertFromQueue(Comm, targetQueue);
            }
        }
    }

    /// <summary>
    /// Registers each concrete variant under its displayed name for every OLT product.
    /// </summary>
    [OltLinkSettings("Upstream Link SLA", OltProductIDs.All)]
    public class LinkUpstreamLinkSlaTemplate : LinkSlaTemplate
    {
        public LinkUpstreamLinkSlaTemplate() : base(SlaType.UpstreamLink) { }
    }

    [OltLinkSettings("Upstream Queue SLA", OltProductIDs.All)]
    public class LinkUpstreamQueueSlaTemplate : LinkSlaTemplate
    {
        public LinkUpstreamQueueSlaTemplate() : base(SlaType.UpstreamQueue) { }
    }

    [OltLinkSettings("Downstream Queue SLA", OltProductIDs.All)]
    public class LinkDownstreamQueueSlaTemplate : LinkSlaTemplate
    {
        public LinkDownstreamQueueSlaTemplate() : base(SlaType.DownstreamQueue) { }
    }
}
