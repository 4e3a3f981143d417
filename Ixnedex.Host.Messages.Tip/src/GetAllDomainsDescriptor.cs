/*
 * Describes message 0x17D to the framework. It names GetAllDomainsRequest and
 * GetAllDomainsResponse as the message's types and files the message under the Domain category.
 * Its only field is the reply's Domains list of DomainUsage entries, and neither side has
 * converters. The field descriptor reaches the list through the response object's Domains
 * property, so it applies only to replies and never to requests.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetAllDomainsDescriptor : MessageDescriptor
    {
        #region Properties
        public override Type RequestType { get { return typeof(GetAllDomainsRequest); } }
        public override Type ResponseType { get { return typeof(GetAllDomainsResponse); } }

        public override ushort MessageID { get { return 0x17D; } }
        public override string ShortName { get { return "GetAllDomains"; } }
        public override string LongName { get { return "Get All Domains"; } }
        public override string Description { get { return "Retrieve all domains from the OLT"; } }

        public override ICategory Category { get { return Categories.Domain; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Both converter lists are empty arrays, so enumerating them yields nothing.
                IMessageConverter[]
                    set =
                    {
                    };

                return set;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[]
                    set =
                    {
                    };

                return set;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// The single field lives on the reply, so GetAllFields and GetResponseFields return the
        /// same descriptor, and no request or ID fields are declared here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new DomainsResponseFieldDescriptor()
            };
            return descriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new DomainsResponseFieldDescriptor()
            };
            return descriptors;
        }
        #endregion

        /// <summary>
        /// Untyped accessor for GetAllDomainsResponse.Domains, used when the framework handles
        /// fields without knowing the message type.
        /// </summary>
        private class DomainsResponseFieldDescriptor : FieldDescriptor<BoundedList<DomainUsage>>
        {
            #region Properties

            public override String ShortName { get { return "Domains"; } }
            public override String LongName { get { return "Domains"; } }
            public override String Description { get { return "Domain IDs with their usage counts"; } }

            #endregion
            #region Methods

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainUsage>(null, null, null, null);
            }

            public override BoundedList<DomainUsage> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Any parent that is not a GetAllDomainsResponse or derived from it throws
                // ArgumentException, and a request passed here throws too.
                if (typeof(GetAllDomainsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetAllDomainsResponse)parent).Domains;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, BoundedList<DomainUsage> value)
            {
                // Assignment goes through the response's Domains property, so any checks its
                // setter makes apply here as well.
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof(GetAllDomainsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAllDomainsResponse)parent).Domains = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
    }
}
