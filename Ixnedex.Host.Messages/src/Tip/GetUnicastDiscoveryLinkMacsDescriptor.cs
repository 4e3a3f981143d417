/*
 * Describes the link-MAC query to the message framework. It pairs the request and response types
 * under ID 533, gives them display names and a category, and marks the message Advanced.
 * Converters let a Get request become a Set response and a Get response become a Set request; they
 * do this by delegating to those objects' own conversion methods. Separate field lists say which
 * descriptors belong to the ID, the request and the response. Three small descriptor classes read
 * and write the port, the count and the MAC list on the request and response base objects.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetUnicastDiscoveryLinkMacsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 533 must match the IMessagePart.MessageID returned by both
        /// GetUnicastDiscoveryLinkMacsRequest and GetUnicastDiscoveryLinkMacsResponse.
        /// </summary>
        public GetUnicastDiscoveryLinkMacsDescriptor() : base(
            typeof(GetUnicastDiscoveryLinkMacsRequest),typeof(GetUnicastDiscoveryLinkMacsResponse),
            533,
            "GetUnicastDiscoveryLinkMacs",
            "Get Unicast Discovery Link Macs",
            "Manage Unicast Discovery",
            Categories.Developer)
        {
        }

        public override Ixnedex.Host.MessageFramework.MessageOptions Options
        {
            get { return MessageOptions.Advanced; }
        }

        /// <summary>
        /// Each get builds a new array and converter. The converter is given a display name and the
        /// ID 534, and maps a Get request to a Set response carrying a clone of the same port.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
            new MessageConverter<GetUnicastDiscoveryLinkMacsRequest,SetUnicastDiscoveryLinkMacsResponse>("Set Unicast Discovery Link Macs Response",534,ToSetResponse),
                };
            }
        }

        /// <summary>
        /// Mirror of RequestConverters: a Get response becomes a Set request that clones both the
        /// port and the MAC list, as ToSetRequest in the response class shows.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
            new MessageConverter<GetUnicastDiscoveryLinkMacsResponse,SetUnicastDiscoveryLinkMacsRequest>("Set Unicast Discovery Link Macs Request",534,ToSetRequest),
                };
            }
        }
        /// <summary>
        /// These static adapters give the converters a method group. The work happens in the
        /// instance methods on the source object, so a null source throws NullReferenceException
        /// here.
        /// </summary>
        static SetUnicastDiscoveryLinkMacsResponse ToSetResponse(GetUnicastDiscoveryLinkMacsRequest source) { return source.ToSetResponse(); }
        static SetUnicastDiscoveryLinkMacsRequest ToSetRequest(GetUnicastDiscoveryLinkMacsResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// The full list is the union of the ID, request and response lists. Each call returns
        /// fresh descriptor instances, so no state is shared between callers through them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                
                    new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),
                
                    new GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor(),
                
                    new GetUnicastDiscoveryLinkMacs_Response_LinkMacsFieldDescriptor(),

            };
        }


        /// <summary>
        /// The port is the only ID field. The request's SendResult compares it between request and
        /// response on success and throws IDFieldMismatchException if they differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                
                    new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),

            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                
                    new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),

            };
        }

        /// <summary>
        /// The response repeats the ID field and adds the count and the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                
                    new GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor(),
                
                    new GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor(),
                
                    new GetUnicastDiscoveryLinkMacs_Response_LinkMacsFieldDescriptor(),

            };
        }

        


    }

    /// <summary>
    /// Implements both the request-base and response-base overloads, because the port is carried on
    /// both sides of the exchange.
    /// </summary>
    internal class GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor : FieldDescriptor<PortLabel, GetUnicastDiscoveryLinkMacsRequestBase, GetUnicastDiscoveryLinkMacsResponseBase>
    {
        public GetUnicastDiscoveryLinkMacs_IDField_OltEponPortFieldDescriptor() : base("OltEponPort", "OLT EPON Port", "OLT EPON port") { }

        public override PortLabel GetValue(GetUnicastDiscoveryLinkMacsRequestBase parent)
        {
            
                return parent.OltEponPort;
        }
        public override void SetValue(GetUnicastDiscoveryLinkMacsRequestBase parent, PortLabel value)
        {
            
                parent.OltEponPort = value;
        }
        

        public override PortLabel GetValue(GetUnicastDiscoveryLinkMacsResponseBase parent)
        {
            
                return parent.OltEponPort;
        }
        public override void SetValue(GetUnicastDiscoveryLinkMacsResponseBase parent, PortLabel value)
        {
            
                parent.OltEponPort = value;
        }
        
    }

    /// <remarks>Calculated whenever the message is sent or required. Cannot be set.</remarks>
    internal class GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor : FieldDescriptor<byte, GetUnicastDiscoveryLinkMacsResponseBase>
    {
        public GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor() : base("LinkMacsCount", "Link Macs Count", "Number of elements in Link Macs") { }

        /// <summary>
        /// Returning false marks the count read-only, so no SetValue override is given; its value
        /// comes from the response object itself.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetUnicastDiscoveryLinkMacsResponseBase parent)
        {
            
                return parent.LinkMacsCount;
        }
        

    }

    internal class GetUnicastDiscoveryLinkMacs_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetUnicastDiscoveryLinkMacsResponseBase>
    {
        public GetUnicastDiscoveryLinkMacs_Response_LinkMacsFieldDescriptor() : base("LinkMacs", "Link Macs", "List of Link Macs") { }

        /// <summary>
        /// Only the third argument is supplied: a count descriptor, which ties the list to its
        /// element-count field. The other arguments are null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<MacAddress>(null, null,
                new GetUnicastDiscoveryLinkMacs_Response_LinkMacsCountFieldDescriptor(), null
            );
        }

        public override BoundedList<MacAddress> GetValue(GetUnicastDiscoveryLinkMacsResponseBase parent)
        {
            
                return parent.LinkMacs;
        }
        public override void SetValue(GetUnicastDiscoveryLinkMacsResponseBase parent, BoundedList<MacAddress> value)
        {
            
                parent.LinkMacs = value;
        }
        

    }
}
