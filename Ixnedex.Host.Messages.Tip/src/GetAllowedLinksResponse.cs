/*
 * Models the reply to message 0x0125 and registers it with its descriptor. The reply is an EPON
 * port followed by a list of link MAC addresses. On the wire the MACs follow the port back to back
 * with no count, so Unpack reads MACs until the stream ends. The descriptor names the request and
 * response types and offers converters to the add and delete allowed-link messages (IDs 0x0127 and
 * 0x0128). It also supplies field descriptors that read and write EponPort and LinkMacs on any of
 * six related message classes, choosing the class by the object's runtime type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAllowedLinksResponse : PackableBase, IMessageResponse, IEquatable<GetAllowedLinksResponse>
    {
        public GetAllowedLinksResponse()
        {
            _EponPort = new PortLabel();
            // The list built here fixes MinimumEntries and MaximumEntries, which the LinkMacs
            // setter requires every replacement list to match.
            _LinkMacs = new BoundedList<MacAddress>();
        }

        private PortLabel _EponPort;
        public PortLabel EponPort
        {
            get { return _EponPort; }
            set
            {
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                _EponPort = value;
            }
        }

        private BoundedList<MacAddress> _LinkMacs;
        public BoundedList<MacAddress> LinkMacs
        {
            get { return _LinkMacs; }
            set
            {
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                // A replacement whose bounds differ throws ArgumentException, so the bounds set in
                // the constructor stay in force for the object's lifetime.
                if (value.MinimumEntries != _LinkMacs.MinimumEntries ||
                    value.MaximumEntries != _LinkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                _LinkMacs = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0125; }
        }

        public bool Equals(GetAllowedLinksResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            // Lists are compared with EntriesEqual on their entries, and the port with its own
            // Equals.
            return EponPort.Equals(other.EponPort) && LinkMacs.EntriesEqual(other.LinkMacs);
        }

        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
            // No entry count is written; the reader infers the count from where the stream ends.
            for (int i = 0; i < LinkMacs.Count; i++)
            {
                LinkMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            EponPort.Unpack(reader);
            // Clearing first keeps entries from an earlier Unpack of the same object from being
            // kept alongside the new ones.
            LinkMacs.Clear();
            // Reads MACs until the end of the underlying stream. The stream must therefore hold
            // exactly this message body, because any trailing bytes would be read as more MACs. A
            // body holding only the port yields an empty list.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                MacAddress item = new MacAddress();
                item.Unpack(reader);
                LinkMacs.Add(item);
            }
        }

        public int GetByteLength()
        {
            int result = 0;
            result += EponPort.GetByteLength();
            // Counts 6 bytes per entry, so with 3 MACs the length is the port's length plus 18.
            // This constant must match what MacAddress.Pack writes.
            result += 6 * LinkMacs.Count;
            return result;
        }

        public GetAllowedLinksResponse Clone()
        {
            // Assigning the cloned list goes through the LinkMacs setter, so the clone must keep
            // the same bounds as the default list.
            GetAllowedLinksResponse result = new GetAllowedLinksResponse
            {
                EponPort = EponPort.Clone(),
                LinkMacs = LinkMacs.Clone()
            };

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Carries both the port and a cloned MAC list into an add request, ready to send the same
        /// set back.
        /// </summary>
        public AddAllowedLinkRequest ToAddRequest()
        {
            AddAllowedLinkRequest result = new AddAllowedLinkRequest()
            {
                EponPort = EponPort.Clone(),
                LinkMacs = LinkMacs.Clone()
            };
            return result;
        }

        public DeleteAllowedLinkRequest ToDeleteRequest()
        {
            DeleteAllowedLinkRequest result = new DeleteAllowedLinkRequest()
            {
                EponPort = EponPort.Clone(),
                LinkMacs = LinkMacs.Clone()
            };
            return result;
        }
    }

    /// <summary>
    /// Links message ID 0x0125 to its request and response types, display names, category,
    /// converters and field descriptors.
    /// </summary>
    internal sealed class GetAllowedLinksDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetAllowedLinksRequest); } }

        public override Type ResponseType { get { return typeof(GetAllowedLinksResponse); } }

        public override ushort MessageID { get { return 0x0125; } }

        public override string ShortName { get { return "GetAllowedLinks"; } }

        public override string LongName { get { return "Get Allowed Links"; } }

        public override string Description { get { return "Manage OLT allowed links list"; } }

        public override ICategory Category { get { return Categories.Telbezo; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter pairs a display label and target message ID with one of the
                // static wrappers below.
                return new IMessageConverter[]
                {
        new MessageConverter<GetAllowedLinksRequest, AddAllowedLinkResponse>("To Add Allowed Link Response", 0x0127, ToAddResponse),
        new MessageConverter<GetAllowedLinksRequest, DeleteAllowedLinkResponse>("To Delete Allowed Link Response", 0x0128, ToDeleteResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
        new MessageConverter<GetAllowedLinksResponse, AddAllowedLinkRequest>("To Add Allowed Link Request", 0x0127, ToAddRequest),
        new MessageConverter<GetAllowedLinksResponse, DeleteAllowedLinkRequest>("To Delete Allowed Link Request", 0x0128, ToDeleteRequest),
                };
            }
        }

        /// <summary>
        /// These static wrappers adapt the instance conversion methods to the delegate shape
        /// MessageConverter takes.
        /// </summary>
        private static AddAllowedLinkResponse ToAddResponse(GetAllowedLinksRequest source)
        {
            return source.ToAddResponse();
        }

        private static DeleteAllowedLinkResponse ToDeleteResponse(GetAllowedLinksRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddAllowedLinkRequest ToAddRequest(GetAllowedLinksResponse source)
        {
            return source.ToAddRequest();
        }

        private static DeleteAllowedLinkRequest ToDeleteRequest(GetAllowedLinksResponse source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// The port is the only ID field and the only request field; the reply adds LinkMacs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes EponPort on the get, add and delete allowed-link requests and
        /// responses.
        /// </summary>
        private class EponPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "EponPort"; }
            }

            public override string LongName
            {
                get { return "EPON Port"; }
            }

            public override string Description
            {
                get { return "OLT EPON port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Types are tested in order and the first match wins; any other type throws
                // ArgumentException.
                if (parent != null && typeof(GetAllowedLinksRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetAllowedLinksRequest)parent).EponPort;
                if (parent != null && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAllowedLinksResponse)parent).EponPort;
                if (parent != null && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddAllowedLinkRequest)parent).EponPort;
                if (parent != null && typeof(AddAllowedLinkResponse).IsAssignableFrom(parent.GetType()))
                    return ((AddAllowedLinkResponse)parent).EponPort;
                if (parent != null && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteAllowedLinkRequest)parent).EponPort;
                if (parent != null && typeof(DeleteAllowedLinkResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteAllowedLinkResponse)parent).EponPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Writes go through each class's EponPort setter, so a null value throws
                // ArgumentNullException from there.
                if (parent != null && typeof(GetAllowedLinksRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAllowedLinksRequest)parent).EponPort = value;
                    return;
                }
                if (parent != null && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAllowedLinksResponse)parent).EponPort = value;
                    return;
                }
                if (parent != null && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddAllowedLinkRequest)parent).EponPort = value;
                    return;
                }
                if (parent != null && typeof(AddAllowedLinkResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((AddAllowedLinkResponse)parent).EponPort = value;
                    return;
                }
                if (parent != null && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteAllowedLinkRequest)parent).EponPort = value;
                    return;
                }
                if (parent != null && typeof(DeleteAllowedLinkResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteAllowedLinkResponse)parent).EponPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }



        }

        /// <summary>
        /// LinkMacs exists only on GetAllowedLinksResponse, AddAllowedLinkRequest and
        /// DeleteAllowedLinkRequest. Passing GetAllowedLinksRequest or either add or delete
        /// response throws ArgumentException.
        /// </summary>
        private class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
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
                get { return "Link MAC addresses"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<MacAddress>(null, null, null, null);
            }

            public override BoundedList<MacAddress> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAllowedLinksResponse)parent).LinkMacs;
                if (parent != null && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddAllowedLinkRequest)parent).LinkMacs;
                if (parent != null && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteAllowedLinkRequest)parent).LinkMacs;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<MacAddress> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Assigning through GetAllowedLinksResponse.LinkMacs applies its null and bounds
                // checks to the new list.
                if (parent != null && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAllowedLinksResponse)parent).LinkMacs = value;
                    return;
                }
                if (parent != null && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddAllowedLinkRequest)parent).LinkMacs = value;
                    return;
                }
                if (parent != null && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteAllowedLinkRequest)parent).LinkMacs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }



        }
    }
}
