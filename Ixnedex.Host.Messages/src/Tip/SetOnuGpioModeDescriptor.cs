/*
 * Registers the metadata for the GPIO mode set message, number 92: its request and response types,
 * display texts and category, one converter each way to the matching get message, and the field
 * descriptors for each side. The converters wrap two private static methods that hand off to the
 * message classes' own ToGetResponse and ToGetRequest, so what gets copied is decided there. Onu
 * is the only identifier field, and every call builds fresh arrays and descriptor objects.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes all of the meta-data associated
    /// with the <see cref="SetOnuGpioModeRequest"/>,
    /// <see cref="SetOnuGpioModeResponse"/>,
    /// and corresponding framework message types for the message.
    /// </summary>
    class SetOnuGpioModeDescriptor : MessageDescriptor
    {
        #region Constructors
        /// <summary>
        /// Both SetOnuGpioModeRequest and SetOnuGpioModeResponse report 92 as their MessageID,
        /// matching the number passed here.
        /// </summary>
        public SetOnuGpioModeDescriptor()
            : base(typeof(SetOnuGpioModeRequest),
                   typeof(SetOnuGpioModeResponse),
                   92,
                    "SetOnuGpioMode",
                    "Set ONU GPIO Mode",
                    "ONU GPIO mode",
                    Categories.OnuLowLevel)
        {
        }
        #endregion


        #region MessageDescriptor Members

        /// <summary>
        /// Offers one conversion, from a set request to a get response carrying a cloned Onu and
        /// the same Alerts value; the converter is labelled with the get message's name and 91.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                        new MessageConverter<
                                    SetOnuGpioModeRequest,
                                    GetOnuGpioModeResponse
                                >(
                                    "Get ONU GPIO Mode Response", 91,
                                    new MessagePartConverter
                                        <
                                            SetOnuGpioModeRequest,
                                            GetOnuGpioModeResponse
                                        >(ToGetResponse)
                                )
                };
            }
        }

        /// <summary>
        /// Offers one conversion, from a set response to a get request; since the set response
        /// carries only Onu, the get request receives a cloned Onu and nothing else.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                        new MessageConverter<
                                    SetOnuGpioModeResponse,
                                    GetOnuGpioModeRequest
                                >(
                                    "Get ONU GPIO Mode Request", 91,
                                    new MessagePartConverter
                                        <
                                            SetOnuGpioModeResponse,
                                            GetOnuGpioModeRequest
                                        >(ToGetRequest)
                                )
                };
            }
        }

        private static GetOnuGpioModeResponse ToGetResponse(SetOnuGpioModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuGpioModeRequest ToGetRequest(SetOnuGpioModeResponse source)
        {
            return source.ToGetRequest();
        }


        /// <summary>
        /// The full list and the request list are the same pair, Onu then Alerts, because the set
        /// request takes its fields from the get response base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuGpioMode_IDField_OnuFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuGpioMode_Response_AlertsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuGpioMode_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuGpioMode_IDField_OnuFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuGpioMode_Response_AlertsFieldDescriptor()
            };
        }

        /// <summary>
        /// The response side lists only Onu, the identifier that SendResult checks for equality
        /// between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuGpioMode_IDField_OnuFieldDescriptor()
            };
        }
        #endregion
    }
}
