using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A MessageDescriptor object that describes the Restore ONU Defaults message.
    /// </summary>
    internal class RestoreOnuDefaultsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The one ID 136 serves both request and response, matching the MessageID both classes
        /// report.
        /// </summary>
        public RestoreOnuDefaultsDescriptor()
            : base(typeof(RestoreOnuDefaultsRequest),
                   typeof(RestoreOnuDefaultsResponse),
                   (UInt16)136,
                   "RestoreOnuDefaults",
                   "Restore ONU Defaults",
                   "Restore ONU defaults from NVS",
                   Categories.OnuManagement)
        {
        }
        
        /// <summary>
        /// Retrieves the message converters for the Request type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are offered, so this message does not convert to or from any other
                // message.
                return new IMessageConverter[]
                {   };
            }
        }

        /// <summary>
        /// Retrieves the message converters for the Response type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {   };
            }
        }
        
		/// <summary>
        /// Retrieves the message fields for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {	new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor(),
            };
        }

        /// <summary>
        /// Retrieves the fields that form this message's ID, used to auto-detect messages.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The ONU address is the sole ID field; SendResult checks the same field for a
            // mismatch.
            return new IFieldDescriptor[]
            {	new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Retrieves the fields in the request object for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {	new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor(),
            };
        }

        /// <summary>
        /// Retrieves the fields in the response object for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries the same single field as the request.
            return new IFieldDescriptor[]
            {	new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor(),
            };
        }
    }
}
