/*
 * Describes message 263, "GetListOfMulticastLinks", in the OltManagement category. It declares no
 * converters, and its only field is the response's Links list of LogLink entries. The second class
 * is that field's descriptor. It reads and writes Links through the response's property, so the
 * property's null and bounds checks still apply.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetListOfMulticastLinksDescriptor : MessageDescriptor
    {
        /// <summary>
        /// This registers ID 263, the same value GetListOfMulticastLinksResponse reports as its
        /// MessageID.
        /// </summary>
        public GetListOfMulticastLinksDescriptor()
            : base(typeof(GetListOfMulticastLinksRequest), typeof(GetListOfMulticastLinksResponse), 263, "GetListOfMulticastLinks", "Get List of Multicast Links", "Gets the list of current multicast links", Categories.OltManagement)
        {
        }

        /// <summary>
        /// Each call returns a new empty array, so there are no request converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// The list holds only the response's Links field. A new descriptor is created on each
        /// call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[1]
            {
        new GetListOfMulticastLinks_Response_LinksFieldDescriptor()
            };
        }

        /// <summary>
        /// This is the same single field that GetAllFields returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[1]
            {
        new GetListOfMulticastLinks_Response_LinksFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the field "Links" of type BoundedList&lt;LogLink&gt; on
    /// GetListOfMulticastLinksResponse.
    /// </summary>
    internal class GetListOfMulticastLinks_Response_LinksFieldDescriptor : FieldDescriptor<BoundedList<LogLink>, GetListOfMulticastLinksResponse>
    {
        public GetListOfMulticastLinks_Response_LinksFieldDescriptor()
            : base("Links", "Links", "Multicast links")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both int? arguments are left without a value, and the descriptor and object
            // arguments are null.
            return (IListFieldInfo)new ListFieldInfo<LogLink>(new int?(), new int?(), (IFieldDescriptor)null, (object)null);
        }

        public override BoundedList<LogLink> GetValue(GetListOfMulticastLinksResponse parent)
        {
            return parent.Links;
        }

        public override void SetValue(GetListOfMulticastLinksResponse parent, BoundedList<LogLink> value)
        {
            // Writing through the Links setter means null throws ArgumentNullException, and a list
            // with different bounds throws ArgumentException.
            parent.Links = value;
        }
    }
}
