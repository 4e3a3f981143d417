/*
 * Describes message 480 to the message framework: its request and response types, names, the
 * Layer3 category, how each field is read and written, and how the Get messages convert into the
 * matching Set messages with ID 481. The descriptor class groups field descriptors into four
 * lists. Each field descriptor is a small accessor for one property on the request base, the
 * response base or both. DestID is the identifying field and the only request field; the response
 * adds LinkAddress and the InsertionEntries list, whose length is exposed through a read-only
 * count field.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using Utilities;
using System.Diagnostics.CodeAnalysis;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetIpv6DhcpRelayAgentDestinationParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request and response types, message ID 480, the message name, a display name,
        /// a description and the category; 480 is also the ID that both message classes return.
        /// </summary>
        public GetIpv6DhcpRelayAgentDestinationParametersDescriptor()
            : base(typeof(GetIpv6DhcpRelayAgentDestinationParametersRequest), typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse), 480, "GetIpv6DhcpRelayAgentDestinationParameters", "Get IPv6 DHCP Relay Agent Destination Parameters", "Manage OLT IPv6 DHCP relay agent destination parameters", Categories.Layer3)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and a new converter are built each time the property is read. The
                // converter turns a Get request into a Set response with ID 481, using the
                // request's own ToSetResponse.
                return new IMessageConverter[] {
                    new MessageConverter<GetIpv6DhcpRelayAgentDestinationParametersRequest, SetIpv6DhcpRelayAgentDestinationParametersResponse>("Set IPv6 DHCP Relay Agent Destination Parameters Response", 481, ToSetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of the request converter: a Get response becomes a Set request, so values
                // read with message 480 can be sent back.
                return new IMessageConverter[] {
                    new MessageConverter<GetIpv6DhcpRelayAgentDestinationParametersResponse, SetIpv6DhcpRelayAgentDestinationParametersRequest>("Set IPv6 DHCP Relay Agent Destination Parameters Request", 481, ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Thin static wrappers that give the converters a method group; all copying is done in the
        /// message classes.
        /// </summary>
        private static SetIpv6DhcpRelayAgentDestinationParametersResponse ToSetResponse(GetIpv6DhcpRelayAgentDestinationParametersRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetIpv6DhcpRelayAgentDestinationParametersRequest ToSetRequest(GetIpv6DhcpRelayAgentDestinationParametersResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// GetAllFields and GetResponseFields return the same four descriptors in the same order:
        /// DestID, LinkAddress, the count, then the list. Fresh instances are created on every
        /// call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
                new GetIpv6DhcpRelayAgentDestinationParameters_Response_LinkAddressFieldDescriptor(),
                new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor(),
                new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesFieldDescriptor()
            };
        }

        /// <summary>
        /// DestID is the only ID field; it is the same value that the request's SendResult compares
        /// between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries nothing but DestID, so its field list equals the ID list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
                new GetIpv6DhcpRelayAgentDestinationParameters_Response_LinkAddressFieldDescriptor(),
                new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor(),
                new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesFieldDescriptor()
            };
        }

    }

    /// <summary>
    /// Implements both accessor pairs because DestID lives on the request base and on the response
    /// base; which overload runs depends on the parent type the caller passes.
    /// </summary>
    internal class GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetIpv6DhcpRelayAgentDestinationParametersRequestBase, GetIpv6DhcpRelayAgentDestinationParametersResponseBase>
    {
        public GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor()
            : base("DestID", "Dest I D", "Destination ID")
        {
        }

        public override UInt16 GetValue(
            GetIpv6DhcpRelayAgentDestinationParametersRequestBase parent
            )
        {
            return parent.DestID;
        }

        public override void SetValue(
            GetIpv6DhcpRelayAgentDestinationParametersRequestBase parent,
            UInt16 value
            )
        {
            parent.DestID = value;
        }
        public override UInt16 GetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent
            )
        {
            return parent.DestID;
        }

        public override void SetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent,
            UInt16 value
            )
        {
            parent.DestID = value;
        }
    }

    /// <summary>
    /// Response-only accessor for LinkAddress; the address object is returned and stored as is,
    /// with no copy.
    /// </summary>
    internal class GetIpv6DhcpRelayAgentDestinationParameters_Response_LinkAddressFieldDescriptor : FieldDescriptor<Ipv6Address, GetIpv6DhcpRelayAgentDestinationParametersResponseBase>
    {
        public GetIpv6DhcpRelayAgentDestinationParameters_Response_LinkAddressFieldDescriptor()
            : base("LinkAddress", "Link Address", "Link address (used in relay agent forward frames)")
        {
        }

        public override Ipv6Address GetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent
            )
        {
            return parent.LinkAddress;
        }

        public override void SetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent,
            Ipv6Address value
            )
        {
            parent.LinkAddress = value;
        }
    }

    internal class GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor : FieldDescriptor<UInt16, GetIpv6DhcpRelayAgentDestinationParametersResponseBase>
    {
        public GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor()
            : base("InsertionEntriesCount", "Insertion Entries Count", "Number of elements in Insertion Entries")
        {
        }

        /// <summary>
        /// Reports that the value cannot be set, and no SetValue override is given; the count only
        /// describes the list that follows it.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override UInt16 GetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent
            )
        {
            return parent.InsertionEntriesCount;
        }
    }

    internal class GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesFieldDescriptor : FieldDescriptor<BoundedList<Structures.DhcpV6RelayAgentInsertionEntry>, GetIpv6DhcpRelayAgentDestinationParametersResponseBase>
    {
        public GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesFieldDescriptor()
            : base("InsertionEntries", "Insertion Entries", "DHCP Option 82 insertion entries")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links the list to the count descriptor and passes 64 as the second argument, the
            // same number the persistent util uses when it creates its list.
            return new ListFieldInfo<Structures.DhcpV6RelayAgentInsertionEntry>(null, 64, new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor(), null);
        }

        public override BoundedList<Structures.DhcpV6RelayAgentInsertionEntry> GetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent
            )
        {
            // Returns the response's list itself, so edits made through it change the response.
            return parent.InsertionEntries;
        }

        public override void SetValue(
            GetIpv6DhcpRelayAgentDestinationParametersResponseBase parent,
            BoundedList<Structures.DhcpV6RelayAgentInsertionEntry> value
            )
        {
            parent.InsertionEntries = value;
        }
    }

}
