/*
 * Describes message 69 (0x0045) to the message framework. The message asks the OLT for the links
 * blocked on one EPON port. The descriptor binds the request and response types, names and
 * category, and supplies per-field accessors. Port can be read and written on either the request
 * or the response, and it is the only ID field. LinkMacs exists only on the response. Each
 * field-list call builds new descriptor instances, and no converters to other messages are
 * offered.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetListOfBlockedLinksDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetListOfBlockedLinksRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetListOfBlockedLinksResponse); }
        }

        public override ushort MessageID
        {
            get { return 69; } //0x0045
        }

        public override string ShortName
        {
            get { return "GetListOfBlockedLinks"; }
        }

        public override string LongName
        {
            get { return "Get List of Blocked Links"; }
        }

        public override string Description
        {
            get { return "Gets a list of links currently blocked by the OLT"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        /// <summary>
        /// Both converter lists are empty, so this message cannot be turned into any other message;
        /// a new empty array is returned on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        /// <summary>
        /// Accessor for the Port field, which both request and response carry; because the parent
        /// arrives typed as object, every call picks the cast by testing the parent's runtime type.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "OLT EPON port to control"; }
            }

            /// <summary>
            /// The request type is tested first and the response type second; any other parent type
            /// raises ArgumentException rather than returning a default PortLabel.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetListOfBlockedLinksRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetListOfBlockedLinksRequest)parent).Port;

                if (parent != null && typeof(GetListOfBlockedLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetListOfBlockedLinksResponse)parent).Port;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the parent's Port property, so that setter's own rules apply; on the
            /// response, a null value throws ArgumentNullException there.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetListOfBlockedLinksRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetListOfBlockedLinksRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(GetListOfBlockedLinksResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetListOfBlockedLinksResponse)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the blocked link MAC addresses, carried only by the response; the response
        /// unpacks them by reading MAC entries until the stream ends, so no count is sent, and its
        /// byte length counts 6 bytes per entry.
        /// </summary>
        private class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<Utilities.MacAddress>>
        {
            public override string ShortName
            {
                get { return "LinkMacs"; }
            }

            public override string LongName
            {
                get { return "Link Macs"; }
            }

            public override string Description
            {
                get { return "Blocked links"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Utilities.MacAddress>(null, null, null, null);
            }

            /// <summary>
            /// Only the response is accepted; a GetListOfBlockedLinksRequest parent throws
            /// ArgumentException because the request has no LinkMacs.
            /// </summary>
            public override BoundedList<Utilities.MacAddress> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetListOfBlockedLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetListOfBlockedLinksResponse)parent).LinkMacs;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The response's LinkMacs setter rejects null and any list whose MinimumEntries or
            /// MaximumEntries differ from the current list, so a replacement must share those
            /// bounds, for example a Clone of the existing list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Utilities.MacAddress> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetListOfBlockedLinksResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetListOfBlockedLinksResponse)parent).LinkMacs = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Port followed by LinkMacs, the union of request and response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new PortIDFieldDescriptor(),
                    new LinkMacsResponseFieldDescriptor()
                };
        }

        /// <summary>
        /// Port alone pairs a response with its request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new PortIDFieldDescriptor()
                };
        }

        /// <summary>
        /// The request carries only Port; the response adds LinkMacs, as GetResponseFields lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new PortIDFieldDescriptor()
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new PortIDFieldDescriptor(),
                    new LinkMacsResponseFieldDescriptor()
                };
        }
    }
}
