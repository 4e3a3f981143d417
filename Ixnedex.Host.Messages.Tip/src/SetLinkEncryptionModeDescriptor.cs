  /*
   * Describes the SetLinkEncryptionMode message to the message framework: its request and response
   * types, message ID, names, category, fields and converters to the matching Get message. Each
   * field has a nested FieldDescriptor that reads or writes one property on the link encryption
   * message classes it supports. The descriptor picks the class by runtime type checks and throws
   * ArgumentException for any other object. TargetLink is the only ID field and the only response
   * field, while the request carries TargetLink, Mode and KeyExchangeTimeout. Each member that
   * returns descriptors or converters builds new instances on every call.
   */
  using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetLinkEncryptionModeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for TargetLink on all four link encryption classes (Get and Set, request and
        /// response), so one descriptor reads the ID from either side of either exchange.
        /// </summary>
        private class TargetLinkIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            public override string ShortName
            {
                get { return "TargetLink"; }
            }

            public override string LongName
            {
                get { return "Target Link"; }
            }

            public override string Description
            {
                get { return "Target link MAC address"; }
            }

            /// <summary>
            /// Checks parent against the four classes in a fixed order and returns from the first
            /// match; IsAssignableFrom on parent.GetType() also accepts derived types. A null
            /// parent throws ArgumentNullException, and any other type throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeRequest)(parent)).TargetLink;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse)(parent)).TargetLink;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest)(parent)).TargetLink;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeResponse)(parent)).TargetLink;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue with the same type order and exceptions, assigning value to the
            /// first matching class's TargetLink and returning at once, so only one property is
            /// written.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeRequest)(parent)).TargetLink = (Utilities.MacAddress)value;
                    return;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse)(parent)).TargetLink = (Utilities.MacAddress)value;
                    return;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest)(parent)).TargetLink = (Utilities.MacAddress)value;
                    return;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeResponse)(parent)).TargetLink = (Utilities.MacAddress)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts only GetLinkEncryptionModeResponse and SetLinkEncryptionModeRequest; passing a
        /// GetLinkEncryptionModeRequest or a SetLinkEncryptionModeResponse throws
        /// ArgumentException.
        /// </summary>
        private class ModeResponseFieldDescriptor : FieldDescriptor<EncryptMode>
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
                get { return "Mode to put the link into"; }
            }

            /// <summary>
            /// Returns Mode from the first of the two supported types that parent matches, checking
            /// the Get response before the Set request.
            /// </summary>
            public override EncryptMode GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse)(parent)).Mode;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest)(parent)).Mode;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Mode on the first of the two supported types that parent matches, throwing
            /// the same exceptions as GetValue otherwise.
            /// </summary>
            public override void SetValue(object parent, EncryptMode value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse)(parent)).Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)value;
                    return;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest)(parent)).Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts exactly the same two parent types as the Mode descriptor, so these two fields
        /// are readable and writable on the same messages.
        /// </summary>
        private class KeyExchangeTimeoutResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "KeyExchangeTimeout"; }
            }

            public override string LongName
            {
                get { return "Key Exchange Timeout"; }
            }

            public override string Description
            {
                get { return "Key exchange timeout for mode (seconds)"; }
            }

            /// <summary>
            /// Returns KeyExchangeTimeout from the first matching type, with a null parent giving
            /// ArgumentNullException and an unsupported type ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse)(parent)).KeyExchangeTimeout;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest)(parent)).KeyExchangeTimeout;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Accepts any UInt16 from 0 to 65535 with no range check here, writing it to the first
            /// matching type and returning.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.GetLinkEncryptionModeResponse)(parent)).KeyExchangeTimeout = (ushort)value;
                    return;
                }
                if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((Ixnedex.Host.Messages.Tip.SetLinkEncryptionModeRequest)(parent)).KeyExchangeTimeout = (ushort)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// RequestType and ResponseType name the Set classes, while the field descriptors also
        /// accept the Get classes, which the converters below produce.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetLinkEncryptionModeRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetLinkEncryptionModeResponse); }
        }        

        public override ushort MessageID
        {
            get
            {
                return (ushort)Messages.SetLinkEncryptionMode;
            }
        }        

        public override string ShortName
        {
            get { return "SetLinkEncryptionMode"; }
        }

        public override string LongName
        {
            get { return "Set Link Encryption Mode"; }
        }

        public override string Description
        {
            get { return "Manage encryption mode and key exchange timeout for link"; }
        }

        /// <summary>
        /// Places this message in the Security category of the framework's Categories.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Security; }
        }

        /// <summary>
        /// Offers one conversion, from a SetLinkEncryptionModeRequest to a
        /// GetLinkEncryptionModeResponse, tagged with the GetLinkEncryptionMode ID and done by
        /// ToGetResponse. Both types expose TargetLink, Mode and KeyExchangeTimeout through the
        /// descriptors above.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetLinkEncryptionModeRequest, GetLinkEncryptionModeResponse>
                    (
                        "To Get Link Encryption Mode Response",
                        (ushort)Tip.Messages.GetLinkEncryptionMode,
                        ToGetResponse
                    )
                };
            }
        }

        /// <summary>
        /// The reverse direction pairs a SetLinkEncryptionModeResponse with a
        /// GetLinkEncryptionModeRequest, the two types for which only the TargetLink descriptor
        /// works.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLinkEncryptionModeResponse, GetLinkEncryptionModeRequest>
                    (
                        "To Get Link Encryption Mode Request",
                        (ushort)Tip.Messages.GetLinkEncryptionMode,
                        ToGetRequest
                    )
                };
            }
        }

        /// <summary>
        /// Static wrappers supply MessageConverter with a method group; the work is done by the
        /// message classes' own ToGetResponse and ToGetRequest.
        /// </summary>
        private static GetLinkEncryptionModeResponse ToGetResponse(SetLinkEncryptionModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetLinkEncryptionModeRequest ToGetRequest(SetLinkEncryptionModeResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists TargetLink first, then Mode and KeyExchangeTimeout, making new descriptor
        /// instances on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetLinkIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(), 
                new KeyExchangeTimeoutResponseFieldDescriptor() 
            };
        }

        /// <summary>
        /// TargetLink is the only ID field, and it is also the one field that every supported class
        /// exposes through these descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetLinkIDFieldDescriptor() 
            };
        }

        /// <summary>
        /// Same three fields as GetAllFields, since SetLinkEncryptionModeRequest is accepted by all
        /// three descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetLinkIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(), 
                new KeyExchangeTimeoutResponseFieldDescriptor() 
            };
        }

        /// <summary>
        /// Lists only TargetLink because the Mode and KeyExchangeTimeout descriptors would throw
        /// ArgumentException for a SetLinkEncryptionModeResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetLinkIDFieldDescriptor() 
            };
        }
    }
}
