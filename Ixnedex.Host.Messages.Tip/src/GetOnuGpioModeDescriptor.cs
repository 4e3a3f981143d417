/*
 * Describes message 91, the GPIO mode query, to the message framework: its request and response
 * types, names and category, which fields each side carries, and how its parts convert into
 * message 92 parts. Two private field descriptors read and write Onu and Alerts on any message
 * object by testing its runtime type in turn and casting. The address is the only ID field and
 * appears on both sides, while Alerts belongs only to the response. The converters hand off to the
 * messages' own ToSetResponse and ToSetRequest methods.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    internal sealed class GetOnuGpioModeDescriptor : MessageDescriptor
    {
        #region Nested

        #region OnuIDFieldDescriptor

        /// <summary>
        /// Accepts all four GPIO mode types, get and set, request and response, so the same
        /// descriptor reads the address on either side of either message.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            #region Public Properties

            public override String ShortName { get { return "Onu"; } }
            public override String LongName { get { return "ONU"; } }
            public override String Description { get { return "ONU"; } }

            #endregion

            #region Public Methods

            public override Utilities.MacAddress GetValue(Object parent)
            {
                // A null parent throws before any type test; a parent of an unlisted type falls
                // through to the ArgumentException at the end.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The as-cast binds before the comparison, so this reads (parent as
                // GetOnuGpioModeRequest) != null, a type test that is false for other types.
                if (parent as GetOnuGpioModeRequest != null)
                {
                    return (parent as GetOnuGpioModeRequest).Onu;
                }

                if (parent as GetOnuGpioModeResponse != null)
                {
                    return (parent as GetOnuGpioModeResponse).Onu;
                }

                if (parent as SetOnuGpioModeRequest != null)
                {
                    return (parent as SetOnuGpioModeRequest).Onu;
                }

                if (parent as SetOnuGpioModeResponse != null)
                {
                    return (parent as SetOnuGpioModeResponse).Onu;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Utilities.MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Assigns through each message's Onu property; on the set request and set response
                // a null value throws ArgumentNullException from their setters.
                if (parent as GetOnuGpioModeRequest != null)
                {
                    (parent as GetOnuGpioModeRequest).Onu = value;
                    return;
                }

                if (parent as GetOnuGpioModeResponse != null)
                {
                    (parent as GetOnuGpioModeResponse).Onu = value;
                    return;
                }

                if (parent as SetOnuGpioModeRequest != null)
                {
                    (parent as SetOnuGpioModeRequest).Onu = value;
                    return;
                }

                if (parent as SetOnuGpioModeResponse != null)
                {
                    (parent as SetOnuGpioModeResponse).Onu = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion

        #region AlertsResponseFieldDescriptor

        /// <summary>
        /// Accepts only the get response and the set request, the two types that hold Alerts; the
        /// get request or the set response gets ArgumentException.
        /// </summary>
        private class AlertsResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            #region Public Properties

            public override String ShortName { get { return "Alerts"; } }
            public override String LongName { get { return "Alerts"; } }
            public override String Description { get { return "Ports to generate alert on. "; } }

            #endregion

            #region Public Methods

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent as GetOnuGpioModeResponse != null)
                {
                    return (parent as GetOnuGpioModeResponse).Alerts;
                }

                if (parent as SetOnuGpioModeRequest != null)
                {
                    return (parent as SetOnuGpioModeRequest).Alerts;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the message's Alerts property and checks the same two types, in the
            /// same order, as GetValue.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent as GetOnuGpioModeResponse != null)
                {
                    (parent as GetOnuGpioModeResponse).Alerts = value;
                    return;
                }

                if (parent as SetOnuGpioModeRequest != null)
                {
                    (parent as SetOnuGpioModeRequest).Alerts = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion

        #endregion

        #region Public Properties

        public override Type RequestType { get { return typeof(GetOnuGpioModeRequest); } }
        public override Type ResponseType { get { return typeof(GetOnuGpioModeResponse); } }
        /// <summary>
        /// The 92 used by the converters below is the ID that SetOnuGpioModeDescriptor reports for
        /// the companion set message.
        /// </summary>
        public override UInt16 MessageID { get { return 91; } }
        public override String ShortName { get { return "GetOnuGpioMode"; } }
        public override String LongName { get { return "Get ONU GPIO Mode"; } }
        public override String Description { get { return "ONU GPIO mode"; } }
        public override ICategory Category { get { return Categories.OnuLowLevel; } }

        /// <summary>
        /// Each read builds a new array; its single entry turns a get request into a set response
        /// with target ID 92, through the request's own ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuGpioModeRequest, SetOnuGpioModeResponse>("To Set ONU GPIO Mode Response", 92, new MessagePartConverter<GetOnuGpioModeRequest, SetOnuGpioModeResponse>(ToSetResponse)),
                };
            }
        }

        /// <summary>
        /// Turns a get reply into a set request for ID 92 through the reply's ToSetRequest, so a
        /// mode value that was read can be sent as a set.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuGpioModeResponse, SetOnuGpioModeRequest>("To Set ONU GPIO Mode Request", 92, new MessagePartConverter<GetOnuGpioModeResponse, SetOnuGpioModeRequest>(ToSetRequest)),
                };
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists the fields of both sides, address first, then Alerts; each call returns new
        /// descriptor instances with no caching.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new AlertsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only the address serves as an ID field; Alerts is treated as data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The query request carries the address alone, so Alerts is absent here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The reply adds Alerts after the address, in the same order as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new AlertsResponseFieldDescriptor(),
            };
        }

        #endregion
        #region Private Methods

        private static SetOnuGpioModeResponse ToSetResponse(GetOnuGpioModeRequest source)
        {
            // Static adapters with the shape the MessagePartConverter delegate expects; each
            // forwards to the message's own conversion method.
            return source.ToSetResponse();
        }

        private static SetOnuGpioModeRequest ToSetRequest(GetOnuGpioModeResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion
    }
}
