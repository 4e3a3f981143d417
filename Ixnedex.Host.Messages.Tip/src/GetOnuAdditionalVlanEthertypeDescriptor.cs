/*
 * Describes message 163, which reads an ONU's alternate VLAN ethertype settings, to the message
 * framework. It does this through overridden MessageDescriptor members: the request and response
 * types, names, category, field lists and converters. The nested field descriptors read and write
 * single fields on a parent object. Each one tests the parent's runtime type against the Get and
 * Set message classes that carry that field, then casts to it. The converters hand a Get request
 * or response to that object's own ToSetResponse or ToSetRequest method, so a read result can
 * become a Set message with the same values. Every field list is built fresh on each call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Internal and sealed, so it is created only inside this assembly and cannot be subclassed.
    /// The framework reads it through the MessageDescriptor members it overrides.
    /// </summary>
    internal sealed class GetOnuAdditionalVlanEthertypeDescriptor : MessageDescriptor {

        /// <inheritdoc />
        public override Type RequestType {
            get {
                // The request class declared here builds its SendResult from a new
                // GetOnuAdditionalVlanEthertypeResponse, the same type ResponseType returns below.
                return typeof(GetOnuAdditionalVlanEthertypeRequest);
            }
        }

        /// <inheritdoc />
        public override Type ResponseType {
            get {
                return typeof(GetOnuAdditionalVlanEthertypeResponse);
            }
        }

        /// <inheritdoc />
        public override ushort MessageID {
            get {
                // Must equal the 163 returned by IMessagePart.MessageID in
                // GetOnuAdditionalVlanEthertypeRequest and GetOnuAdditionalVlanEthertypeResponse.
                // Changing one without the others leaves the descriptor and the messages
                // disagreeing.
                return 163;
            }
        }

        /// <inheritdoc />
        public override string ShortName {
            get {
                return "GetOnuAdditionalVlanEthertype";
            }
        }

        /// <inheritdoc />
        public override string LongName {
            get {
                return "Get ONU Additional VLAN Ethertype";
            }
        }

        /// <inheritdoc />
        public override string Description {
            get {
                return "Allows host to define VLAN type other than 0x8100 for ONU";
            }
        }

        /// <inheritdoc />
        public override ICategory Category {
            get {
                // Only the category object differs here from the Layer3 category used by the DHCP
                // option 82 descriptor.
                return Categories.NetworkParams;
            }
        }

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // One converter, from a Get request to a Set response, through the request's
                // ToSetResponse. That method copies only a clone of Onu, because the Get request
                // has no other field to carry over.
                return new IMessageConverter[] {
                           new MessageConverter<GetOnuAdditionalVlanEthertypeRequest, SetOnuAdditionalVlanEthertypeResponse>(
                               "To Set ONU Additional VLAN Ethertype Response",
                               164,
                               ToSetResponse),
                       };
            }
        }

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                // One converter, from a Get response to a Set request, through the response's
                // ToSetRequest. That method copies a cloned Onu plus AltEthType, UseUp and
                // UseDown, so a value that was read can be sent back as a Set unchanged.
                return new IMessageConverter[] {
                           new MessageConverter<GetOnuAdditionalVlanEthertypeResponse, SetOnuAdditionalVlanEthertypeRequest>(
                               "To Set ONU Additional VLAN Ethertype Request",
                               164,
                               ToSetRequest),
                       };
            }
        }

        /// <summary>
        /// Static adapter matching the single-argument delegate that MessageConverter is given; it
        /// only forwards to the message's own method. A null source throws NullReferenceException
        /// on the call.
        /// </summary>
        private static SetOnuAdditionalVlanEthertypeResponse ToSetResponse(GetOnuAdditionalVlanEthertypeRequest source) {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Same adapter pattern for the response direction; the clone inside ToSetRequest keeps the
        /// new request's Onu from sharing the MacAddress instance of the source.
        /// </summary>
        private static SetOnuAdditionalVlanEthertypeRequest ToSetRequest(GetOnuAdditionalVlanEthertypeResponse source) {
            return source.ToSetRequest();
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Lists fields in the order the response's Pack writes them: Onu (6 bytes), AltEthType
            // (2), UseUp (1), UseDown (1). That totals 10 bytes, the value
            // GetOnuAdditionalVlanEthertypeResponse.GetByteLength returns.
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor(), new AltEthTypeResponseFieldDescriptor(), new UseUpResponseFieldDescriptor(), new UseDownResponseFieldDescriptor()
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            // Onu is the only ID field. On success,
            // GetOnuAdditionalVlanEthertypeRequest.SendResult checks that the response's Onu
            // equals the request's and throws IDFieldMismatchException otherwise.
            return new IFieldDescriptor[] {
                       new OnuIDFieldDescriptor(),
                   };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            // The request holds only the ONU address, matching its GetByteLength of 6.
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor()
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            // Same four fields as GetAllFields, since the response carries every field of this
            // message.
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor(), new AltEthTypeResponseFieldDescriptor(), new UseUpResponseFieldDescriptor(), new UseDownResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Onu exists on all four Get and Set request and response types, so this descriptor
        /// accepts any of them as parent.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "Onu";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "ONU";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "ONU in question";
                }
            }

            /// <inheritdoc />
            public override MacAddress GetValue(object parent) {
                // Null is rejected first with ArgumentNullException, before any type test can run.
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Tests run in order and the first match wins. IsAssignableFrom would also accept
                // subclasses, but the Get request and response classes are sealed, so for them the
                // match is on the exact type.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuAdditionalVlanEthertypeRequest)parent).Onu;
                }

                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuAdditionalVlanEthertypeResponse)parent).Onu;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuAdditionalVlanEthertypeRequest)parent).Onu;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuAdditionalVlanEthertypeResponse)parent).Onu;
                }

                // Reached for any parent that is none of the four types, for example a message
                // descriptor or a message of another id.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, MacAddress value) {
                // Writes go through each message's Onu setter. The Get request and response
                // setters throw ArgumentNullException for a null value.
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Same type order as GetValue, so a parent is read and written through the same
                // cast.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuAdditionalVlanEthertypeRequest)parent).Onu = value;
                    return;
                }

                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuAdditionalVlanEthertypeResponse)parent).Onu = value;
                    return;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuAdditionalVlanEthertypeRequest)parent).Onu = value;
                    return;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuAdditionalVlanEthertypeResponse)parent).Onu = value;
                    return;
                }

                // A parent of any other type leaves nothing changed and throws ArgumentException.
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// AltEthType exists only on the Get response and the Set request, so only those two
        /// parents are accepted. For example, GetValue with a GetOnuAdditionalVlanEthertypeRequest
        /// fails both tests and throws ArgumentException.
        /// </summary>
        private class AltEthTypeResponseFieldDescriptor : FieldDescriptor<UInt16> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "AltEthType";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "Alt Eth Type";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "Alternate VLAN type (in addition to 0x8100) that ONU will recognize as VLAN";
                }
            }

            /// <inheritdoc />
            public override UInt16 GetValue(object parent) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // The response packs this UInt16 as two bytes with BinaryWriter.Write, which
                // writes little-endian, and reads it back with ReadUInt16.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuAdditionalVlanEthertypeResponse)parent).AltEthType;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuAdditionalVlanEthertypeRequest)parent).AltEthType;
                }

                // Also reached for the Get request and Set response, which have no AltEthType.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, UInt16 value) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // No range check: any UInt16 from 0 to 65535 is stored as given.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuAdditionalVlanEthertypeResponse)parent).AltEthType = value;
                    return;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuAdditionalVlanEthertypeRequest)parent).AltEthType = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Same two-parent pattern as AltEthType, for the UseUp flag. It is packed right after
        /// AltEthType.
        /// </summary>
        private class UseUpResponseFieldDescriptor : FieldDescriptor<Boolean> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "UseUp";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "Use Up";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "Use this VLAN type to tag upstream";
                }
            }

            /// <inheritdoc />
            public override Boolean GetValue(object parent) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Packed as one byte by BinaryWriter.Write(bool): 1 for true, 0 for false.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuAdditionalVlanEthertypeResponse)parent).UseUp;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuAdditionalVlanEthertypeRequest)parent).UseUp;
                }

                // The Get request and Set response are rejected here, as for AltEthType.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, bool value) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Any bool is stored directly; nothing ties UseUp to UseDown or to AltEthType.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuAdditionalVlanEthertypeResponse)parent).UseUp = value;
                    return;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuAdditionalVlanEthertypeRequest)parent).UseUp = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Mirror of UseUpResponseFieldDescriptor for the UseDown flag, which is the last byte of
        /// the 10-byte response.
        /// </summary>
        private class UseDownResponseFieldDescriptor : FieldDescriptor<Boolean> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "UseDown";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "Use Down";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "Use this VLAN type to tag downstream";
                }
            }

            /// <inheritdoc />
            public override Boolean GetValue(object parent) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Read back by ReadBoolean in Unpack, which treats any nonzero byte as true.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuAdditionalVlanEthertypeResponse)parent).UseDown;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuAdditionalVlanEthertypeRequest)parent).UseDown;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, bool value) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Same order and set of accepted parents as GetValue above.
                if(parent != null && typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuAdditionalVlanEthertypeResponse)parent).UseDown = value;
                    return;
                }

                if(parent != null && typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuAdditionalVlanEthertypeRequest)parent).UseDown = value;
                    return;
                }

                // Thrown for any parent other than the Get response or Set request.
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
    }
}
