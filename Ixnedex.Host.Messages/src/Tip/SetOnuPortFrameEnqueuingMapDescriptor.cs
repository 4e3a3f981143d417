/*
 * Registers the metadata for the ONU port frame enqueuing map set message, number 198: its request
 * and response types, display texts and port management category, one converter each way to the
 * matching get message, and the field descriptors for each side. The converters wrap private
 * static methods that hand off to the message classes, where ToGetResponse copies a cloned
 * OnuPort, DefaultPri, Reserved and a cloned Tables list, and ToGetRequest copies only a cloned
 * OnuPort. OnuPort is the only identifier field, and every call builds fresh arrays and descriptor
 * objects.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes all of the meta-data associated
    /// with the <see cref="SetOnuPortFrameEnqueuingMapRequest"/>,
    /// <see cref="SetOnuPortFrameEnqueuingMapResponse"/>,
    /// and corresponding framework message types for the message.
    /// </summary>
    class SetOnuPortFrameEnqueuingMapDescriptor : MessageDescriptor
    {
        #region Constructors
        /// <summary>
        /// Both SetOnuPortFrameEnqueuingMapRequest and SetOnuPortFrameEnqueuingMapResponse return
        /// 198 as their MessageID, matching the number given here.
        /// </summary>
        public SetOnuPortFrameEnqueuingMapDescriptor()
            : base(typeof(SetOnuPortFrameEnqueuingMapRequest),
                   typeof(SetOnuPortFrameEnqueuingMapResponse),
                   198,
                    "SetOnuPortFrameEnqueuingMap",
                    "Set ONU Port Frame Enqueuing Map",
                    "Manage ONU port auto-negotiation capabilities",
                    Categories.PortManagement)
        {
        }
        #endregion


        #region MessageDescriptor Members

        /// <summary>
        /// The request-side converter turns a set request into a get response with the same field
        /// values; it is labelled with the get message's name and 197.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                        new MessageConverter<
                                    SetOnuPortFrameEnqueuingMapRequest,
                                    GetOnuPortFrameEnqueuingMapResponse
                                >(
                                    "Get ONU Port Frame Enqueuing Map Response", 197,
                                    new MessagePartConverter
                                        <
                                            SetOnuPortFrameEnqueuingMapRequest,
                                            GetOnuPortFrameEnqueuingMapResponse
                                        >(ToGetResponse)
                                )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                        new MessageConverter<
                                    SetOnuPortFrameEnqueuingMapResponse,
                                    GetOnuPortFrameEnqueuingMapRequest
                                >(
                                    "Get ONU Port Frame Enqueuing Map Request", 197,
                                    new MessagePartConverter
                                        <
                                            SetOnuPortFrameEnqueuingMapResponse,
                                            GetOnuPortFrameEnqueuingMapRequest
                                        >(ToGetRequest)
                                )
                };
            }
        }

        /// <summary>
        /// The result's Tables setter throws ArgumentException when the list passed in has
        /// different MinimumEntries or MaximumEntries than the new response's own list, so the
        /// clone handed over must keep those bounds.
        /// </summary>
        private static GetOnuPortFrameEnqueuingMapResponse ToGetResponse(SetOnuPortFrameEnqueuingMapRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuPortFrameEnqueuingMapRequest ToGetRequest(SetOnuPortFrameEnqueuingMapResponse source)
        {
            return source.ToGetRequest();
        }


        /// <summary>
        /// The five fields follow the order in which the shared base Pack writes them: OnuPort,
        /// DefaultPri, Reserved, a count byte, then each table entry; TablesCount has no storage of
        /// its own and is the Tables count cast to byte, so 3 entries pack a count byte of 3.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
            };
        }

        /// <summary>
        /// Request fields equal the full list, because the set request carries every field of the
        /// get response base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(),
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor()
            };
        }

        /// <summary>
        /// Only OnuPort is listed for the response, matching the set response, which packs just the
        /// 8-byte OnuPort that SendResult compares against the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                    new Ixnedex.Host.Messages.Tip.GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
            };
        }
        #endregion
    }
}
