/*
 * Describes message 92, which sets the GPIO mode, to the message framework, mirroring the message
 * 91 descriptor with request and response roles swapped. Here the request carries the address and
 * the Alerts mask, and the response carries only the address, so Alerts is listed among the
 * request fields. The nested descriptors read and write fields on any of the four GPIO mode types
 * by testing the runtime type in order and casting, and throw on null or on an unsupported type.
 * Converters lead back to message 91 through the messages' ToGetResponse and ToGetRequest methods.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    internal sealed class SetOnuGpioModeDescriptor : MessageDescriptor
    {
        #region Nested

        #region OnuIDFieldDescriptor

        /// <summary>
        /// Same mapping as in the get-mode descriptor: the address can be read from and written to
        /// all four message types.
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
                // Null is rejected first, naming the parameter; after the four type tests fail, an
                // object of any other type gets ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The tests run in a fixed order and the first match returns, so a call makes at
                // most four type tests.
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

                // Assigns through the Onu property; on SetOnuGpioModeRequest and
                // SetOnuGpioModeResponse a null value throws ArgumentNullException from the
                // setter.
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
        /// In this descriptor it serves the set request's Alerts, because only that type and the
        /// get response hold the value; other types throw ArgumentException.
        /// </summary>
        private class AlertsResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            #region Public Properties

            public override String ShortName { get { return "Alerts"; } }
            public override String LongName { get { return "Alerts"; } }
            public override String Description { get { return "Ports to generate alert on. "; } }

            #endregion

            #region Public Methods

            /// <summary>
            /// For a SetOnuGpioModeRequest it returns the stored mask, which is zero unless set
            /// through the constructor or the property.
            /// </summary>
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
            /// Accepts the same two types as GetValue; on a SetOnuGpioModeRequest any 32-bit value
            /// is stored as given.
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

        public override Type RequestType { get { return typeof(SetOnuGpioModeRequest); } }
        public override Type ResponseType { get { return typeof(SetOnuGpioModeResponse); } }
        /// <summary>
        /// ID 92 matches what SetOnuGpioModeRequest and SetOnuGpioModeResponse report through
        /// IMessagePart.
        /// </summary>
        public override UInt16 MessageID { get { return 92; } }
        public override String ShortName { get { return "SetOnuGpioMode"; } }
        public override String LongName { get { return "Set ONU GPIO Mode"; } }
        public override String Description { get { return "ONU GPIO mode"; } }
        public override ICategory Category { get { return Categories.OnuLowLevel; } }

        /// <summary>
        /// Converts a set request into a get response for ID 91 through
        /// SetOnuGpioModeRequest.ToGetResponse, which copies a clone of the address and the Alerts
        /// value; each read builds a new array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuGpioModeRequest, GetOnuGpioModeResponse>("To Get ONU GPIO Mode Response", 91, new MessagePartConverter<SetOnuGpioModeRequest, GetOnuGpioModeResponse>(ToGetResponse)),
                };
            }
        }

        /// <summary>
        /// Converts a set reply, which holds only the address, into a get request for ID 91 through
        /// ToGetRequest, which clones that address.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuGpioModeResponse, GetOnuGpioModeRequest>("To Get ONU GPIO Mode Request", 91, new MessagePartConverter<SetOnuGpioModeResponse, GetOnuGpioModeRequest>(ToGetRequest)),
                };
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both fields, address first; new descriptor instances on every call.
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
        /// Address only, the same single field that SetOnuGpioModeRequest.SendResult compares
        /// between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The set request carries the address and the Alerts mask, the same two values its Pack
        /// writes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new AlertsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The reply carries only the address, matching SetOnuGpioModeResponse's 6-byte body.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Static forwarders with the delegate shape MessagePartConverter expects; the conversion
        /// itself happens on the message classes.
        /// </summary>
        private static GetOnuGpioModeResponse ToGetResponse(SetOnuGpioModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuGpioModeRequest ToGetRequest(SetOnuGpioModeResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion
    }
}
