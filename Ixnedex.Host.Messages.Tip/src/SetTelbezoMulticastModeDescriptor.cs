/*
 * Describes message 321 to the message framework: its request and response types, names, category,
 * and the fields that can be read or written on an instance. Two converters link it to message
 * 320: a Set request becomes a Get Multicast Mode response, and a Set response becomes a Get
 * Multicast Mode request. The work is done by ToGetResponse and ToGetRequest on the source
 * objects. The nested field descriptors read and write TargetOnu and Mode on whichever message
 * objects carry them, testing the parent's runtime type in turn.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary />
    /// <see cref="MessageDescriptor"/>
    internal sealed class SetTelbezoMulticastModeDescriptor : MessageDescriptor
    {
        /// <summary />
        public override Type RequestType
        {
            get { return typeof (SetTelbezoMulticastModeRequest); }
        }

        /// <summary />
        public override Type ResponseType
        {
            get { return typeof (SetTelbezoMulticastModeResponse); }
        }

        /// <summary />
        public override ushort MessageID
        {
            // 321 identifies this message; the converters below name 320 as the identifier of the
            // message they produce.
            get { return 321; }
        }

        /// <summary />
        public override string ShortName
        {
            get { return "SetTelbezoMulticastMode"; }
        }

        /// <summary />
        public override string LongName
        {
            get { return "TELBEZO Set Multicast Mode"; }
        }

        /// <summary />
        public override string Description
        {
            get { return "Manage TELBEZO ONU multicast switching parameters"; }
        }

        /// <summary />
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary />
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on each read. The Set request is paired with the Get
                // response because both carry TargetOnu and Mode, the two values the field
                // descriptors below can reach on either type.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoMulticastModeRequest, GetTelbezoMulticastModeResponse>(
                        "To TELBEZO Get Multicast Mode Response", 320, ToGetResponse),
                };
            }
        }

        /// <summary />
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The Set response is paired with the Get request; the field descriptors below
                // reach only TargetOnu on either of them.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoMulticastModeResponse, GetTelbezoMulticastModeRequest>(
                        "To TELBEZO Get Multicast Mode Request", 320, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// Gives the converter a static delegate; the conversion itself lives in
        /// SetTelbezoMulticastModeRequest.ToGetResponse.
        /// </summary>
        private static GetTelbezoMulticastModeResponse ToGetResponse(SetTelbezoMulticastModeRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Likewise forwards to SetTelbezoMulticastModeResponse.ToGetRequest.
        /// </summary>
        private static GetTelbezoMulticastModeRequest ToGetRequest(SetTelbezoMulticastModeResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Every field known for the message: the ONU address and the switching mode.
            return new IFieldDescriptor[]
            {
                new TargetOnuIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(),
            };
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetOnu is the only identifying field, the one value a request and its reply are
            // meant to share.
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request sets both the address and the mode.
            return new IFieldDescriptor[]
            {
                new TargetOnuIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(),
            };
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response is described with the address alone; Mode is not listed, and the mode
            // descriptor also rejects a SetTelbezoMulticastModeResponse parent.
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary />
        /// <see cref="FieldDescriptor{MacAddress}"/>
        private class TargetOnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "TargetOnu"; }
            }

            public override string LongName
            {
                get { return "Target ONU"; }
            }

            public override string Description
            {
                get { return "Target ONU MAC address"; }
            }

            /// <summary>
            /// Accepts any of the four Get and Set mode message types, so the same descriptor can
            /// read the address before and after a conversion. Types are tested in order with
            /// IsAssignableFrom, and the first match wins.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                // A null parent fails here with ArgumentNullException, before any type test.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (GetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoMulticastModeRequest)parent).TargetOnu;
                }
                if (parent != null && typeof (GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoMulticastModeResponse)parent).TargetOnu;
                }
                if (parent != null && typeof (SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoMulticastModeRequest)parent).TargetOnu;
                }
                if (parent != null && typeof (SetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoMulticastModeResponse)parent).TargetOnu;
                }
                // Reached for any other object, for example a
                // TelbezoClearMulticastGroupsNIRequest.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue; the value is stored through the TargetOnu property of the matched
            /// type, so that property's own checks apply.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (GetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoMulticastModeRequest)parent).TargetOnu = value;
                    return;
                }
                if (parent != null && typeof (GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoMulticastModeResponse)parent).TargetOnu = value;
                    return;
                }
                if (parent != null && typeof (SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoMulticastModeRequest)parent).TargetOnu = value;
                    return;
                }
                if (parent != null && typeof (SetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoMulticastModeResponse)parent).TargetOnu = value;
                    return;
                }
                // Unknown parent types are refused rather than ignored, so a wrong object cannot
                // be passed silently.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary />
        /// <see cref="FieldDescriptor{TelbezoOnuMulticastSwitchingMode}"/>
        private class ModeResponseFieldDescriptor : FieldDescriptor<Structures.TelbezoOnuMulticastSwitchingMode>
        {
            public override string ShortName
            {
                get { return "Mode"; }
            }

            public override string LongName
            {
                get { return "Mode"; }
            }

            public override string Description
            {
                get { return "Multicast switching mode"; }
            }

            /// <summary>
            /// Only two types carry Mode here: the Get Multicast Mode response and the Set request,
            /// the same pair the request converter links.
            /// </summary>
            public override Structures.TelbezoOnuMulticastSwitchingMode GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoMulticastModeResponse)parent).Mode;
                }
                if (parent != null && typeof (SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoMulticastModeRequest)parent).Mode;
                }
                // A Set response or a Get request ends up here, since neither has a mode value for
                // this descriptor.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same type dispatch as GetValue, writing through the Mode property of the matched
            /// type.
            /// </summary>
            public override void SetValue(object parent, Structures.TelbezoOnuMulticastSwitchingMode value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoMulticastModeResponse)parent).Mode = value;
                    return;
                }
                if (parent != null && typeof (SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoMulticastModeRequest)parent).Mode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
