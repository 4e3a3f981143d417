/*
 * Describes message 489 to the message framework: its ID, its request and response classes,
 * display names, the Layer3 category and, through nested field descriptors, each field it carries.
 * Generic framework code can walk any message of this pair by calling one of the field-list
 * methods and then GetValue/SetValue with the message passed as a plain object. ClientAddr lives
 * in both the request and the response and is the sole ID field. EntriesCount is read-only because
 * the response derives it from the length of Entries. Every call to a field-list method builds a
 * new array of new descriptor instances, so callers share no descriptor state.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using EntriesList = Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6AddressBasedBinding>;

    /// <summary>
    /// Get IPv6 binding information based on IPv6 address
    /// </summary>
    internal sealed class GetBindingByIpv6AddressDescriptor
        : MessageDescriptor
    {
        #region MessageDescriptor Members

        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        public override Type RequestType
        {
            get { return typeof(GetBindingByIpv6AddressRequest); }
        }

        /// <summary>
        /// Gets the type of the message response.
        /// </summary>
        /// <value>The type of the message response.</value>
        public override Type ResponseType
        {
            get { return typeof(GetBindingByIpv6AddressResponse); }
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public override ushort MessageID
        {
            // The same number is returned by IMessagePart.MessageID on
            // GetBindingByIpv6AddressRequest and GetBindingByIpv6AddressResponse, so a change here
            // must be made there too.
            get { return 489; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        /// <value>The short name.</value>
        public override string ShortName
        {
            get { return "GetBindingByIpv6Address"; }
        }

        /// <summary>
        /// Gets the long name.
        /// </summary>
        /// <value>The long name.</value>
        public override string LongName
        {
            get { return "Get Binding by IPv6 Address"; }
        }

        /// <summary>
        /// Gets the message description.
        /// </summary>
        /// <value>The message description.</value>
        public override string Description
        {
            get { return "Get IPv6 binding information based on IPv6 address"; }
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
            // An empty array rather than null lets callers enumerate with no null check; this
            // message offers no conversion to another message ID.
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Also empty, for the same reason as RequestConverters.
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// Returns all fields
        /// </summary>
        /// <returns>A list of all fields</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order ClientAddr, EntriesCount, Entries matches what
            // GetBindingByIpv6AddressResponse.Pack writes: 16 address bytes, a ushort count, then
            // each entry in turn.
            var result = new IFieldDescriptor[]
            {
                new ClientAddrIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor(),
            };

            return result;
        }

        /// <summary>
        /// Returns only the ID fields
        /// </summary>
        /// <returns>A list of ID fields</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // ClientAddr is the only ID field; on a successful send, the request's SendResult
            // compares the request's and response's ClientAddr and throws IDFieldMismatchException
            // when they differ.
            var result = new IFieldDescriptor[]
            {
                new ClientAddrIDFieldDescriptor()
            };

            return result;
        }

        /// <summary>
        /// Returns all the Request fields.
        /// </summary>
        /// <returns>A list of the Request fields</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request holds only the client address, which is why its GetByteLength returns
            // 16.
            var result = new IFieldDescriptor[]
            {
                new ClientAddrIDFieldDescriptor()
            };

            return result;
        }

        /// <summary>
        /// Returns all the Response fields.
        /// </summary>
        /// <returns>A list of the Response fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Same set as GetAllFields, since every field of this message appears in the response.
            var result = new IFieldDescriptor[]
            {
                new ClientAddrIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor(),
            };

            return result;
        }
        #endregion

        #region ClientAddrIDFieldDescriptor Class

        /// <summary>
        /// Reads and writes ClientAddr on either class of this pair, so one descriptor serves both
        /// request and response.
        /// </summary>
        private class ClientAddrIDFieldDescriptor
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
                get { return "Client IPv6 address"; }
            }

            /// <summary>
            /// A null parent fails before any type test; the request type is tried first, then the
            /// response, and any other object, such as a message with a different ID, gets
            /// ArgumentException.
            /// </summary>
            public override Utilities.Ipv6Address GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetBindingByIpv6AddressRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetBindingByIpv6AddressRequest)parent).ClientAddr;

                if (parent != null && typeof(GetBindingByIpv6AddressResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetBindingByIpv6AddressResponse)parent).ClientAddr;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value is passed on to the message's ClientAddr setter, which throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, Utilities.Ipv6Address value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetBindingByIpv6AddressRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetBindingByIpv6AddressRequest)parent).ClientAddr = value;
                    return;
                }

                if (parent != null && typeof(GetBindingByIpv6AddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetBindingByIpv6AddressResponse)parent).ClientAddr = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
        #region EntriesCountResponseFieldDescriptor Class

        /// <summary>
        /// Exists only on the response, with CanSetValue false and no SetValue, because the
        /// response's EntriesCount has no setter and is computed as (ushort)Entries.Count; for
        /// example, a response holding 3 entries reports 3.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor
            : FieldDescriptor<ushort>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "EntriesCount"; }
            }

            public override string LongName
            {
                get { return "Entries Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Entries"; }
            }
            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Only the response type is accepted; passing the request throws ArgumentException,
            /// since the request has no count.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetBindingByIpv6AddressResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetBindingByIpv6AddressResponse)parent).EntriesCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
        #region EntriesResponseFieldDescriptor Class

        /// <summary>
        /// Exposes the response's list of IPv6AddressBasedBinding entries, which Unpack fills with
        /// as many items as the ushort count read from the stream.
        /// </summary>
        private class EntriesResponseFieldDescriptor
            : FieldDescriptor<EntriesList>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "Entries"; }
            }

            public override string LongName
            {
                get { return "Entries"; }
            }

            public override string Description
            {
                get { return "All matching binding entries"; }
            }
            /// <summary>
            /// Each call builds its list info around a new instance of this descriptor rather than
            /// reusing the current one.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<IPv6AddressBasedBinding>(null, null, new EntriesResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the response's own list, not a copy, so adding to or clearing it changes the
            /// response and the EntriesCount it reports.
            /// </summary>
            public override EntriesList GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetBindingByIpv6AddressResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetBindingByIpv6AddressResponse)parent).Entries;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The response's Entries setter rejects null and any list whose MinimumEntries or
            /// MaximumEntries differ from the current list's, so the value should have the same
            /// bounds, for example a Clone of the existing Entries.
            /// </summary>
            public override void SetValue(object parent, EntriesList value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetBindingByIpv6AddressResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetBindingByIpv6AddressResponse)parent).Entries = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
    }

}
