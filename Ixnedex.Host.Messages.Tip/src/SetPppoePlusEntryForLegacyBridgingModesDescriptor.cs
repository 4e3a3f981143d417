/*
 * Describes message 259 to the message framework: its request and response classes, names and
 * PPPoE category, converters that map a Set exchange onto the matching Get messages, and field
 * descriptors for generic access. Here the request is the larger message, carrying the OLT link
 * plus the tag value bytes and their count. The response is described by the link alone, which is
 * also the only ID field. Each nested field descriptor reads or writes a message passed as an
 * untyped object, testing it against the concrete classes in a fixed order.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: members return constants, types, or freshly built arrays, so callers get new
    /// converter and descriptor objects on every call.
    /// </summary>
    internal sealed class SetPppoePlusEntryForLegacyBridgingModesDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetPppoePlusEntryForLegacyBridgingModesRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetPppoePlusEntryForLegacyBridgingModesResponse); }
        }

        public override ushort MessageID
        {
            get { return 259; }
        }

        public override string ShortName
        {
            get { return "SetPppoePlusEntryForLegacyBridgingModes"; }
        }

        public override string LongName
        {
            get { return "Set PPPoE+ Entry (for Legacy Bridging Modes)"; }
        }

        public override string Description
        {
            get { return "Manage OLT PPPoE+ entries"; }
        }

        public override ICategory Category
        {
            get { return Categories.Pppoe; }
        }

        /// <summary>
        /// Turns a Set request into the Get response of the companion entry message; a display
        /// label and the target's MessageIDValue are passed to the converter with the delegate.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
				new MessageConverter<SetPppoePlusEntryForLegacyBridgingModesRequest, GetPppoePlusEntryForLegacyBridgingModesResponse>(
					"To Get PPPoE+ Entry (for Legacy Bridging Modes) Response", GetPppoePlusEntryForLegacyBridgingModesResponse.MessageIDValue,
					new MessagePartConverter<SetPppoePlusEntryForLegacyBridgingModesRequest, GetPppoePlusEntryForLegacyBridgingModesResponse>(ToGetResponse)
				)
			};
            }
        }

        /// <summary>
        /// Turns a Set response, whose only described field is the link, into a Get request for the
        /// same link.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
				new MessageConverter<SetPppoePlusEntryForLegacyBridgingModesResponse, GetPppoePlusEntryForLegacyBridgingModesRequest>(
					"To Get PPPoE+ Entry (for Legacy Bridging Modes) Request", GetPppoePlusEntryForLegacyBridgingModesRequest.MessageIDValue,
					new MessagePartConverter<SetPppoePlusEntryForLegacyBridgingModesResponse, GetPppoePlusEntryForLegacyBridgingModesRequest>(ToGetRequest)
				)
			};
            }
        }

        /// <summary>
        /// Adapters matching the MessagePartConverter delegate shape; the conversion itself is done
        /// by the message classes' own methods.
        /// </summary>
        private static GetPppoePlusEntryForLegacyBridgingModesResponse ToGetResponse(SetPppoePlusEntryForLegacyBridgingModesRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetPppoePlusEntryForLegacyBridgingModesRequest ToGetRequest(SetPppoePlusEntryForLegacyBridgingModesResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Order is link, tag count, then tag bytes, so the count descriptor comes before the list
        /// it measures.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new OltLinkIDFieldDescriptor(),
				new TagValueCountResponseFieldDescriptor(),
				new TagValueResponseFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
				new OltLinkIDFieldDescriptor()
			};
        }

        /// <summary>
        /// The Set request carries every field, so the request list and the all-fields list name
        /// the same three fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
				new OltLinkIDFieldDescriptor(),
				new TagValueCountResponseFieldDescriptor(),
				new TagValueResponseFieldDescriptor()
			};
        }

        /// <summary>
        /// The reply is described by the link alone, the same field GetIDFields names.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
				new OltLinkIDFieldDescriptor()
			};
        }

        #region Nested Types

        /// <summary>
        /// OltLink is read from the Set and Get request and response classes, so four concrete
        /// types are accepted; null raises ArgumentNullException, and any other type raises
        /// ArgumentException.
        /// </summary>
        private class OltLinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "OltLink"; } }

            public override string LongName { get { return "OLT Link"; } }

            public override string Description { get { return "Target OLT link"; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { return ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink; }
                if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { return ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink; }
                if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { return ((SetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink; }
                if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { return ((GetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The else-if chain stops at the first class the parent matches, and the value is
                // handed unchanged to that class's OltLink setter.
                if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink = value; }
                else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink = value; }
                else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { ((SetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink = value; }
                else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { ((GetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink = value; }
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The count is byte-typed, so it ranges from 0 to 255. It is read from the Set request or
        /// the Get response, and CanSetValue is false, so generic tools can only read it.
        /// </summary>
        private class TagValueCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "TagValueCount"; } }

            public override string LongName { get { return "Tag Value Count"; } }

            public override string Description { get { return "Number of elements in Tag Value"; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { return ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).TagValueCount; }
                if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { return ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).TagValueCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The tag bytes are exposed only for the Set request and the Get response, the two
        /// messages these accessors accept; the type tests run in that order.
        /// </summary>
        private class TagValueResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "TagValue"; } }

            public override string LongName { get { return "Tag Value"; } }

            public override string Description { get { return "Relay-Session-ID TAG value"; } }

            public override IListFieldInfo GetListInfo()
            {
                // No bounds or extra list details are given here; the list's length comes from its
                // TagValueCount companion.
                return new ListFieldInfo<byte>(null, null, new TagValueCountResponseFieldDescriptor(), null);
            }

            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { return ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).TagValue; }
                if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { return ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).TagValue; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any checks on the new list are left to the TagValue setter of the matching class; a
            /// parent of any other type raises ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType())) { ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).TagValue = value; }
                else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType())) { ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).TagValue = value; }
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion
    }
}
