/*
 * Registers message 414, pairing SetWdmModeRequest with SetWdmModeResponse, and supplies
 * converters that turn each into its Get counterpart (message 413) by calling the message's own
 * To... method. The field list describes the single WdmModeEnabled flag and reuses the Get
 * response's field descriptor, because the request derives from that response's base type.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    internal class SetWdmModeDescriptor : MessageDescriptor
    {
        public SetWdmModeDescriptor()
            : base(typeof(SetWdmModeRequest), typeof(SetWdmModeResponse), 414, "SetWdmMode", "Set WDM Mode", "Changes the OLT WDM Mode setting", Categories.OltManagement)
        {
        }

        /// <summary>
        /// Each read builds a fresh one-element array; the converter turns a set request into a Get
        /// WDM Mode response holding the same flag.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            { 
                IMessageConverter[] retval = new IMessageConverter[1];
                retval[0] = new MessageConverter<SetWdmModeRequest, GetWdmModeResponse>("Get WDM Mode Response", 413, ToGetResponse);
                return retval;
            }
        }
        /// <summary>
        /// The reply converts to a new Get WDM Mode request, and no value is copied into it.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            { 
                IMessageConverter[] retval = new IMessageConverter[1];
                retval[0] = new MessageConverter<SetWdmModeResponse, GetWdmModeRequest>("Get WDM Mode Request", 413, ToGetRequest);
                return retval;
            }
        }

        private static GetWdmModeResponse ToGetResponse(SetWdmModeRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetWdmModeRequest ToGetRequest(SetWdmModeResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] retval = new IFieldDescriptor[1];
            retval[0] = new GetWdmMode_Response_WdmModeEnabledFieldDescriptor();
                return retval;
        }

        /// <summary>
        /// Returns the same single field as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] retval = new IFieldDescriptor[1];
            retval[0] = new GetWdmMode_Response_WdmModeEnabledFieldDescriptor();
                return retval;
        }
    }
}
