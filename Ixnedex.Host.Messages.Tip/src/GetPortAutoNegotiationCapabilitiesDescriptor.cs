/*
 * Describes the get-port-auto-negotiation-capabilities message pair to the framework and links it
 * to the matching set message. The request carries only the ONU port; the response adds the
 * current and physical capability bitmaps. The converters turn a get request into a set response
 * and a get response into a set request, both tagged with target ID 0x0081, by calling
 * ToSetResponse and ToSetRequest on the message objects. The field descriptors reach properties on
 * the get and set types through an untyped parent, test its runtime type, and throw
 * ArgumentException when none of the listed types match.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetPortAutoNegotiationCapabilitiesDescriptor : MessageDescriptor
    {
        public
        override Type RequestType { get { return typeof(GetPortAutoNegotiationCapabilitiesRequest); } }
        public
        override Type ResponseType { get { return typeof(GetPortAutoNegotiationCapabilitiesResponse); } }
        /// <summary>
        /// 0x0080 is decimal 128, the same value the request and response report through
        /// IMessagePart.MessageID.
        /// </summary>
        public
        override ushort MessageID { get { return 0x0080; } }
        public
        override string ShortName { get { return "GetPortAutoNegotiationCapabilities"; } }
        public
        override string LongName { get { return "Get Port Auto Negotiation Capabilities"; } }
        public
        override string Description { get { return "Manage ONU port auto-negotiation capabilities"; } }
        public
        override ICategory Category { get { return Categories.PortManagement; } }
        public
        override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a get request into a set response. The 0x0081 passed here is the ID of
                // the target message, not the ID of this descriptor.
                return new IMessageConverter[] {
                    new MessageConverter<GetPortAutoNegotiationCapabilitiesRequest, SetPortAutoNegotiationCapabilitiesResponse>("To Set Port Auto Negotiation Capabilities Response", 0x0081, ToSetResponse),
                };
            }
        }
        public
        override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converts a get response into a set request that carries the response's OnuPort
                // and CurrentCaps.
                return new IMessageConverter[] {
                    new MessageConverter<GetPortAutoNegotiationCapabilitiesResponse, SetPortAutoNegotiationCapabilitiesRequest>("To Set Port Auto Negotiation Capabilities Request", 0x0081, ToSetRequest),
                };
            }
        }
        /// <summary>
        /// These wrappers give the converters static delegates. ToSetResponse puts only a clone of
        /// OnuPort into the new set response.
        /// </summary>
        private static SetPortAutoNegotiationCapabilitiesResponse ToSetResponse(GetPortAutoNegotiationCapabilitiesRequest source) { return source.ToSetResponse(); }
        /// <summary>
        /// ToSetRequest clones OnuPort and copies CurrentCaps; PhysicalCaps is not copied into the
        /// set request.
        /// </summary>
        private static SetPortAutoNegotiationCapabilitiesRequest ToSetRequest(GetPortAutoNegotiationCapabilitiesResponse source) { return source.ToSetRequest(); }
        public
        override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // GetAllFields lists the three fields in a different order from GetResponseFields, and
            // the request side uses only OnuPort.
            return new IFieldDescriptor[] {
                new PhysicalCapsResponseFieldDescriptor(),
                new OnuPortIDFieldDescriptor(),
                new CurrentCapsRequestFieldDescriptor()
            };
        }
        public
        override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // OnuPort is the ID field. SendResult in the request type throws
            // IDFieldMismatchException when a successful response's OnuPort differs from the
            // request's.
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor()
            };
        }
        public
        override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A get request carries nothing beyond the port to query.
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor()
            };
        }
        public
        override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response returns the port plus both capability bitmaps. Unpack reads these
            // bitmaps as two UInt16 values, current first and physical second.
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new CurrentCapsRequestFieldDescriptor(),
                new PhysicalCapsResponseFieldDescriptor()
            };
        }
        /// <summary>
        /// Reads and writes the physical capability bitmap, which only the get response is checked
        /// for. Any other parent, including a set request, gets ArgumentException.
        /// </summary>
        private
        class PhysicalCapsResponseFieldDescriptor : FieldDescriptor<OnuAutoNegoCaps>
        {
            public
            override string ShortName { get { return "PhysicalCaps"; } }
            public
            override string LongName { get { return "Physical Caps"; } }
            public
            override string Description { get { return "Bitmap of physical capabilities"; } }
            public
            override OnuAutoNegoCaps GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) return ((GetPortAutoNegotiationCapabilitiesResponse)parent).PhysicalCaps;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public
            override void SetValue(object parent, OnuAutoNegoCaps value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) { ((GetPortAutoNegotiationCapabilitiesResponse)parent).PhysicalCaps = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Covers the OnuPort property on all four types of the get and set pairs, so one
        /// descriptor serves either side of either message.
        /// </summary>
        private
        class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public
            override string ShortName { get { return "OnuPort"; } }
            public
            override string LongName { get { return "ONU Port"; } }
            public
            override string Description { get { return "ONU port to manage"; } }
            public
            override PortLabel GetValue(object parent)
            {
                // Null is rejected first. After that the four type checks run in order, and the
                // first match decides the cast.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType())) return ((SetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort;
                if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) return ((SetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort;
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType())) return ((GetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort;
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) return ((GetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort;
                // Reached only when the parent is none of the four types, for example a
                // DeletePriorityVlanRequest.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public
            override void SetValue(object parent, PortLabel value)
            {
                // A null PortLabel passed for a get request or response reaches that type's
                // OnuPort setter, which throws ArgumentNullException.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType())) { ((SetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort = value; return; }
                if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) { ((SetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort = value; return; }
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType())) { ((GetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort = value; return; }
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) { ((GetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Handles the current capability bitmap. Only the set request and the get response are
        /// checked for it, so a get request or set response parent is rejected.
        /// </summary>
        private
        class CurrentCapsRequestFieldDescriptor : FieldDescriptor<OnuAutoNegoCaps>
        {
            public
            override string ShortName { get { return "CurrentCaps"; } }
            public
            override string LongName { get { return "Current Caps"; } }
            public
            override string Description { get { return "Bitmap of current capabilities"; } }
            public
            override OnuAutoNegoCaps GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType())) return ((SetPortAutoNegotiationCapabilitiesRequest)parent).CurrentCaps;
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) return ((GetPortAutoNegotiationCapabilitiesResponse)parent).CurrentCaps;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public
            override void SetValue(object parent, OnuAutoNegoCaps value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Flag combinations are stored exactly as given, because no value check is made
                // here before the assignment.
                if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType())) { ((SetPortAutoNegotiationCapabilitiesRequest)parent).CurrentCaps = value; return; }
                if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType())) { ((GetPortAutoNegotiationCapabilitiesResponse)parent).CurrentCaps = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
