/*
 * Describes the GetAllDomains message to the message framework. The descriptor ties the request
 * and response types to message ID 0x017D, the same ID both classes report. It exposes the
 * response's one list field through a field descriptor that reads and writes
 * GetAllDomainsResponse.Domains.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetAllDomainsDescriptor : MessageDescriptor
    {
        public GetAllDomainsDescriptor()
            : base(
                typeof(GetAllDomainsRequest),
                typeof(GetAllDomainsResponse),
                0x017D,
                "GetAllDomains",
                "Get All Domains",
                "Retrieve all domains from the OLT",
                Categories.Domain)
        { }

        /// <summary>
        /// No converters are supplied for either direction; each getter returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// Only the response has a field, since the request packs no bytes, so the full field set
        /// and the response field set are the same single descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetAllDomains_Response_DomainsFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetAllDomains_Response_DomainsFieldDescriptor(), };
        }

    }

    internal class GetAllDomains_Response_DomainsFieldDescriptor : FieldDescriptor<BoundedList<DomainUsage>, GetAllDomainsResponse>
    {
        public GetAllDomains_Response_DomainsFieldDescriptor()
            : base("Domains", 
                "Domains", 
                "Domain IDs with their usage counts")
        { }

        public override IListFieldInfo GetListInfo()
        {
            // No bound or count field is given, which matches the wire form: the response packs
            // its entries with no count, and Unpack reads entries until the stream ends.
            return new ListFieldInfo<DomainUsage>(null, null, null, null);
        }

        public override BoundedList<DomainUsage> GetValue(GetAllDomainsResponse parent)
        {
            return parent.Domains;
        }

        public override void SetValue(GetAllDomainsResponse parent, BoundedList<DomainUsage> value)
        {
            parent.Domains = value;
        }

    }
}
