namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    /// <summary>
    /// Class for the GetTelbezoOnuFirmwareVersion message descriptor.
    /// </summary>
    internal sealed class GetTelbezoOnuFirmwareVersionDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Gets The type of the request message type
        /// </summary>
        public override Type RequestType
        {
            // The request and response types, the ID and the field lists together describe one
            // exchange; keep them consistent with the message classes.
            get { return typeof(GetTelbezoOnuFirmwareVersionRequest); }
        }

        /// <summary>
        /// Gets The type of the response message type
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetTelbezoOnuFirmwareVersionResponse); }
        }

        /// <summary>
        /// Gets the ID of this message type
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID of both message classes, 0x00E9.
            get { return 0x00E9; }
        }

        /// <summary>
        /// Gets short name of this descriptor
        /// </summary>
        public override string ShortName
        {
            get { return "GetTelbezoOnuFirmwareVersion"; }
        }

        /// <summary>
        /// Gets the full name of this message
        /// </summary>
        public override string LongName
        {
            get { return "TELBEZO Get ONU Firmware Version"; }
        }

        /// <summary>
        /// Gets the description of this message
        /// </summary>
        public override string Description
        {
            get { return "Get ONU TELBEZO firmware version"; }
        }

        /// <summary>
        /// Gets the category of this message
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Gets a collection of converters for messages from the GUI to the API object.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are registered, so requests pass through unchanged.
                return new IMessageConverter[]
                       {
                       };
            }
        }

        /// <summary>
        /// Gets a collection of converters for messages from the API object to the GUI.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // No converters are registered, so responses pass through unchanged.
                return new IMessageConverter[]
                       {
                       };
            }
        }

        /// <summary>
        /// Gets a collection of all the field descriptors for this message.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="IFieldDescriptor"/> object containing all the field descriptors for this message.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // We don't want to have to change the order every time we add a new field to this message.
            // This should help.
            return new IFieldDescriptor[]
                   {
                      new GetTelbezoOnuFirmwareVersionDescriptor.OnuMacIDFieldDescriptor(),
                      new GetTelbezoOnuFirmwareVersionDescriptor.ParamResponseFieldDescriptor()
                   };
        }

        /// <summary>
        /// Gets a collection of only the fields that make this message this message.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="IFieldDescriptor"/> objects containing all
        /// the field descriptors that make this message this message.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // OnuMac identifies the exchange. It is the field that SendResult compares between
            // request and reply.
            return new IFieldDescriptor[]
                   {
                      new GetTelbezoOnuFirmwareVersionDescriptor.OnuMacIDFieldDescriptor()
                   };
        }

        /// <summary>
        /// Gets a collection of all the fields in the request portion of this message.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="IFieldDescriptor"/> objects containing all
        /// the field descriptors for the request portion of this message.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the ONU MAC.
            return new IFieldDescriptor[]
                   {
                        new GetTelbezoOnuFirmwareVersionDescriptor.OnuMacIDFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Gets a collection of all the fields in the response portion of this message.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="IFieldDescriptor"/> objects containing all
        /// the field descriptors for the response portion of this message.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The MAC comes before Param, matching the pack order of the response.
            return new IFieldDescriptor[]
                   {
                        new GetTelbezoOnuFirmwareVersionDescriptor.OnuMacIDFieldDescriptor(),
                        new GetTelbezoOnuFirmwareVersionDescriptor.ParamResponseFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Class for OnuMac field descriptor
        /// </summary>
        private class OnuMacIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            public override string ShortName
            {
                get { return "OnuMac"; }
            }

            public override string LongName
            {
                get { return "ONU MAC"; }
            }

            public override string Description
            {
                get { return "Target ONU MAC address"; }
            }

            /// <summary>
            /// This accessor serves both request and response, because both carry OnuMac.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                // Null parent is rejected first, so the later null tests in the conditions are
                // always true.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFirmwareVersionRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuFirmwareVersionRequest)parent).OnuMac;
                }

                if (parent != null && typeof(GetTelbezoOnuFirmwareVersionResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuFirmwareVersionResponse)parent).OnuMac;
                }

                // Any other message type is refused rather than read through a wrong cast.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value passed here reaches the message's setter, which throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFirmwareVersionRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuFirmwareVersionRequest)parent).OnuMac = value;
                    return;
                }

                if (parent != null && typeof(GetTelbezoOnuFirmwareVersionResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuFirmwareVersionResponse)parent).OnuMac = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Class for Param response field descriptor
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<TelbezoOnuFirmwareVersionParams>
        {
            public override string ShortName
            {
                get { return "Param"; }
            }

            public override string LongName
            {
                get { return "Param"; }
            }

            public override string Description
            {
                get { return "Firmware version parameters"; }
            }

            /// <summary>
            /// Param exists only on the response, so a request parent falls through to the
            /// ArgumentException.
            /// </summary>
            public override TelbezoOnuFirmwareVersionParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFirmwareVersionResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuFirmwareVersionResponse)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Only the response has Param, so a request parent is refused.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuFirmwareVersionParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuFirmwareVersionResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuFirmwareVersionResponse)parent).Param = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
