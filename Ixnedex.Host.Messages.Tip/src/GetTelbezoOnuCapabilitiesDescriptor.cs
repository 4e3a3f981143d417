namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    /// <summary>
    /// Class for the GetTelbezoOnuCapabilities message descriptor.
    /// </summary>
    internal sealed class GetTelbezoOnuCapabilitiesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Gets The type of the request message type
        /// </summary>
        public override Type RequestType
        {
            // The request and response types, the ID and the field lists together describe one
            // exchange; keep them consistent with the message classes.
            get { return typeof(GetTelbezoOnuCapabilitiesRequest); }
        }

        /// <summary>
        /// Gets The type of the response message type
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetTelbezoOnuCapabilitiesResponse); }
        }

        /// <summary>
        /// Gets the ID of this message type
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID that GetTelbezoOnuCapabilitiesResponse reports, 0x00E8.
            get { return 0x00E8; }
        }

        /// <summary>
        /// Gets short name of this descriptor
        /// </summary>
        public override string ShortName
        {
            get { return "GetTelbezoOnuCapabilities"; }
        }

        /// <summary>
        /// Gets the full name of this message
        /// </summary>
        public override string LongName
        {
            get { return "TELBEZO Get ONU Capabilities"; }
        }

        /// <summary>
        /// Gets the description of this message
        /// </summary>
        public override string Description
        {
            get { return "Get ONU TELBEZO capabilities"; }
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
                // No converters are registered, so the empty array means values pass through with
                // no GUI translation.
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
                // No converters are registered here either, so the response goes through
                // unchanged.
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
                      new GetTelbezoOnuCapabilitiesDescriptor.TargetMacIDFieldDescriptor(),
                      new GetTelbezoOnuCapabilitiesDescriptor.ParamResponseFieldDescriptor()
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
            // The TargetMac field identifies the exchange. It is the only field present in both
            // request and response, so it is the one used to pair them.
            return new IFieldDescriptor[]
                   {
                      new GetTelbezoOnuCapabilitiesDescriptor.TargetMacIDFieldDescriptor()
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
            // The request carries only the target MAC, so Param is left out here.
            return new IFieldDescriptor[]
                   {
                        new GetTelbezoOnuCapabilitiesDescriptor.TargetMacIDFieldDescriptor(),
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
            // The response echoes the MAC before Param, in the same order the response class packs
            // them.
            return new IFieldDescriptor[]
                   {
                        new GetTelbezoOnuCapabilitiesDescriptor.TargetMacIDFieldDescriptor(),
                        new GetTelbezoOnuCapabilitiesDescriptor.ParamResponseFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Class for TargetMac field descriptor
        /// </summary>
        private class TargetMacIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            public override string ShortName
            {
                get { return "TargetMac"; }
            }

            public override string LongName
            {
                get { return "Target MAC"; }
            }

            public override string Description
            {
                get { return "Target ONU MAC address"; }
            }

            /// <summary>
            /// This accessor serves both the request and the response, because both carry
            /// TargetMac.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                // Null parent is rejected first, so the later null tests in the conditions are
                // always true.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuCapabilitiesRequest)parent).TargetMac;
                }

                if (parent != null && typeof(GetTelbezoOnuCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuCapabilitiesResponse)parent).TargetMac;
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

                if (parent != null && typeof(GetTelbezoOnuCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuCapabilitiesRequest)parent).TargetMac = value;
                    return;
                }

                if (parent != null && typeof(GetTelbezoOnuCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuCapabilitiesResponse)parent).TargetMac = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Class for Param response field descriptor
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<TelbezoOnuCapabilitiesParams>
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
                get { return "ONU capabilities parameters"; }
            }

            /// <summary>
            /// Param exists only on the response, so a request parent falls through to the
            /// ArgumentException.
            /// </summary>
            public override TelbezoOnuCapabilitiesParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuCapabilitiesResponse)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Only the response has Param, so a request parent is refused.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuCapabilitiesParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetTelbezoOnuCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuCapabilitiesResponse)parent).Param = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
