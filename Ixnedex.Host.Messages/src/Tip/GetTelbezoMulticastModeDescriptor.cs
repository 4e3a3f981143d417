/*
 * Registers the multicast-mode get message (ID 0x0140) with the framework. Its request converter
 * turns a get request into a set response carrying only TargetOnu, and its response converter
 * turns a get response into a set request with both TargetOnu and Mode. TargetOnu serves as the ID
 * and sole request field, and Mode appears only on the response side. New arrays and descriptors
 * are created on each call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Registers get-multicast-mode under the Telbezo category. Its converters target the set message
    /// with ID 0x141.
    /// </summary>
    internal class GetTelbezoMulticastModeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// ID 0x0140 matches the MessageID both the request and response types report.
        /// </summary>
        public GetTelbezoMulticastModeDescriptor() :
            base (typeof(GetTelbezoMulticastModeRequest),
                typeof(GetTelbezoMulticastModeResponse),
                0x0140,
                 "GetTelbezoMulticastMode",
                 "TELBEZO Get Multicast Mode",
                "Manage TELBEZO ONU multicast switching parameters", 
                 Categories.Telbezo)
        { }

        /// <summary>
        /// Labelled with the set message's display name and ID 0x141; delegates to ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetTelbezoMulticastModeRequest,  SetTelbezoMulticastModeResponse>("TELBEZO Set Multicast Mode Response", 0x141, ToSetResponse) };
            }
        }

        /// <summary>
        /// Lets a fetched mode be written back unchanged or after editing, since TargetOnu and Mode
        /// are both copied.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetTelbezoMulticastModeResponse, SetTelbezoMulticastModeRequest>("TELBEZO Set Multicast Mode Request", 0x141, ToSetRequest) };
            }
        }

        /// <summary>
        /// Static adapters giving the converters method groups; the copying is done by the message
        /// types.
        /// </summary>
        private static SetTelbezoMulticastModeResponse ToSetResponse(GetTelbezoMulticastModeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetTelbezoMulticastModeRequest ToSetRequest(GetTelbezoMulticastModeResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Only two fields exist: the ONU address and the mode.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoMulticastMode_Response_ModeFieldDescriptor()
                            };
        }

        /// <summary>
        /// The same TargetOnu descriptor serves as ID field, request field and response field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor()
                     };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor()
                     };
        }

        /// <summary>
        /// Response order is ID first, then Mode, matching the wire layout of the response base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoMulticastMode_Response_ModeFieldDescriptor()
                            };
        }
    }
}
