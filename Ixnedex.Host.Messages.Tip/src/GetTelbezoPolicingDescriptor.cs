/*
 * Describes message 270 to the message framework: its request and response types, ID, names,
 * category, field descriptors and converters. The request carries only a target ONU port. The
 * response carries that port plus an enabled flag and three 24-bit values. Each value has a field
 * descriptor that reads or writes it on a message object by testing the object's runtime type, so
 * one descriptor serves every Get and Set message type (ID 271) that has that property. The
 * converters turn a Get request into a Set response and a Get response into a Set request. Every
 * property and field-list method builds new arrays and descriptor instances on each call, and they
 * share no state.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetTelbezoPolicingDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetTelbezoPolicingRequest); } }

        public override Type ResponseType { get { return typeof(GetTelbezoPolicingResponse); } }

        /// <summary>
        /// Message 270 pairs with 271, the ID the converters below give as the target for both Set
        /// message types.
        /// </summary>
        public override ushort MessageID { get { return 270; } }

        public override string ShortName { get { return "GetTelbezoPolicing"; } }

        public override string LongName { get { return "TELBEZO Get Policing"; } }

        public override string Description { get { return "Manage the policing policy of an ONU ethernet port"; } }

        public override ICategory Category { get { return Categories.Telbezo; } }

        /// <summary>
        /// Starts from a Get request, which holds only TargetPort. The Set response it produces
        /// therefore carries nothing but that port. The string is the converter's display name and
        /// 271 is the target message ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoPolicingRequest, SetTelbezoPolicingResponse>(
                        "To TELBEZO Set Policing Response", 271, ToSetResponse),
                };
            }
        }

        /// <summary>
        /// Turns a received Get response, which holds the port and all four policing values, into a
        /// Set request. This is the reverse of SetTelbezoPolicingRequest.ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoPolicingResponse, SetTelbezoPolicingRequest>(
                        "To TELBEZO Set Policing Request", 271, ToSetRequest),
                };
            }
        }

        /// <summary>
        /// Static method groups match the converter's delegate from source type to target type; the
        /// conversion itself is done by the message class.
        /// </summary>
        private static SetTelbezoPolicingResponse ToSetResponse(GetTelbezoPolicingRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetTelbezoPolicingRequest ToSetRequest(GetTelbezoPolicingResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists TargetPort first and then the four values. This list and GetResponseFields hold
        /// the same five descriptors in the same order, because the response carries every field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new PolicingEnabledResponseFieldDescriptor(),
                new CirResponseFieldDescriptor(),
                new PoliceBucketResponseFieldDescriptor(),
                new ExtraBucketResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort alone identifies which port the message is about; the four value fields are
        /// left out so they are not treated as identity.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The Get request carries only the port. The value descriptors would throw
        /// ArgumentException for a GetTelbezoPolicingRequest, so they must not be listed here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new PolicingEnabledResponseFieldDescriptor(),
                new CirResponseFieldDescriptor(),
                new PoliceBucketResponseFieldDescriptor(),
                new ExtraBucketResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The only descriptor accepted by all four message types, since each has a TargetPort
        /// property. The same descriptor can therefore read a port from a Get message and write it
        /// into a Set message.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName { get { return "TargetPort"; } }

            public override string LongName { get { return "Target Port"; } }

            public override string Description { get { return "Target ONU port"; } }

            /// <summary>
            /// Tests the parent against each of the four message classes in turn and casts to read
            /// its TargetPort. Null throws ArgumentNullException, and any other type throws
            /// ArgumentException rather than returning a default port.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingRequest)
                    return ((GetTelbezoPolicingRequest)parent).TargetPort;
                if (parent is GetTelbezoPolicingResponse)
                    return ((GetTelbezoPolicingResponse)parent).TargetPort;
                if (parent is SetTelbezoPolicingRequest)
                    return ((SetTelbezoPolicingRequest)parent).TargetPort;
                if (parent is SetTelbezoPolicingResponse)
                    return ((SetTelbezoPolicingResponse)parent).TargetPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type chain as GetValue. For the two Set types, a null value is also
            /// rejected by their TargetPort setter with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingRequest)
                    ((GetTelbezoPolicingRequest)parent).TargetPort = value;
                else if (parent is GetTelbezoPolicingResponse)
                    ((GetTelbezoPolicingResponse)parent).TargetPort = value;
                else if (parent is SetTelbezoPolicingRequest)
                    ((SetTelbezoPolicingRequest)parent).TargetPort = value;
                else if (parent is SetTelbezoPolicingResponse)
                    ((SetTelbezoPolicingResponse)parent).TargetPort = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts only GetTelbezoPolicingResponse and SetTelbezoPolicingRequest, the two types
        /// that carry the policing values. Passing the Get request or the Set response throws
        /// ArgumentException.
        /// </summary>
        private class PolicingEnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName { get { return "PolicingEnabled"; } }

            public override string LongName { get { return "Policing Enabled"; } }

            public override string Description { get { return "Port policing enabled"; } }

            /// <summary>
            /// Both checked types expose PolicingEnabled directly, so after the null check the
            /// value is read without conversion.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    return ((GetTelbezoPolicingResponse)parent).PolicingEnabled;
                if (parent is SetTelbezoPolicingRequest)
                    return ((SetTelbezoPolicingRequest)parent).PolicingEnabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    ((GetTelbezoPolicingResponse)parent).PolicingEnabled = value;
                else if (parent is SetTelbezoPolicingRequest)
                    ((SetTelbezoPolicingRequest)parent).PolicingEnabled = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Uses the same two-type dispatch as PolicingEnabled. The value is a UInt24, which the Set
        /// request packs as three bytes.
        /// </summary>
        private class CirResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName { get { return "Cir"; } }

            public override string LongName { get { return "Cir"; } }

            public override string Description { get { return "Committed information rate in Kbps"; } }

            public override UInt24 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    return ((GetTelbezoPolicingResponse)parent).Cir;
                if (parent is SetTelbezoPolicingRequest)
                    return ((SetTelbezoPolicingRequest)parent).Cir;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    ((GetTelbezoPolicingResponse)parent).Cir = value;
                else if (parent is SetTelbezoPolicingRequest)
                    ((SetTelbezoPolicingRequest)parent).Cir = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes PoliceBucket on the same two value-carrying types, also as a UInt24.
        /// </summary>
        private class PoliceBucketResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName { get { return "PoliceBucket"; } }

            public override string LongName { get { return "Police Bucket"; } }

            public override string Description { get { return "Depth of this token bucket"; } }

            public override UInt24 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    return ((GetTelbezoPolicingResponse)parent).PoliceBucket;
                if (parent is SetTelbezoPolicingRequest)
                    return ((SetTelbezoPolicingRequest)parent).PoliceBucket;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    ((GetTelbezoPolicingResponse)parent).PoliceBucket = value;
                else if (parent is SetTelbezoPolicingRequest)
                    ((SetTelbezoPolicingRequest)parent).PoliceBucket = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The last of the four value descriptors. Like the others, it throws ArgumentNullException
        /// for a null parent and ArgumentException for any parent other than the two value-carrying
        /// types.
        /// </summary>
        private class ExtraBucketResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName { get { return "ExtraBucket"; } }

            public override string LongName { get { return "Extra Bucket"; } }

            public override string Description { get { return "Extra burst size"; } }

            public override UInt24 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    return ((GetTelbezoPolicingResponse)parent).ExtraBucket;
                if (parent is SetTelbezoPolicingRequest)
                    return ((SetTelbezoPolicingRequest)parent).ExtraBucket;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The if/else chain assigns exactly one property, or throws before anything is
            /// changed.
            /// </summary>
            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetTelbezoPolicingResponse)
                    ((GetTelbezoPolicingResponse)parent).ExtraBucket = value;
                else if (parent is SetTelbezoPolicingRequest)
                    ((SetTelbezoPolicingRequest)parent).ExtraBucket = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
