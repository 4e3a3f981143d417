/*
 * Registers the metadata for message 319. It links the request and response types to a name, a
 * display name, a description and the Classification category. Both converter lists are empty
 * static arrays that every instance shares. Each field-list method returns a new array holding one
 * new Link field descriptor. That makes Link the only field, and the same field serves as the ID
 * field, a request field and a response field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ClearAllOltDynamicMacTableForLinkDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base arguments are, in order: request type, response type, message ID (matching the
        /// ID the request and response report), name, display name, description and category.
        /// </summary>
        public ClearAllOltDynamicMacTableForLinkDescriptor()
            : base(typeof(ClearAllOltDynamicMacTableForLinkRequest), typeof(ClearAllOltDynamicMacTableForLinkResponse), 319,
                   "ClearAllOltDynamicMacTableForLink", "Clear All OLT Dynamic MAC Table for Link", "Clear all dynamic entries for link",
                   Categories.Classification)
        {
        }

        #region Request Converters

        /// <summary>
        /// The array is empty, so no request conversions are offered. Being static and read-only,
        /// it is built once and shared by all descriptors.
        /// </summary>
        private static readonly IEnumerable<IMessageConverter> requestConverters = new IMessageConverter[]
                                                                       {

                                                                       };
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return requestConverters; }
        }

        #endregion

        #region Response Converters

        /// <summary>
        /// The response converters are likewise an empty array that all instances share.
        /// </summary>
        private static readonly IEnumerable<IMessageConverter> responseConverters = new IMessageConverter[]
                                                                       {

                                                                       };
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return responseConverters; }
        }

        #endregion

        #region All Fields

        /// <summary>
        /// Each call creates new descriptor instances, so callers never share a descriptor object
        /// between field lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new ClearAllOltDynamicMacTableForLink_IDField_LinkFieldDescriptor()
                       };
        }

        #endregion

        #region ID Fields

        /// <summary>
        /// Link is the ID field, which matches the request's SendResult check that the response
        /// echoes the same Link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                           new ClearAllOltDynamicMacTableForLink_IDField_LinkFieldDescriptor()
                       };
        }

        #endregion

        #region Request Fields

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new ClearAllOltDynamicMacTableForLink_IDField_LinkFieldDescriptor()
                       };
        }

        #endregion

        #region Response Fields

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new ClearAllOltDynamicMacTableForLink_IDField_LinkFieldDescriptor()
                       };
        }

        #endregion
    }
}
