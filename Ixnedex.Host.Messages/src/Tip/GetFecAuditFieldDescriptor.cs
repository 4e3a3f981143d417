/*
 * Exposes the FEC-audit fields as descriptors: one for the Target label, shared by request and
 * response, and one for each of the two response-only FEC flags. Generic code uses them to get and
 * set values by field without referencing the message classes directly.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Takes two parent types, so the same descriptor reads and writes Target on either a request
    /// or a response; each pair of overloads below serves one of those types.
    /// </summary>
    internal class GetFecAudit_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetFecAuditRequest, GetFecAuditResponse>
    {
        public GetFecAudit_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT, ONU or ONU link")
        {
            
        }

        public override TaggedLabelBase GetValue(GetFecAuditRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetFecAuditRequest parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }

        public override TaggedLabelBase GetValue(GetFecAuditResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetFecAuditResponse parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Both flag descriptors are bound only to the response type, because the request's field list
    /// holds Target alone.
    /// </summary>
    internal class GetFecAudit_Response_UpstreamFecEnabledFieldDescriptor : FieldDescriptor<bool, GetFecAuditResponse>
    {
        public GetFecAudit_Response_UpstreamFecEnabledFieldDescriptor()
            : base("UpstreamFecEnabled", "Upstream FEC Enabled", "Whether or not FEC is enabled upstream")
        {
            
        }

        public override bool GetValue(GetFecAuditResponse parent)
        {
            return parent.UpstreamFecEnabled;
        }

        public override void SetValue(GetFecAuditResponse parent, bool value)
        {
            parent.UpstreamFecEnabled = value;
        }
    }

    /// <summary>
    /// Same pattern as the upstream flag, applied to the downstream property.
    /// </summary>
    internal class GetFecAudit_Response_DownstreamFecEnabledFieldDescriptor : FieldDescriptor<bool, GetFecAuditResponse>
    {
        public GetFecAudit_Response_DownstreamFecEnabledFieldDescriptor()
            : base("DownstreamFecEnabled", "Downstream FEC Enabled", "Whether or not FEC is enabled downstream")
        {
            
        }

        public override bool GetValue(GetFecAuditResponse parent)
        {
            return parent.DownstreamFecEnabled;
        }

        public override void SetValue(GetFecAuditResponse parent, bool value)
        {
            parent.DownstreamFecEnabled = value;
        }
    }
}
