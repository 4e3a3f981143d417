/*
 * Describes message 307 to the message framework: its request and response types, names, category,
 * the fields each side carries, and converters to the related Get message 306. The framework reads
 * and writes each field through the nested field descriptors. Each descriptor takes an untyped
 * message object, tests it against each message type it supports in turn, and reads or assigns the
 * matching property. The request carries the target port, a reserved byte and the strip flag. The
 * response carries only the target port, which is also the single ID field.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class SetTelbezoPortMulticastStrippingDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetTelbezoPortMulticastStrippingRequest); } }
        public override Type ResponseType { get { return typeof(SetTelbezoPortMulticastStrippingResponse); } }

        public override UInt16 MessageID { get { return 307; } }
        public override String ShortName { get { return "SetTelbezoPortMulticastStripping"; } }
        public override String LongName { get { return "TELBEZO Set Port Multicast Stripping"; } }
        public override String Description { get { return "Manage TELBEZO ONU port multicast parameters"; } }
        
        public override ICategory Category { get { return Categories.Telbezo; } }

        /// <summary>
        /// Offers one conversion: a Set request becomes a Get response for message 306, built by
        /// the request's own ToGetResponse. A new array and converter are built every time this
        /// property is read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezoPortMulticastStrippingRequest, GetTelbezoPortMulticastStrippingResponse>("To TELBEZO Get Port Multicast Stripping Response", 306, ToGetResponse)};
            }
        }
        /// <summary>
        /// The reverse direction turns a Set response, which holds only the port, into a Get
        /// request for message 306 through the response's ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezoPortMulticastStrippingResponse, GetTelbezoPortMulticastStrippingRequest>("To TELBEZO Get Port Multicast Stripping Request", 306, ToGetRequest)};
            }
        }
        
        /// <summary>
        /// These are static so they can be passed as delegates to the MessageConverter constructors
        /// above without capturing any descriptor instance.
        /// </summary>
        private static GetTelbezoPortMulticastStrippingResponse ToGetResponse(SetTelbezoPortMulticastStrippingRequest source) { return source.ToGetResponse(); }
        private static GetTelbezoPortMulticastStrippingRequest ToGetRequest(SetTelbezoPortMulticastStrippingResponse source) { return source.ToGetRequest(); }

        /// <summary>
        /// Lists every field the message defines, in this order, and matches GetRequestFields
        /// because all three fields travel in the request. Each call builds fresh descriptor
        /// instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor(),
                new ReservedResponseFieldDescriptor(),
                new StripVlanTagResponseFieldDescriptor()};
        }

        /// <summary>
        /// Only the target port is an ID field, so it is the only value expected to be the same in
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor(),
                new ReservedResponseFieldDescriptor(),
                new StripVlanTagResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// The response echoes only the target port. Asking the Reserved or StripVlanTag
        /// descriptors about a Set response throws ArgumentException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor()};
        }


        /// <summary>
        /// Reads and writes TargetPort on all four Get and Set request and response types of
        /// messages 306 and 307, so the same field can be reached on any of them.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override String ShortName { get { return "TargetPort"; } }
            public override String LongName { get { return "Target Port"; } }
            public override String Description { get { return "Target ONU port"; } }

            public override TelbezoOnuPortLabel GetValue(Object parent)
            {
                // A null parent is rejected with ArgumentNullException before any type test.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // IsAssignableFrom on the runtime type accepts the class itself or anything
                // derived from it. The first matching test wins and the rest are skipped.
                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoPortMulticastStrippingRequest) parent).TargetPort; }
                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoPortMulticastStrippingResponse) parent).TargetPort; }
                if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { return ((SetTelbezoPortMulticastStrippingRequest) parent).TargetPort; }
                if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { return ((SetTelbezoPortMulticastStrippingResponse) parent).TargetPort; }
                
                // Any other object ends here, including a message with a different ID.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // The label reference is handed to the property as given; this descriptor makes no
                // copy.
                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPortMulticastStrippingRequest) parent).TargetPort = value; return; }
                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPortMulticastStrippingResponse) parent).TargetPort = value; return; }
                if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPortMulticastStrippingRequest) parent).TargetPort = value; return; }
                if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPortMulticastStrippingResponse) parent).TargetPort = value; return; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only the Get response and the Set request carry this byte. Get requests and Set
        /// responses fall through to ArgumentException.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "Reserved"; } }
            public override String LongName { get { return "Reserved"; } }
            public override String Description { get { return "Reserved -- set to 0"; } }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // Tested in the same order as SetValue below: Get response first, then Set
                // request.
                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoPortMulticastStrippingResponse) parent).Reserved; }
	            if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { return ((SetTelbezoPortMulticastStrippingRequest) parent).Reserved; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPortMulticastStrippingResponse) parent).Reserved = value; return; }
                if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPortMulticastStrippingRequest) parent).Reserved = value; return; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The flag is stored only on the Get response and the Set request. As with Reserved, the
        /// two port-only message types are refused.
        /// </summary>
        private class StripVlanTagResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName { get { return "StripVlanTag"; } }
            public override String LongName { get { return "Strip Vlan Tag"; } }
            public override String Description { get { return "Whether or not to strip VLAN tags"; } }

            public override Boolean GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoPortMulticastStrippingResponse) parent).StripVlanTag; }
	            if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { return ((SetTelbezoPortMulticastStrippingRequest) parent).StripVlanTag; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the flag onto the message object in place, so the caller keeps using the same
            /// object.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if ((parent != null) && typeof(GetTelbezoPortMulticastStrippingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPortMulticastStrippingResponse) parent).StripVlanTag = value; return; }
                if ((parent != null) && typeof(SetTelbezoPortMulticastStrippingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPortMulticastStrippingRequest) parent).StripVlanTag = value; return; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
