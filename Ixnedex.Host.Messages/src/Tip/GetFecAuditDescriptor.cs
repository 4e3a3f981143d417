/*
 * Registers the FEC-audit message with the framework and splits its fields by role. Target is the
 * identifying field and appears in the ID, request and response lists. The upstream and downstream
 * FEC flags appear only in the response and full field lists. No converters are defined, and each
 * list method builds new descriptor instances on every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetFecAuditDescriptor : MessageDescriptor
    {
        public GetFecAuditDescriptor()
            : base(typeof(GetFecAuditRequest), typeof(GetFecAuditResponse), 477, "GetFecAudit", "Get FEC Audit", "Get the FEC state of a device", Categories.NetworkParams)
        {
            
        }

        /// <summary>
        /// Empty arrays rather than null, so callers can enumerate the converters without a null
        /// check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[]
        {
            
        };

        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[]
        {
            
        };

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetFecAudit_IDField_TargetFieldDescriptor (),new GetFecAudit_Response_UpstreamFecEnabledFieldDescriptor (),new GetFecAudit_Response_DownstreamFecEnabledFieldDescriptor ()
                       };
        }

        /// <summary>
        /// Target alone identifies the message, so it is the single ID field and also the only
        /// field a request carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetFecAudit_IDField_TargetFieldDescriptor ()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetFecAudit_IDField_TargetFieldDescriptor ()
                       };
        }


        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetFecAudit_IDField_TargetFieldDescriptor (),new GetFecAudit_Response_UpstreamFecEnabledFieldDescriptor (),new GetFecAudit_Response_DownstreamFecEnabledFieldDescriptor ()
                       };
        }
    }
}
