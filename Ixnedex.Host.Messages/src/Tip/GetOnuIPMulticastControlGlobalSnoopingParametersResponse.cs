/*
 * Defines the response to a Get of an ONU's global IP multicast snooping parameters. The inherited
 * base type holds the fields and their wire format, and this class adds the message ID, equality,
 * cloning and conversion to a Set request. A descriptor ties the Get request and response types to
 * one message ID and registers two converters. One turns a Get request into a Set response and the
 * other turns a Get response into a Set request, each by calling the conversion method on the
 * source message. A set of per-field descriptors lets generic code read and write each property by
 * name on the request or response base objects.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack, Unpack and GetByteLength only forward to the base, so this response's wire layout is
    /// exactly the base type's. The class adds identity (the message ID) and copying on top of it.
    /// </summary>
    public class GetOnuIPMulticastControlGlobalSnoopingParametersResponse : GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuIPMulticastControlGlobalSnoopingParametersResponse>
    {
        #region Constructors

        /// <summary>
        /// Initializes the Response
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersResponse()
            : base()
        { }

        #endregion

        #region Properties

        // The message ID for this message
        ushort IMessagePart.MessageID
        {
            // The ID is exposed only through the explicit IMessagePart implementation. The
            // descriptor below registers the same 0x1B0, so the two values have to be changed
            // together.
            get { return 0x1B0; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// <see cref="IEquatable{T}"/>
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetOnuIPMulticastControlGlobalSnoopingParametersResponse other)
        {
            // A null argument gives false before the base comparison runs. Otherwise the result
            // comes entirely from the base type's Equals, since this class adds no fields of its
            // own.
            if (other == null)
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// <see cref="IMessagePart"/>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // These overrides only keep the subclass in the override chain. Any field added here
            // must be written after base.Pack, read in the same order after base.Unpack, and
            // counted in GetByteLength, or framing of later bytes shifts.
            base.Pack(writer);
        }

        /// <summary>
        /// <see cref="IMessagePart"/>
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// <see cref="IMessagePart"/>
        /// </summary>
        public override int GetByteLength()
        {
            // The length is the base length unchanged, which matches Pack writing nothing beyond
            // base.Pack.
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        public GetOnuIPMulticastControlGlobalSnoopingParametersResponse Clone()
        {
            // A new instance is built through the parameterless constructor and then filled
            // property by property, so each copy goes through the property setters.
            GetOnuIPMulticastControlGlobalSnoopingParametersResponse clone = new GetOnuIPMulticastControlGlobalSnoopingParametersResponse();

            // Onu goes through its own Clone rather than being assigned, while the other five
            // values are copied directly. A field added to the base must also be added here and in
            // ToSetRequest, or copies silently drop it.
            clone.Onu = Onu.Clone();
            clone.RobustnessCount = RobustnessCount;
            clone.LastMemberQueryCount = LastMemberQueryCount;
            clone.FastLeaveEnabled = FastLeaveEnabled;
            clone.IgmpMldMode = IgmpMldMode;
            clone.Options = Options;

            return clone;
        }

        /// <summary>
        /// Lets ICloneable callers get the same typed copy, boxed as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a Set request from the six values this response carries, so parameters just read
        /// can be written back unchanged or edited first. It copies the same fields, in the same
        /// order, as Clone.
        /// </summary>
        public SetOnuIPMulticastControlGlobalSnoopingParametersRequest ToSetRequest()
        {
            SetOnuIPMulticastControlGlobalSnoopingParametersRequest request = new SetOnuIPMulticastControlGlobalSnoopingParametersRequest();

            request.Onu = Onu.Clone();
            request.RobustnessCount = RobustnessCount;
            request.LastMemberQueryCount = LastMemberQueryCount;
            request.FastLeaveEnabled = FastLeaveEnabled;
            request.IgmpMldMode = IgmpMldMode;
            request.Options = Options;

            return request;
        }

        #endregion
    }

    /// <summary>
    /// Registers the Get request and response types under ID 0x1B0 with a short name, display name,
    /// description and the Igmp category. Converters and field lists are supplied by the overrides
    /// below.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersDescriptor"/> class.
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersDescriptor()
            : base(typeof(GetOnuIPMulticastControlGlobalSnoopingParametersRequest), typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse),
                0x1B0, "GetOnuIPMulticastControlGlobalSnoopingParameters", "Get ONU IP Multicast Control Global Snooping Parameters",
                "Manage extended ONU IP multicast snooping parameters", Categories.Igmp)
        { }

        /// <summary>
        /// Each read returns a new array holding one converter. It maps a Get request to a Set
        /// response, labelled with ID 0x1B1, using the static ToSetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuIPMulticastControlGlobalSnoopingParametersRequest, SetOnuIPMulticastControlGlobalSnoopingParametersResponse>(
                        "Set ONU IP Multicast Control Global Snooping Parameters Response", 0x1B1, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters for the other direction: a received Get response becomes a Set
        /// request, again under 0x1B1.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuIPMulticastControlGlobalSnoopingParametersResponse, SetOnuIPMulticastControlGlobalSnoopingParametersRequest>(
                        "Set ONU IP Multicast Control Global Snooping Parameters Request", 0x1B1, ToSetRequest)
                };
            }
        }

        /// <summary>
        /// The static wrappers give the converters a method taking the source message as its
        /// parameter. They forward to the message's own instance method, so the field-copying logic
        /// stays on the message classes.
        /// </summary>
        private static SetOnuIPMulticastControlGlobalSnoopingParametersResponse ToSetResponse(GetOnuIPMulticastControlGlobalSnoopingParametersRequest source)
        {
            return source.ToSetResponse(); 
        }

        private static SetOnuIPMulticastControlGlobalSnoopingParametersRequest ToSetRequest(GetOnuIPMulticastControlGlobalSnoopingParametersResponse source)
        {
            return source.ToSetRequest(); 
        }

        /// <summary>
        /// Lists the ONU ID field first, then the five response fields in Pack order. New
        /// descriptor instances are created on every call, and the list is identical to
        /// GetResponseFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_RobustnessCountFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_FastLeaveEnabledFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_IgmpMldModeFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_OptionsFieldDescriptor() };
        }

        /// <summary>
        /// Onu is the only ID field. It is also the only request field, since the Get request
        /// carries nothing but the target ONU.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor() };
        }

        /// <summary>
        /// The response fields are the full set: the ONU plus the five parameter values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_RobustnessCountFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_FastLeaveEnabledFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_IgmpMldModeFieldDescriptor(), new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_OptionsFieldDescriptor() };
        }
    }

    /// <summary>
    /// Onu exists on both the request and response base types, so this descriptor implements get
    /// and set for each. The remaining descriptors bind only to the response base.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase, GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
    {
        public GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor() : base("Onu", "ONU", "Target ONU") { }

        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersRequest> Members

        /// <summary>
        /// Returns the request's MacAddress object itself, not a copy, so changes to it affect the
        /// request.
        /// </summary>
        public override MacAddress GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase parent)
        {
            return parent.Onu;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase parent, MacAddress value) 
        {
            parent.Onu = value;
        }


        #endregion



        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        /// <summary>
        /// Returns the response's MacAddress object itself, not a copy.
        /// </summary>
        public override MacAddress GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent)
        {
            return parent.Onu;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent, MacAddress value) 
        {
            parent.Onu = value;
        }

        #endregion
    }

    /// <summary>
    /// Binds the byte RobustnessCount on the response base to the name "RobustnessCount" for
    /// generic field access.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParameters_Response_RobustnessCountFieldDescriptor : FieldDescriptor<byte, GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
    {
        public GetOnuIPMulticastControlGlobalSnoopingParameters_Response_RobustnessCountFieldDescriptor() : base("RobustnessCount", "Robustness Count", "Robustness count") { }

        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        public override byte GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent)
        {
            return parent.RobustnessCount;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent, byte value) 
        {
            parent.RobustnessCount = value;
        }

        #endregion
    }

    /// <summary>
    /// Binds the byte LastMemberQueryCount on the response base.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor : FieldDescriptor<byte, GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
    {
        public GetOnuIPMulticastControlGlobalSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor() : base("LastMemberQueryCount", "Last Member Query Count", "Last member query count") { }

        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        public override byte GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent)
        {
            return parent.LastMemberQueryCount;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent, byte value) 
        {
            parent.LastMemberQueryCount = value;
        }

        #endregion
    }

    /// <summary>
    /// Binds the bool FastLeaveEnabled on the response base.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParameters_Response_FastLeaveEnabledFieldDescriptor : FieldDescriptor<bool, GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
    {
        public GetOnuIPMulticastControlGlobalSnoopingParameters_Response_FastLeaveEnabledFieldDescriptor() : base("FastLeaveEnabled", "Fast Leave Enabled", "Fast leave enabled") { }

        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        public override bool GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent)
        {
            return parent.FastLeaveEnabled;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent, bool value) 
        {
            parent.FastLeaveEnabled = value;
        }

        #endregion
    }

    /// <summary>
    /// Binds the OnuIgmpMldMode enum on the response base. Values pass through as the enum type
    /// without conversion.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParameters_Response_IgmpMldModeFieldDescriptor : FieldDescriptor<OnuIgmpMldMode, GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
    {
        public GetOnuIPMulticastControlGlobalSnoopingParameters_Response_IgmpMldModeFieldDescriptor() : base("IgmpMldMode", "IGMP Mld Mode", "IGMP/MLD mode") { }

        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        public override OnuIgmpMldMode GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent)
        {
            return parent.IgmpMldMode;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent, OnuIgmpMldMode value) 
        {
            parent.IgmpMldMode = value;
        }

        #endregion
    }

    /// <summary>
    /// Binds the OnuIpmcSnoopingOptions value on the response base. Values are passed straight
    /// through, so combined flag values are handed on as they are.
    /// </summary>
    internal class GetOnuIPMulticastControlGlobalSnoopingParameters_Response_OptionsFieldDescriptor : FieldDescriptor<OnuIpmcSnoopingOptions, GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
    {
        public GetOnuIPMulticastControlGlobalSnoopingParameters_Response_OptionsFieldDescriptor() : base("Options", "Options", "Multicast snooping options") { }

        #region FieldDescriptor<GetOnuIPMulticastControlGlobalSnoopingParametersResponse> Members

        public override OnuIpmcSnoopingOptions GetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent)
        {
            return parent.Options;
        }

        public override void SetValue(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase parent, OnuIpmcSnoopingOptions value) 
        {
            parent.Options = value;
        }

        #endregion
    }
}
