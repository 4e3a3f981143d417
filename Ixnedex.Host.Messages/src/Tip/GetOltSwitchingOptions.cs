/*
 * Describes message 571, which reads the OLT switching options, to the message framework. The
 * descriptor provides converters that turn a read request into a message-572 Set response and a
 * read response into a Set request; the conversions themselves are ToSetResponse and ToSetRequest
 * on the message types. Four field descriptors expose the ACL flags, the ONU traffic switch, the
 * ACL rule precedence and the miscellaneous flags. Each is typed on
 * GetOltSwitchingOptionsResponseBase, so it reads and writes any object derived from that base.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOltSwitchingOptionsDescriptor : MessageDescriptor
    {
        public GetOltSwitchingOptionsDescriptor()
            : base(typeof(GetOltSwitchingOptionsRequest), typeof(GetOltSwitchingOptionsResponse), 571, "GetOltSwitchingOptions", "Get OLT Switching Options",
            "Manage OLT switching options", Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Each access builds a new array. The converter carries the Set message's id 572 and
            // display name.
            get { return new IMessageConverter[] { new MessageConverter<GetOltSwitchingOptionsRequest, SetOltSwitchingOptionsResponse>("Set OLT Switching Options Response", 572, ToSetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<GetOltSwitchingOptionsResponse, SetOltSwitchingOptionsRequest>("Set OLT Switching Options Request", 572, ToSetRequest) }; }
        }

        /// <summary>
        /// These static wrappers give the converters a method to call; each forwards to the message
        /// object.
        /// </summary>
        private static SetOltSwitchingOptionsResponse ToSetResponse(GetOltSwitchingOptionsRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltSwitchingOptionsRequest ToSetRequest(GetOltSwitchingOptionsResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// The full field list and the response field list hold the same four fields in the same
        /// order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOltSwitchingOptions_Response_AclOptionsFieldDescriptor(),
new GetOltSwitchingOptions_Response_AllowOnuTrafficFieldDescriptor(),
new GetOltSwitchingOptions_Response_AclRulePrecedenceFieldDescriptor(),
new GetOltSwitchingOptions_Response_MiscOptionsFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOltSwitchingOptions_Response_AclOptionsFieldDescriptor(),
new GetOltSwitchingOptions_Response_AllowOnuTrafficFieldDescriptor(),
new GetOltSwitchingOptions_Response_AclRulePrecedenceFieldDescriptor(),
new GetOltSwitchingOptions_Response_MiscOptionsFieldDescriptor(),
                };
        }
    }

    /// <summary>
    /// Each field descriptor here passes values straight to the property of the same name, with no
    /// flag or range validation.
    /// </summary>
    class GetOltSwitchingOptions_Response_AclOptionsFieldDescriptor : FieldDescriptor<OltAclOptions, GetOltSwitchingOptionsResponseBase>
    {
        public GetOltSwitchingOptions_Response_AclOptionsFieldDescriptor()
            : base("AclOptions", "Acl Options", "ACL option flags")
        {
        }

        public override OltAclOptions GetValue(GetOltSwitchingOptionsResponseBase parent)
        {
            return parent.AclOptions;
        }

        public override void SetValue(GetOltSwitchingOptionsResponseBase parent, OltAclOptions value)
        {
            parent.AclOptions = value;
        }
    }

    class GetOltSwitchingOptions_Response_AllowOnuTrafficFieldDescriptor : FieldDescriptor<bool, GetOltSwitchingOptionsResponseBase>
    {
        public GetOltSwitchingOptions_Response_AllowOnuTrafficFieldDescriptor()
            : base("AllowOnuTraffic", "Allow ONU Traffic", "Allow traffic to/from DA/SA = Link MAC")
        {
        }

        public override bool GetValue(GetOltSwitchingOptionsResponseBase parent)
        {
            return parent.AllowOnuTraffic;
        }

        public override void SetValue(GetOltSwitchingOptionsResponseBase parent, bool value)
        {
            parent.AllowOnuTraffic = value;
        }
    }

    /// <summary>
    /// Precedence is a raw byte, and any value from 0 to 255 passes through unchanged.
    /// </summary>
    class GetOltSwitchingOptions_Response_AclRulePrecedenceFieldDescriptor : FieldDescriptor<byte, GetOltSwitchingOptionsResponseBase>
    {
        public GetOltSwitchingOptions_Response_AclRulePrecedenceFieldDescriptor()
            : base("AclRulePrecedence", "Acl Rule Precedence", "ACL rule precedence")
        {
        }

        public override byte GetValue(GetOltSwitchingOptionsResponseBase parent)
        {
            return parent.AclRulePrecedence;
        }

        public override void SetValue(GetOltSwitchingOptionsResponseBase parent, byte value)
        {
            parent.AclRulePrecedence = value;
        }
    }

    /// <summary>
    /// The miscellaneous flags are read and written as one OltSwitchingMiscOptions value, not bit
    /// by bit.
    /// </summary>
    class GetOltSwitchingOptions_Response_MiscOptionsFieldDescriptor : FieldDescriptor<OltSwitchingMiscOptions, GetOltSwitchingOptionsResponseBase>
    {
        public GetOltSwitchingOptions_Response_MiscOptionsFieldDescriptor()
            : base("MiscOptions", "Misc Options", "Miscellaneous switching options")
        {
        }

        public override OltSwitchingMiscOptions GetValue(GetOltSwitchingOptionsResponseBase parent)
        {
            return parent.MiscOptions;
        }

        public override void SetValue(GetOltSwitchingOptionsResponseBase parent, OltSwitchingMiscOptions value)
        {
            parent.MiscOptions = value;
        }
    }
}
