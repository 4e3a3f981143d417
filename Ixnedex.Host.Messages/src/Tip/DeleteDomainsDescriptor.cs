/*
 * Registers the delete-domains message with the framework under the Domain category. Its one
 * editable field is the request's list of domain IDs. Only GetAllFields and GetRequestFields are
 * overridden, and each returns that Domains field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

    internal class DeleteDomainsDescriptor : MessageDescriptor
    {

        public DeleteDomainsDescriptor()
            : base(typeof(DeleteDomainsRequest), typeof(DeleteDomainsResponse), (ushort)TipMessageIds.DeleteDomains, "DeleteDomains", "Delete Domains", "Delete domains from the OLT", Categories.Domain)
        {
        }

        /// <summary>
        /// Both converter lists are empty, so this message offers no conversion into any other
        /// message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteDomains_Request_DomainsFieldDescriptor()
                };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteDomains_Request_DomainsFieldDescriptor()
                };
        }
    }

    /// <summary>
    /// Reads and writes the list through the request's Domains property, so SetValue follows that
    /// setter's rules. Null throws, and a list whose entry bounds differ from the current one is
    /// rejected.
    /// </summary>
    internal class DeleteDomains_Request_DomainsFieldDescriptor : FieldDescriptor<BoundedList<ushort>, DeleteDomainsRequest>
    {

        public DeleteDomains_Request_DomainsFieldDescriptor() : base("Domains", "Domains", "Domain IDs")
        {
        }

        /// <summary>
        /// Tells the framework that the list items are ushort values.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<ushort>();
        }

        public override BoundedList<ushort> GetValue(DeleteDomainsRequest parent)
        {
            return parent.Domains;
        }

        public override void SetValue(DeleteDomainsRequest parent, BoundedList<ushort> value)
        {
            parent.Domains = value;
        }
    }
}
