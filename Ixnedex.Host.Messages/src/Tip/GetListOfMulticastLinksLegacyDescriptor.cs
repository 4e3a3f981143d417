using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for the GetListOfMulticastLinksLegacy message.
    /// </summary>
    class GetListOfMulticastLinksLegacyDescriptor : MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public GetListOfMulticastLinksLegacyDescriptor()
            : base(typeof(GetListOfMulticastLinksLegacyRequest), typeof(GetListOfMulticastLinksLegacyResponse), 
            263, "GetListOfMulticastLinksLegacy", "Get List of Multicast Links (Legacy)", "Gets the list of current multicast links", Categories.OltManagement) { }
        #endregion

        #region Converters (2)

        /// <summary>
        /// Gets collection of IMessageConverter to convert from request to a next step message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No conversions are offered, since there is no matching Set message for this
                // list.
                return new IMessageConverter[] { 
                    };
            }
        }

        /// <summary>
        /// Gets collection of IMessageConverter to convert from response to a next step message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    };
            }
        }
        #endregion

		#region FieldDescriptors (5)

        /// <summary>
        /// Gets collection of all IFieldDescriptor associated with the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Links is the only field; the request has none, so no ID or request field lists are
            // given.
            return new IFieldDescriptor[] { 
                new GetListOfMulticastLinksLegacy_Response_LinksFieldDescriptor() };
        }

        /// <summary>
        /// Gets collection of all IFieldDescriptor associated with the message that are in the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new GetListOfMulticastLinksLegacy_Response_LinksFieldDescriptor() };
        }
        #endregion
    }    
}
