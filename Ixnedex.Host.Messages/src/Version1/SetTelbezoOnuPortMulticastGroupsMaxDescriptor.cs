using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes the <see cref="SetTelbezoOnuPortMulticastGroupsMaxRequest"/> messages and their field contents.
    /// </summary>
    class SetTelbezoOnuPortMulticastGroupsMaxDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SetTelbezoOnuPortMulticastGroupsMaxDescriptor()
            : base(
                typeof(SetTelbezoOnuPortMulticastGroupsMaxRequest), typeof(SetTelbezoOnuPortMulticastGroupsMaxResponse),
                0x011b, "SetTelbezoOnuPortMulticastGroupsMax", "Set Telbezo ONU Port Multicast Groups Max", "Manage the maximum number of groups that can join a port", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Gets the collection of converters for converting Set TELBEZO ONU Port Multicast Groups Max 
        /// Request into Get requests and responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // A new array is returned on each read, so callers cannot change the shared set of
            // converters.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoOnuPortMulticastGroupsMaxRequest, GetTelbezoOnuPortMulticastGroupsMaxResponse>("Get Telbezo ONU Port Multicast Groups Max Response", 0x011a, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// Gets the collection of converters for converting Set TELBEZO ONU Port Multicast Groups Max 
        /// Response into Get requests and responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoOnuPortMulticastGroupsMaxResponse, GetTelbezoOnuPortMulticastGroupsMaxRequest>("Get Telbezo ONU Port Multicast Groups Max Request", 0x011a, ToGetRequest)
                };
            }
        }

        #region Converter functions
        /// <summary>
        /// These wrappers exist to match the converter delegate signature; the mapping itself lives
        /// on the message types.
        /// </summary>
        private static GetTelbezoOnuPortMulticastGroupsMaxResponse ToGetResponse(SetTelbezoOnuPortMulticastGroupsMaxRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoOnuPortMulticastGroupsMaxRequest ToGetRequest(SetTelbezoOnuPortMulticastGroupsMaxResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        #region Field Descriptors
        #region GetAllFields member
        /// <summary>
        /// Gets a collection of all the fields and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // This lists the fields of both directions: the port used as the ID, and the group
            // count, which is carried only by the request.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                #region GetAllFields components
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortMulticastGroupsMax_Response_MaxGroupsFieldDescriptor(),
                #endregion
            };

            return fields;
        }
        #endregion

        #region GetIDFields member
        /// <summary>
        /// Gets a collection of the ID fields
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port is the only ID field, and it is the same field that SendResult checks for a
            // mismatch.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                #region GetIDFields components
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
                #endregion
            };

            return fields;
        }
        #endregion

        #region GetRequestFields member
        /// <summary>
        /// Gets a collection of all the fields in the request and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                #region GetRequestFields components
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortMulticastGroupsMax_Response_MaxGroupsFieldDescriptor(),
                #endregion
            };

            return fields;
        }
        #endregion

        #region GetResponseFields member
        /// <summary>
        /// Gets a collection of all the fields in the response and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response lists only the port, matching SetTelbezoOnuPortMulticastGroupsMaxResponse,
            // which packs nothing else.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                #region GetResponseFields components
                new GetTelbezoOnuPortMulticastGroupsMax_IDField_TargetPortFieldDescriptor(),
                #endregion
            };

            return fields;
        }
        #endregion
        #endregion
    }
}
