/*
 * Describes message 502 to the message framework: it names the Get request and response classes,
 * the message's names and category, and how each field is read from or written to a message
 * object. Each nested field descriptor accepts any object of the Get/Set request/response types
 * that carries its field, tests the object's type in a fixed order and casts on the first match.
 * Converters turn a Get request into a Set response and a Get response into a Set request (message
 * 503) by calling conversion methods on the message objects. DestID is the only ID and request
 * field, while the response lists DestID, DataCount and Data.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Binds message ID 502 to GetIpv4DhcpOption82DataForDestinationRequest and its response type;
    /// the framework reads the overrides below to name, group, convert and walk the fields of that
    /// pair.
    /// </summary>
    internal sealed class GetIpv4DhcpOption82DataForDestinationDescriptor : MessageDescriptor
    {

        public override Type RequestType
        {
            get { return typeof(GetIpv4DhcpOption82DataForDestinationRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetIpv4DhcpOption82DataForDestinationResponse); }
        }

        public override ushort MessageID
        {
            // The Set descriptor's converters target 502, so this number and theirs must stay in
            // step.
            get { return 502; }
        }

        public override string ShortName
        {
            get { return "GetIpv4DhcpOption82DataForDestination"; }
        }

        public override string LongName
        {
            get { return "Get IPv4 DHCP Option 82 Data for Destination"; }
        }
        public override string Description { get { return "Destination-based DHCP Option 82 data"; } }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Yields a Set response (ID 503), a type whose Pack writes only DestID, so the
                // result can carry nothing beyond the DestID; the conversion is done by the
                // request's ToSetResponse.
                return new IMessageConverter[]
                        {
                            new MessageConverter<GetIpv4DhcpOption82DataForDestinationRequest, SetIpv4DhcpOption82DataForDestinationResponse>(
                                "To Set IPv4 DHCP Option 82 Data for Destination Response", 503,
                                new MessagePartConverter<GetIpv4DhcpOption82DataForDestinationRequest, SetIpv4DhcpOption82DataForDestinationResponse>(ToSetResponse))
                        };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Yields a Set request (ID 503), which holds DestID and Data, the same fields this
                // response exposes below; the copying is done by the response's ToSetRequest.
                return new IMessageConverter[]
                        {
                            new MessageConverter<GetIpv4DhcpOption82DataForDestinationResponse, SetIpv4DhcpOption82DataForDestinationRequest>(
                                "To Set IPv4 DHCP Option 82 Data for Destination Request", 503,
                                new MessagePartConverter<GetIpv4DhcpOption82DataForDestinationResponse, SetIpv4DhcpOption82DataForDestinationRequest>(ToSetRequest))
                        };
            }
        }

        /// <summary>
        /// Adapter with the delegate shape MessagePartConverter expects; it only forwards the call.
        /// </summary>
        private static SetIpv4DhcpOption82DataForDestinationResponse ToSetResponse(GetIpv4DhcpOption82DataForDestinationRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetIpv4DhcpOption82DataForDestinationRequest ToSetRequest(GetIpv4DhcpOption82DataForDestinationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// DestID accessor for all four message types of the 502/503 pair, since each carries a
        /// DestID; types are tested in the order listed and the first match wins.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {

            public override string ShortName
            {
                get { return "DestID"; }
            }

            public override string LongName
            {
                get { return "Dest I D"; }
            }

            public override string Description { get { return "Target destination ID"; } }

            public override ushort GetValue(object parent)
            {
                // Null gets ArgumentNullException here, kept apart from an object of the wrong
                // type, which falls through to the ArgumentException at the end.
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpOption82DataForDestinationRequest)parent).DestID; }
                if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpOption82DataForDestinationResponse)parent).DestID; }
                if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpOption82DataForDestinationRequest)parent).DestID; }
                if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpOption82DataForDestinationResponse)parent).DestID; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes DestID on whichever of the four types parent is; unlike DataCount, this field
            /// is settable.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                    if(parent == null) { throw new ArgumentNullException("parent"); }
                    if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpOption82DataForDestinationRequest)parent).DestID = value; return; }
                    if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpOption82DataForDestinationResponse)parent).DestID = value; return; }
                    if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpOption82DataForDestinationRequest)parent).DestID = value; return; }
                    if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpOption82DataForDestinationResponse)parent).DestID = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// DataCount exists only on the Get response and the Set request, the two types that carry
        /// Data; on the Set request it is derived from Data.Count, so CanSetValue is false and no
        /// SetValue is overridden.
        /// </summary>
        private class DataCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "DataCount"; }
            }

            public override string LongName
            {
                get { return "Data Count"; }
            }

            public override string Description { get { return "Number of elements in Data"; } }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                // A Get request or Set response parent falls through to ArgumentException, because
                // those messages have no Data list.
                if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpOption82DataForDestinationResponse)parent).DataCount; }
                if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpOption82DataForDestinationRequest)parent).DataCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the Data byte list of the Get response and the Set request; the Array display
        /// mode has the framework show it entry by entry.
        /// </summary>
        private class DataResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {

            public override string ShortName
            {
                get { return "Data"; }
            }

            public override string LongName
            {
                get { return "Data"; }
            }

            public override string Description
            {
                get { return "Arbitrary DHCP option 82 data"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Array; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // DataCount is handed in as the list's count field; the null arguments leave the
                // other list settings unset.
                return new ListFieldInfo<byte>(null, null, new DataCountResponseFieldDescriptor(), null);
            }

            public override BoundedList<byte> GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpOption82DataForDestinationResponse)parent).Data; }
                if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpOption82DataForDestinationRequest)parent).Data; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The Set request's Data setter throws unless the new list's MinimumEntries and
            /// MaximumEntries equal the current list's, so a list with different bounds is rejected
            /// there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                    if(parent == null) { throw new ArgumentNullException("parent"); }
                    if (parent != null && typeof(GetIpv4DhcpOption82DataForDestinationResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpOption82DataForDestinationResponse)parent).Data = value; return; }
                    if (parent != null && typeof(SetIpv4DhcpOption82DataForDestinationRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpOption82DataForDestinationRequest)parent).Data = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Fields are listed in the order the Set request's Pack writes them: DestID (2 bytes),
        /// DataCount (1 byte), then one byte per Data entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new DestIDIDFieldDescriptor(), new DataCountResponseFieldDescriptor(), new DataResponseFieldDescriptor() };
        }

        /// <summary>
        /// DestID alone identifies the target; the Set request's SendResult compares this field
        /// between request and response and throws IDFieldMismatchException when the two differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new DestIDIDFieldDescriptor() };
        }

        /// <summary>
        /// A Get request carries only the DestID to look up.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new DestIDIDFieldDescriptor() };
        }

        /// <summary>
        /// The response returns DestID together with the counted data; each call builds new
        /// descriptor objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new DestIDIDFieldDescriptor(), new DataCountResponseFieldDescriptor(), new DataResponseFieldDescriptor() };
        }
    }
}
