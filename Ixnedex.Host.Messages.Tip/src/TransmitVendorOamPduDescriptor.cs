/*
 * Describes the TransmitVendorOamPdu message, ID 0x004A, to the message framework: its types,
 * names, category and fields, with empty converter lists. Link is the ID field, and one descriptor
 * serves it for both request and response. ToSend has a separate descriptor for each side, and
 * each one is bound to a single message type. Writes go through the message properties, so the
 * null and bounds checks in the Link and ToSend setters apply to values set here. Both ToSend
 * descriptors are marked FieldDisplayMode.ReadOnly and describe their contents as a list of bytes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Descriptor for the TransmitVendorOamPdu message (Command ID: 0x4A).</summary>
    internal sealed class TransmitVendorOamPduDescriptor : MessageDescriptor
    {
        /// <inheritdoc />
        public override Type RequestType => typeof(TransmitVendorOamPduRequest);

        /// <inheritdoc />
        public override Type ResponseType => typeof(TransmitVendorOamPduResponse);

        /// <inheritdoc />
        public override ushort MessageID => 0x004A;

        /// <inheritdoc />
        public override string ShortName => "TransmitVendorOamPdu";

        /// <inheritdoc />
        public override string LongName => "Transmit Vendor OAM PDU";

        /// <inheritdoc />
        public override string Description => @"Send vendor OAM pdu";

        /// <inheritdoc />
        public override ICategory Category => Categories.OltLowLevel;

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[0];

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[0];

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Both ToSend descriptors appear here and carry the same ShortName, LongName and
            // Description; they differ only in which message type they accept.
            return new IFieldDescriptor[]
                       {
                           new LinkIDFieldDescriptor(), 
                           new ToSendRequestFieldDescriptor(), 
                           new ToSendResponseFieldDescriptor(), 
                       };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Link is the only ID field. The request's SendResult checks this same field and
            // throws IDFieldMismatchException when a successful response's Link differs from the
            // request's.
            return new IFieldDescriptor[]
            {
                new LinkIDFieldDescriptor(), 
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request fields pair Link with the ToSend descriptor bound to
            // TransmitVendorOamPduRequest.
            return new IFieldDescriptor[]
            {
                new LinkIDFieldDescriptor(), 
                new ToSendRequestFieldDescriptor(), 
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response fields pair Link with the ToSend descriptor bound to
            // TransmitVendorOamPduResponse, so each list's ToSend descriptor fits its own message.
            return new IFieldDescriptor[]
            {
                new LinkIDFieldDescriptor(), 
                new ToSendResponseFieldDescriptor(), 
            };
        }

        /// <summary>Provides access to the Link field of the TransmitVendorOamPdu message.</summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            /// <inheritdoc />
            public override string ShortName => "Link";

            /// <inheritdoc />
            public override string LongName => "Link";

            /// <inheritdoc />
            public override string Description => "Target link";

            /// <inheritdoc />
            public override MacAddress GetValue(object parent)
            {
                // A null parent fails first with ArgumentNullException, before any type test.
                if (parent == null) throw new ArgumentNullException("parent");

                // Link exists on both message types, so one descriptor serves request and response
                // alike.
                if (parent is TransmitVendorOamPduRequest)
                    return ((TransmitVendorOamPduRequest)parent).Link;
                if (parent is TransmitVendorOamPduResponse)
                    return ((TransmitVendorOamPduResponse)parent).Link;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, MacAddress value)
            {
                // The value is assigned through the Link property, so a null value throws
                // ArgumentNullException in the message's setter, not here.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is TransmitVendorOamPduRequest)
                {
                    ((TransmitVendorOamPduRequest)parent).Link = value;
                    return;
                }
                if (parent is TransmitVendorOamPduResponse)
                {
                    ((TransmitVendorOamPduResponse)parent).Link = value;
                    return;
                }
                // Other message types are rejected and nothing is assigned.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>Provides access to the ToSend field of the TransmitVendorOamPdu message.</summary>
        private class ToSendRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            /// <inheritdoc />
            public override string ShortName => "ToSend";

            /// <inheritdoc />
            public override string LongName => "To Send";

            /// <inheritdoc />
            public override string Description => "Frame contents";

            /// <inheritdoc />
            public override FieldDisplayMode DisplayMode => FieldDisplayMode.ReadOnly;

            /// <inheritdoc />
            public override IListFieldInfo GetListInfo()
            {
                // Returns a new list info on each call, describing the entries as bytes.
                return new ListFieldInfo<byte>();
            }

            /// <inheritdoc />
            public override BoundedList<byte> GetValue(object parent)
            {
                // A null parent fails before the type test.
                if (parent == null) throw new ArgumentNullException("parent");

                // Only the request type is accepted. A TransmitVendorOamPduResponse throws
                // ArgumentException here and needs ToSendResponseFieldDescriptor instead.
                if (parent is TransmitVendorOamPduRequest)
                    return ((TransmitVendorOamPduRequest)parent).ToSend;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // The request's ToSend setter throws on null, and also on a list whose
                // MinimumEntries or MaximumEntries differ from the current list's. A new list must
                // therefore have the same bounds.
                if (parent is TransmitVendorOamPduRequest)
                {
                    ((TransmitVendorOamPduRequest)parent).ToSend = value;
                    return;
                }
                // Reached for any type other than the request; nothing is assigned.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>Provides access to the ToSend field of the TransmitVendorOamPdu message.</summary>
        private class ToSendResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            /// <inheritdoc />
            public override string ShortName => "ToSend";

            /// <inheritdoc />
            public override string LongName => "To Send";

            /// <inheritdoc />
            public override string Description => "Frame contents";

            /// <inheritdoc />
            public override FieldDisplayMode DisplayMode => FieldDisplayMode.ReadOnly;

            /// <inheritdoc />
            public override IListFieldInfo GetListInfo()
            {
                // Returns the same kind of list info as the request-side descriptor.
                return new ListFieldInfo<byte>();
            }

            /// <inheritdoc />
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Only the response type is accepted. A request throws ArgumentException here and
                // needs ToSendRequestFieldDescriptor instead.
                if (parent is TransmitVendorOamPduResponse)
                    return ((TransmitVendorOamPduResponse)parent).ToSend;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // The response's ToSend setter applies the same rule: no null, and bounds equal to
                // the current list's, or it throws.
                if (parent is TransmitVendorOamPduResponse)
                {
                    ((TransmitVendorOamPduResponse)parent).ToSend = value;
                    return;
                }
                // Any parent that is not the response ends here with nothing written.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
