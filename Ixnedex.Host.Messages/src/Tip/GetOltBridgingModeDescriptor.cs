using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 388 for generic tooling. Its request converter gives a set response, and
    /// its response converter gives a set request, both for message 389.
    /// </summary>
    internal class GetOltBridgingModeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a message descriptor for <see cref="GetOltBridgingModeRequest"/> and <see cref="GetOltBridgingModeResponse"/>.
        /// </summary>
        public GetOltBridgingModeDescriptor()
            : base(typeof(GetOltBridgingModeRequest), typeof(GetOltBridgingModeResponse), (ushort)(388), "GetOltBridgingMode", "Get OLT Bridging Mode", "Control the bridging mode of an OLT link", Categories.Classification)
        {
        }

        #region MessageDescriptionBase Overloaded Properties
        /// <summary>
        /// Collection of message converters for transforming the request into a response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A fresh array is built on each read. The number 389 is the ID of the set message
                // the converter produces.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOltBridgingModeRequest, SetOltBridgingModeResponse>("Set OLT Bridging Mode Response", 389, ToSetResponse), 
                };
            }
        }

        /// <summary>
        /// Collection of message converters for transforming the response into another request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A response read from the device can be replayed as a set request with the same
                // values.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOltBridgingModeResponse, SetOltBridgingModeRequest>("Set OLT Bridging Mode Request", 389, ToSetRequest), 
                };
            }
        }

        private static SetOltBridgingModeResponse ToSetResponse(GetOltBridgingModeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltBridgingModeRequest ToSetRequest(GetOltBridgingModeResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        #region MessageDescriptor Overloaded Methods
        /// <summary>
        /// Returns all fields.
        /// </summary>
        /// <returns>An enumerator over all fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Link comes first because it is the ID field that appears in both the request and the
            // response. The five data fields appear only in the response.
            return new IFieldDescriptor[] { 
                    new GetOltBridgingMode_IDField_LinkFieldDescriptor(), 
                    new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(), 
                    new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor(), 
                    new GetOltBridgingMode_Response_DownstreamQueueFieldDescriptor(), 
                    new GetOltBridgingMode_Response_UpstreamQueueFieldDescriptor(), 
                    new GetOltBridgingMode_Response_McastQueueFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns only id fields.
        /// </summary>
        /// <returns>An enumerator over all id fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                    new GetOltBridgingMode_IDField_LinkFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns only request fields.
        /// </summary>
        /// <returns>An enumerator over the request fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request sends only the link. Every bridging setting comes back only in the
            // response.
            return new IFieldDescriptor[] { 
                    new GetOltBridgingMode_IDField_LinkFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns only response fields.
        /// </summary>
        /// <returns>An enumerator over the response fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response repeats the Link so it can be matched against the request, as
            // SendResult does.
            return new IFieldDescriptor[] { 
                    new GetOltBridgingMode_IDField_LinkFieldDescriptor(), 
                    new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(), 
                    new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor(), 
                    new GetOltBridgingMode_Response_DownstreamQueueFieldDescriptor(), 
                    new GetOltBridgingMode_Response_UpstreamQueueFieldDescriptor(), 
                    new GetOltBridgingMode_Response_McastQueueFieldDescriptor()
                };
        }
        #endregion
    }

    /// <summary>
    /// Link is an ID field shared by the request and response bases, so there are getter and setter
    /// overloads for each.
    /// </summary>
    internal class GetOltBridgingMode_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetOltBridgingModeRequestBase, GetOltBridgingModeResponseBase>
    {
        #region Link Property, IDField
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltBridgingMode_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Target OLT link")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The request containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Utilities.MacAddress GetValue(GetOltBridgingModeRequestBase parent)
        {
            return parent.Link;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The request containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeRequestBase parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Utilities.MacAddress GetValue(GetOltBridgingModeResponseBase parent)
        {
            return parent.Link;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeResponseBase parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }
        #endregion
    }

    internal class GetOltBridgingMode_Response_BridgingTypeFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltBridgingType, GetOltBridgingModeResponseBase>
    {
        #region BridgingType Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltBridgingMode_Response_BridgingTypeFieldDescriptor()
            : base("BridgingType", "Bridging Type", "Bridging mode for the link")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Ixnedex.Host.Messages.Tip.Structures.OltBridgingType GetValue(GetOltBridgingModeResponseBase parent)
        {
            return parent.BridgingType;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OltBridgingType value)
        {
            parent.BridgingType = value;
        }
        #endregion
    }

    /// <summary>
    /// The entry limit is an unsigned 16-bit value, with a range of 0 to 65535.
    /// </summary>
    internal class GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor : FieldDescriptor<UInt16, GetOltBridgingModeResponseBase>
    {
        #region MacTableEntryLimit Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor()
            : base("MacTableEntryLimit", "MAC Table Entry Limit", "MAC table entry limit")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override UInt16 GetValue(GetOltBridgingModeResponseBase parent)
        {
            return parent.MacTableEntryLimit;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeResponseBase parent, UInt16 value)
        {
            parent.MacTableEntryLimit = value;
        }
        #endregion
    }

    /// <summary>
    /// The three queue descriptors share the OltQueueLabel type and differ only in which property
    /// they read and write.
    /// </summary>
    internal class GetOltBridgingMode_Response_DownstreamQueueFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel, GetOltBridgingModeResponseBase>
    {
        #region DownstreamQueue Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltBridgingMode_Response_DownstreamQueueFieldDescriptor()
            : base("DownstreamQueue", "Downstream Queue", "Downstream unicast queue label")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel GetValue(GetOltBridgingModeResponseBase parent)
        {
            return parent.DownstreamQueue;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel value)
        {
            parent.DownstreamQueue = value;
        }
        #endregion
    }

    internal class GetOltBridgingMode_Response_UpstreamQueueFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel, GetOltBridgingModeResponseBase>
    {
        #region UpstreamQueue Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltBridgingMode_Response_UpstreamQueueFieldDescriptor()
            : base("UpstreamQueue", "Upstream Queue", "Upstream unicast queue label")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel GetValue(GetOltBridgingModeResponseBase parent)
        {
            return parent.UpstreamQueue;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel value)
        {
            parent.UpstreamQueue = value;
        }
        #endregion
    }

    internal class GetOltBridgingMode_Response_McastQueueFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel, GetOltBridgingModeResponseBase>
    {
        #region McastQueue Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltBridgingMode_Response_McastQueueFieldDescriptor()
            : base("McastQueue", "Mcast Queue", "Multicast queue label")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel GetValue(GetOltBridgingModeResponseBase parent)
        {
            return parent.McastQueue;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltBridgingModeResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel value)
        {
            parent.McastQueue = value;
        }
        #endregion
    }
}
