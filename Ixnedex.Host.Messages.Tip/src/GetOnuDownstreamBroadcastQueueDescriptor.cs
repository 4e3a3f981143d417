/*
 * Describes message 151, the query of an ONU's downstream broadcast queues, to the message
 * framework, and links it to message 152 through two converters. A Get request can become a Set
 * response and a Get response can become a Set request, so the nested field descriptors also
 * accept those Set types. The ONU MAC is the ID and sole request field, and the response adds a
 * queue count and a queue list. Field values are reached by checking the parent's runtime type and
 * casting, and a null parent or an unlisted type throws.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOnuDownstreamBroadcastQueueDescriptor :
        MessageDescriptor
    {
        public override System.Type RequestType
        { get { return typeof(GetOnuDownstreamBroadcastQueueRequest); } }

        public override System.Type ResponseType
        { get { return typeof(GetOnuDownstreamBroadcastQueueResponse); } }

        /// <summary>
        /// Converters below target ID 152, which is the MessageID of the Set request and response.
        /// </summary>
        public override UInt16 MessageID
        { get { return 151; } }

        public override string ShortName
        { get { return "GetOnuDownstreamBroadcastQueue"; } }

        public override string LongName
        { get { return "Get ONU Downstream Broadcast Queue"; } }

        public override string Description
        { get { return "Changes the ONU downstream broadcast/multicast queue" ; } }

        public override ICategory Category
        { get { return Categories.OnuManagement; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Uses GetOnuDownstreamBroadcastQueueRequest.ToSetResponse, which copies only a
                // clone of OnuMac, since the Set response carries nothing else.
                return new IMessageConverter[] { new MessageConverter<GetOnuDownstreamBroadcastQueueRequest, SetOnuDownstreamBroadcastQueueResponse>("To Set ONU Downstream Broadcast Queue Response", 152, ToSetResponse) };
            }
        }

        private static SetOnuDownstreamBroadcastQueueResponse ToSetResponse(GetOnuDownstreamBroadcastQueueRequest source)
        { return source.ToSetResponse(); }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Uses ToSetRequest, which clones both OnuMac and Queues into a new Set request,
                // so the result can be edited without changing the source response.
                return new IMessageConverter[] { new MessageConverter<GetOnuDownstreamBroadcastQueueResponse, SetOnuDownstreamBroadcastQueueRequest>("To Set ONU Downstream Broadcast Queue Request", 152, ToSetRequest) };
            }
        }

        private static SetOnuDownstreamBroadcastQueueRequest ToSetRequest(GetOnuDownstreamBroadcastQueueResponse source)
        { return source.ToSetRequest(); }

        /// <summary>
        /// Order is MAC, count, then list, matching the packed layout: 6 MAC bytes, one count byte,
        /// then one byte per queue.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor(),
                new QueuesCountResponseFieldDescriptor(),
                new QueuesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Only the MAC identifies the message; the Set SendResult shown elsewhere throws
        /// IDFieldMismatchException when the response MAC differs from the request MAC.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The Get request holds only OnuMac, so neither count nor queues apply to it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor(),
                new QueuesCountResponseFieldDescriptor(),
                new QueuesResponseFieldDescriptor()
            };
        }


        /// <summary>
        /// Accepts all four Get and Set types because converted messages are Set types and still
        /// need their MAC read or written. The types are tested in a fixed order and the first
        /// match wins.
        /// </summary>
        private class OnuMacIDFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            public override string ShortName
            { get { return "OnuMac"; } }

            public override string LongName
            { get { return "ONU MAC"; } }

            public override string Description
            { get { return "ONU to configure" ; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuDownstreamBroadcastQueueRequest)parent).OnuMac;
                if (parent != null && typeof(GetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuDownstreamBroadcastQueueResponse)parent).OnuMac;
                if (parent != null && typeof(SetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuDownstreamBroadcastQueueRequest)parent).OnuMac;
                if (parent != null && typeof(SetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuDownstreamBroadcastQueueResponse)parent).OnuMac;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOnuDownstreamBroadcastQueueRequest)parent).OnuMac = value;
                else if (parent != null && typeof(GetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOnuDownstreamBroadcastQueueResponse)parent).OnuMac = value;
                else if (parent != null && typeof(SetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOnuDownstreamBroadcastQueueRequest)parent).OnuMac = value;
                else if (parent != null && typeof(SetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    ((SetOnuDownstreamBroadcastQueueResponse)parent).OnuMac = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Count is derived from Queues as Queues.Count cast to byte, so it is exposed read-only.
        /// With 4 queues it reads 4 and the packed response is 6 + 1 + 4 = 11 bytes; a count above
        /// 255 would keep only its low 8 bits.
        /// </summary>
        private class QueuesCountResponseFieldDescriptor :
            FieldDescriptor<byte>
        {
            public override string ShortName
            { get { return "QueuesCount"; } }

            public override string LongName
            { get { return "Queues Count"; } }

            public override string Description
            { get { return "Number of elements in Queues"; } }

            public override bool CanSetValue
            { get { return false; } }

            /// <summary>
            /// Only the Get response and the Set request hold Queues, so only those two types are
            /// accepted; a Get request or Set response throws ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuDownstreamBroadcastQueueResponse)parent).QueuesCount;
                if (parent != null && typeof(SetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuDownstreamBroadcastQueueRequest)parent).QueuesCount;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes the whole Queues list of the two message types that carry it.
        /// </summary>
        private class QueuesResponseFieldDescriptor :
            FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            { get { return "Queues"; } }

            public override string LongName
            { get { return "Queues"; } }

            public override string Description
            { get { return "Downstream broadcast queue per port"; } }

            /// <summary>
            /// Builds a fresh ListFieldInfo that references a new instance of this same descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, new QueuesResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the message's own list object, so changes to it alter the message directly.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuDownstreamBroadcastQueueResponse)parent).Queues;
                if (parent != null && typeof(SetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuDownstreamBroadcastQueueRequest)parent).Queues;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the list via the message's Queues setter, which throws on null and throws
            /// ArgumentException unless the new list's MinimumEntries and MaximumEntries equal the
            /// current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null)
                    throw new System.ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuDownstreamBroadcastQueueResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOnuDownstreamBroadcastQueueResponse)parent).Queues = value;
                else if (parent != null && typeof(SetOnuDownstreamBroadcastQueueRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOnuDownstreamBroadcastQueueRequest)parent).Queues = value;
                else
                    throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
