/*
 * Describes message 514, the query for a destination's PPPoE+ Relay-Session-ID entry, to the
 * generic message framework. It names the request and response types and gives a descriptor per
 * field that reads or writes it by checking the parent object's runtime type. It also lets a
 * message be converted into its set counterpart, message 515. The descriptor classes hold no state
 * and are created anew on each call to the field-listing methods, so callers get independent
 * instances. The DestID descriptor covers the get and set messages in both directions, while the
 * tag descriptors cover only the two types that carry tag bytes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetPppoePlusEntryForDestinationBasedModesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for DestID shared by all four get/set message types; it is the only ID field,
        /// so it is what links a request to its reply.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "DestID"; } }
            public override string LongName { get { return "Dest I D"; } }
            public override string Description { get { return "Target destination ID (0 for all destinations)"; } }
            /// <summary>
            /// Tries the four known types in order and returns from the first one the parent is
            /// assignable to; a null parent throws ArgumentNullException and any other type throws
            /// ArgumentException, so a wrong object never yields a silent 0.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) return ((GetPppoePlusEntryForDestinationBasedModesRequest)parent).DestID;
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) return ((GetPppoePlusEntryForDestinationBasedModesResponse)parent).DestID;
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) return ((SetPppoePlusEntryForDestinationBasedModesRequest)parent).DestID;
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) return ((SetPppoePlusEntryForDestinationBasedModesResponse)parent).DestID;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Same type dispatch as GetValue; the return after each assignment keeps a match from
            /// falling through to the final ArgumentException.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) { ((GetPppoePlusEntryForDestinationBasedModesRequest)parent).DestID = value; return; }
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) { ((GetPppoePlusEntryForDestinationBasedModesResponse)parent).DestID = value; return; }
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) { ((SetPppoePlusEntryForDestinationBasedModesRequest)parent).DestID = value; return; }
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) { ((SetPppoePlusEntryForDestinationBasedModesResponse)parent).DestID = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The count is derived from the list length on both message types and has no setter there,
        /// so CanSetValue is false and no SetValue is overridden; the count only changes by editing
        /// TagValue.
        /// </summary>
        private class TagValueCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "TagValueCount"; } }
            public override string LongName { get { return "Tag Value Count"; } }
            public override string Description { get { return "Number of elements in Tag Value"; } }
            public override bool CanSetValue { get { return false; } }
            
            /// <summary>
            /// Only the get response and the set request carry tag bytes; passing a get request or
            /// a set response throws ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) return ((GetPppoePlusEntryForDestinationBasedModesResponse)parent).TagValueCount;
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) return ((SetPppoePlusEntryForDestinationBasedModesRequest)parent).TagValueCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the variable-length tag byte list; on the wire it follows a one-byte count,
        /// so at most 255 entries can be read back.
        /// </summary>
        private class TagValueResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "TagValue"; } }
            public override string LongName { get { return "Tag Value"; } }
            public override string Description { get { return "Relay-Session-ID TAG value"; } }
            /// <summary>
            /// Returns list metadata whose element descriptor is a new instance of this same class,
            /// with the other three arguments passed as null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, new TagValueResponseFieldDescriptor(), null);
            }

            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) return ((GetPppoePlusEntryForDestinationBasedModesResponse)parent).TagValue;
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) return ((SetPppoePlusEntryForDestinationBasedModesRequest)parent).TagValue;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through the message's TagValue setter, so a null list, or one whose
            /// MinimumEntries or MaximumEntries differ from the current list, throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetPppoePlusEntryForDestinationBasedModesResponse).IsAssignableFrom(parent.GetType())) { ((GetPppoePlusEntryForDestinationBasedModesResponse)parent).TagValue = value; return; }
                if (parent != null && typeof(SetPppoePlusEntryForDestinationBasedModesRequest).IsAssignableFrom(parent.GetType())) { ((SetPppoePlusEntryForDestinationBasedModesRequest)parent).TagValue = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType { get { return typeof(GetPppoePlusEntryForDestinationBasedModesRequest); } }
        public override Type ResponseType { get { return typeof(GetPppoePlusEntryForDestinationBasedModesResponse); } }
        /// <summary>
        /// ID 514 matches the IMessagePart.MessageID of the get response; the converters below
        /// target 515, the ID of the set pair.
        /// </summary>
        public override ushort MessageID { get { return 514; } }
        public override string ShortName { get { return "GetPppoePlusEntryForDestinationBasedModes"; } }
        public override string LongName { get { return "Get PPPoE+ Entry (for Destination-based Modes)"; } }
        public override string Description { get { return "Manage destination-based PPPoE+ entries"; } }
        public override ICategory Category { get { return Categories.Pppoe; } }
        
        /// <summary>
        /// A get request converts to a set response, and a get response to a set request, both ID
        /// 515; the second lets a received entry be edited and sent back as a set.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get {
            return new IMessageConverter[] {
                new MessageConverter<GetPppoePlusEntryForDestinationBasedModesRequest,SetPppoePlusEntryForDestinationBasedModesResponse>("To Set PPPoE+ Entry (for Destination-based Modes) Response", 515, ToSetResponse),
            };
        } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get {
            return new IMessageConverter[] {
                new MessageConverter<GetPppoePlusEntryForDestinationBasedModesResponse,SetPppoePlusEntryForDestinationBasedModesRequest>("To Set PPPoE+ Entry (for Destination-based Modes) Request", 515, ToSetRequest),
            };
        } }
        /// <summary>
        /// Thin adapters so the method groups fit the converter delegates; the field copying itself
        /// is done by the message types.
        /// </summary>
        private static SetPppoePlusEntryForDestinationBasedModesResponse ToSetResponse(GetPppoePlusEntryForDestinationBasedModesRequest source) { return source.ToSetResponse(); }
        private static SetPppoePlusEntryForDestinationBasedModesRequest ToSetRequest(GetPppoePlusEntryForDestinationBasedModesResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// Each call returns new descriptor instances in a new array, ordered DestID, count, then
        /// list, the same order Pack writes them in.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new DestIDIDFieldDescriptor(),
                new TagValueCountResponseFieldDescriptor(),
                new TagValueResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// DestID is the only ID field; the set request's SendResult checks that this same field
        /// matches between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new DestIDIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// A get request carries only DestID, so that is its sole request field; the response
        /// fields add the count and the tag bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new DestIDIDFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new DestIDIDFieldDescriptor(),
                new TagValueCountResponseFieldDescriptor(),
                new TagValueResponseFieldDescriptor(),
            };
        }
        
    }
}
