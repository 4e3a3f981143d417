/*
 * Describes message 0x0102 to the message framework; the message reads the PPPoE+ entry of an OLT
 * link for legacy bridging modes. The file also supplies accessors for the message's fields. The
 * request is identified by OltLink alone. The response repeats OltLink and adds a Relay-Session-ID
 * tag value, held as a byte list whose length is reported by a separate count field. Converters
 * turn a get request into a set response and a get response into a set request, both labelled
 * 0x0103, by calling ToSetResponse and ToSetRequest on the message objects.
 */
using System.Collections.Generic;
using MessageFramework = Ixnedex.Host.MessageFramework;
using Structures = Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetPppoePlusEntryForLegacyBridgingModesDescriptor : MessageFramework.MessageDescriptor
    {
        public GetPppoePlusEntryForLegacyBridgingModesDescriptor()
            : base(typeof(GetPppoePlusEntryForLegacyBridgingModesRequest),
            typeof(GetPppoePlusEntryForLegacyBridgingModesResponse),
            0x0102,
            "GetPppoePlusEntryForLegacyBridgingModes",
            "Get PPPoE+ Entry (for Legacy Bridging Modes)",
            "Manage OLT PPPoE+ entries",
            Categories.Pppoe)
        { }

        /// <summary>
        /// Builds a new converter array on every read. It holds one converter, from this request
        /// type to the set response.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                     new MessageFramework.MessageConverter<GetPppoePlusEntryForLegacyBridgingModesRequest, SetPppoePlusEntryForLegacyBridgingModesResponse>("Set PPPoE+ Entry (for Legacy Bridging Modes) Response", 0x0103, ToSetResponse)
                };
            }
        }
        /// <summary>
        /// Pairs with RequestConverters: it turns a response of this message into a set request
        /// through ToSetRequest below.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                     new MessageFramework.MessageConverter<GetPppoePlusEntryForLegacyBridgingModesResponse, SetPppoePlusEntryForLegacyBridgingModesRequest>("Set PPPoE+ Entry (for Legacy Bridging Modes) Request", 0x0103, ToSetRequest)
                };
            }
        }
        /// <summary>
        /// Static adapters let the converters take a method group. Each one only forwards to the
        /// instance method on the source message.
        /// </summary>
        private static SetPppoePlusEntryForLegacyBridgingModesResponse ToSetResponse(GetPppoePlusEntryForLegacyBridgingModesRequest source)
        { return source.ToSetResponse(); }
        private static SetPppoePlusEntryForLegacyBridgingModesRequest ToSetRequest(GetPppoePlusEntryForLegacyBridgingModesResponse source)
        { return source.ToSetRequest(); }

        /// <summary>
        /// TagValueCount is listed before TagValue. This matches the wire order in
        /// PppoePlusEntryForLegacyBridgingModesUtil.Pack, where the count byte precedes the bytes.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor(), 
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor(), 
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueFieldDescriptor() 
            };
        }
        /// <summary>
        /// OltLink is the only ID field, and it is also the only field the request carries.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor() 
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor() 
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor(), 
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor(), 
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueFieldDescriptor() 
            };
        }
    }
    /// <summary>
    /// Accessor for OltLink, the MAC address that names the target OLT link, on both the request
    /// and response base types.
    /// </summary>
    internal class GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor : MessageFramework.FieldDescriptor<MacAddress, GetPppoePlusEntryForLegacyBridgingModesRequestBase, GetPppoePlusEntryForLegacyBridgingModesResponseBase>
    {
        public GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor() : base("OltLink", "OLT Link", "Target OLT link") { }
        public override MacAddress GetValue(GetPppoePlusEntryForLegacyBridgingModesRequestBase parent) { return parent.OltLink; }
        public override void SetValue(GetPppoePlusEntryForLegacyBridgingModesRequestBase parent, MacAddress value) { parent.OltLink = value; }
        public override MacAddress GetValue(GetPppoePlusEntryForLegacyBridgingModesResponseBase parent) { return parent.OltLink; }
        public override void SetValue(GetPppoePlusEntryForLegacyBridgingModesResponseBase parent, MacAddress value) { parent.OltLink = value; }
    }
    /// <summary>
    /// Read-only view of the element count. CanSetValue is false and there is no SetValue override,
    /// so the framework is told not to write this field.
    /// </summary>
    internal class GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor : MessageFramework.FieldDescriptor<byte, GetPppoePlusEntryForLegacyBridgingModesResponseBase>
    {
        public GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor() : base("TagValueCount", "Tag Value Count", "Number of elements in Tag Value") { }
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetPppoePlusEntryForLegacyBridgingModesResponseBase parent) { return parent.TagValueCount; }
    }
    internal class GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueFieldDescriptor : MessageFramework.FieldDescriptor<MessageFramework.BoundedList<byte>, GetPppoePlusEntryForLegacyBridgingModesResponseBase>
    {
        public GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueFieldDescriptor() : base("TagValue", "Tag Value", "Relay-Session-ID TAG value") { }
        /// <summary>
        /// Ties the byte list to its count by handing a new TagValueCount descriptor to
        /// ListFieldInfo.
        /// </summary>
        public override MessageFramework.IListFieldInfo GetListInfo()
        {
            return new MessageFramework.ListFieldInfo<byte>(null, null, new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor());
        }
        public override MessageFramework.BoundedList<byte> GetValue(GetPppoePlusEntryForLegacyBridgingModesResponseBase parent) { return parent.TagValue; }
        public override void SetValue(GetPppoePlusEntryForLegacyBridgingModesResponseBase parent, MessageFramework.BoundedList<byte> value) { parent.TagValue = value; }
    }
}
