/*
 * Describes message 490 to the message framework: its ID, request and response classes, names, the
 * Layer3 category, the fields it carries and the converters linking it to message 491. The request
 * is empty, so only the response's Duid and ClientAddr fields are described here. A request
 * converter turns the request into a new SetFloatingIpv6ServiceBindingResponse, and a response
 * converter turns a received response into a SetFloatingIpv6ServiceBindingRequest carrying copies
 * of its Duid and ClientAddr. The field descriptors accept either the Get response or the Set
 * request as the parent, so the same field definitions read data before and after conversion.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Manage IPv6 floating service binding
    /// </summary>
    internal sealed class GetFloatingIpv6ServiceBindingDescriptor
        : MessageDescriptor
    {
        #region MessageDescriptor Members

        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        public override Type RequestType
        {
            get { return typeof(GetFloatingIpv6ServiceBindingRequest); }
        }

        /// <summary>
        /// Gets the type of the message response.
        /// </summary>
        /// <value>The type of the message response.</value>
        public override Type ResponseType
        {
            get { return typeof(GetFloatingIpv6ServiceBindingResponse); }
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public override ushort MessageID
        {
            // Matches the IMessagePart.MessageID returned by GetFloatingIpv6ServiceBindingRequest
            // and GetFloatingIpv6ServiceBindingResponse; a change must be made in all three
            // places.
            get { return 490; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        /// <value>The short name.</value>
        public override string ShortName
        {
            get { return "GetFloatingIpv6ServiceBinding"; }
        }

        /// <summary>
        /// Gets the long name.
        /// </summary>
        /// <value>The long name.</value>
        public override string LongName
        {
            get { return "Get Floating IPv6 Service Binding"; }
        }

        /// <summary>
        /// Gets the message description.
        /// </summary>
        /// <value>The message description.</value>
        public override string Description
        {
            get { return "Manage IPv6 floating service binding"; }
        }
        /// <summary>
        /// Gets the category of the message.
        /// </summary>
        /// <value>The category of the message.</value>
        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on each get; the converter targets message
                // 491. Because the request has no fields, the resulting Set response is a new
                // default instance with nothing copied into it.
                var result = new IMessageConverter[]
                {
                    new MessageConverter<GetFloatingIpv6ServiceBindingRequest, SetFloatingIpv6ServiceBindingResponse>(
                        "To Set Floating IPv6 Service Binding Response",
                        491,
                        ToSetResponse)
                };

                return result;
            }
        }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a received binding into a Set request; ToSetRequest fills it with
                // Duid.Clone() and ClientAddr.Clone() rather than the response's own objects.
                var result = new IMessageConverter[]
                {
                    new MessageConverter<GetFloatingIpv6ServiceBindingResponse, SetFloatingIpv6ServiceBindingRequest>(
                        "To Set Floating IPv6 Service Binding Request",
                        491,
                        ToSetRequest)
                };

                return result;
            }
        }

        /// <summary>
        /// These method-group adapters are handed to MessageConverter and only forward to the
        /// instance methods; a null source throws NullReferenceException on the call.
        /// </summary>
        private static SetFloatingIpv6ServiceBindingResponse ToSetResponse(
            GetFloatingIpv6ServiceBindingRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Forwards to GetFloatingIpv6ServiceBindingResponse.ToSetRequest, which copies both fields
        /// into the new request.
        /// </summary>
        private static SetFloatingIpv6ServiceBindingRequest ToSetRequest(
            GetFloatingIpv6ServiceBindingResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns all fields
        /// </summary>
        /// <returns>A list of all fields</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Duid comes before ClientAddr, the order in which
            // GetFloatingIpv6ServiceBindingResponse.Pack and Unpack handle them, after which
            // GetByteLength adds 16 address bytes to the Duid's own length.
            var result = new IFieldDescriptor[]
            {
                new DuidResponseFieldDescriptor(),
                new ClientAddrResponseFieldDescriptor(),
            };

            return result;
        }

        /// <summary>
        /// Returns all the Response fields.
        /// </summary>
        /// <returns>A list of the Response fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Identical to GetAllFields, since the request packs and unpacks nothing; this
            // descriptor overrides neither GetIDFields nor GetRequestFields.
            var result = new IFieldDescriptor[]
            {
                new DuidResponseFieldDescriptor(),
                new ClientAddrResponseFieldDescriptor(),
            };

            return result;
        }
        #endregion

        #region DuidResponseFieldDescriptor Class

        /// <summary>
        /// Covers the Get response and the Set request of message 491, the response converter's
        /// target, so the client DUID is described once for both.
        /// </summary>
        private class DuidResponseFieldDescriptor
            : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.Duid>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "Duid"; }
            }

            public override string LongName
            {
                get { return "Duid"; }
            }

            public override string Description
            {
                get { return "Client DUID"; }
            }

            /// <summary>
            /// A null parent throws first; the Get response is tried before the Set request, and
            /// any other type throws ArgumentException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.Duid GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetFloatingIpv6ServiceBindingResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetFloatingIpv6ServiceBindingResponse)parent).Duid;

                if (parent != null && typeof(SetFloatingIpv6ServiceBindingRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetFloatingIpv6ServiceBindingRequest)parent).Duid;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On the Get response, a null value makes the Duid setter throw ArgumentNullException,
            /// so the stored DUID is never null there.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.Duid value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetFloatingIpv6ServiceBindingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetFloatingIpv6ServiceBindingResponse)parent).Duid = value;
                    return;
                }

                if (parent != null && typeof(SetFloatingIpv6ServiceBindingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetFloatingIpv6ServiceBindingRequest)parent).Duid = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
        #region ClientAddrResponseFieldDescriptor Class

        /// <summary>
        /// Follows the same pattern as the Duid descriptor for the floating client address, on the
        /// same two parent types.
        /// </summary>
        private class ClientAddrResponseFieldDescriptor
            : FieldDescriptor<Utilities.Ipv6Address>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "ClientAddr"; }
            }

            public override string LongName
            {
                get { return "Client Addr"; }
            }

            public override string Description
            {
                get { return "Floating client IPv6 address"; }
            }

            /// <summary>
            /// Type tests run in the same order as in the Duid descriptor; a message of another
            /// type throws ArgumentException rather than returning a default address.
            /// </summary>
            public override Utilities.Ipv6Address GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetFloatingIpv6ServiceBindingResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetFloatingIpv6ServiceBindingResponse)parent).ClientAddr;

                if (parent != null && typeof(SetFloatingIpv6ServiceBindingRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetFloatingIpv6ServiceBindingRequest)parent).ClientAddr;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On the Get response, the ClientAddr setter rejects a null value with
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, Utilities.Ipv6Address value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetFloatingIpv6ServiceBindingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetFloatingIpv6ServiceBindingResponse)parent).ClientAddr = value;
                    return;
                }

                if (parent != null && typeof(SetFloatingIpv6ServiceBindingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetFloatingIpv6ServiceBindingRequest)parent).ClientAddr = value;
                    return;
                }

                // Reached only when the parent is neither of the two accepted message types.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
    }
}
