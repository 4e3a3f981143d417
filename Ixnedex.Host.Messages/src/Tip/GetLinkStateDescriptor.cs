/*
 * Describes the GetLinkState message to the reflection-based message framework. The descriptor
 * registers the request and response types under message ID 395, together with display names and
 * the LinkState category. It also lists the field descriptors that read and write each property.
 * Target is the only field carried on both sides and is the sole ID field. Enabled, Blocked and
 * Registered exist only on the response. Both converter lists are empty, so this message offers no
 * conversion into other messages.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reflection helper class.  All MessageDescriptor members are valid
    /// unless stated otherwise.
    /// </summary>
    internal class GetLinkStateDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 395 is the same value that GetLinkStateRequest and GetLinkStateResponse return from
        /// IMessagePart.MessageID, which ties this descriptor to those two types.
        /// </summary>
        public GetLinkStateDescriptor()
            : base(typeof(GetLinkStateRequest), typeof(GetLinkStateResponse), 395, "GetLinkState", "Get Link State", "Get Link State", Categories.LinkState)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array is returned instead of null, so callers can enumerate without a
                // null check; a new array is built on each get.
                return new IMessageConverter[]{
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                };
            }
        }


        /// <summary>
        /// The order here (Target, Enabled, Blocked, Registered) follows the order in which
        /// GetLinkStateResponse.Pack writes these fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetLinkState_IDField_TargetFieldDescriptor(),
                new GetLinkState_Response_EnabledFieldDescriptor(),
                new GetLinkState_Response_BlockedFieldDescriptor(),
                new GetLinkState_Response_RegisteredFieldDescriptor(),
            };
        }

        /// <summary>
        /// The ID field is what GetLinkStateRequest.SendResult compares after a successful send: a
        /// Target that differs between request and response throws IDFieldMismatchException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetLinkState_IDField_TargetFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request holds only the link address being queried, so Target is its whole payload.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetLinkState_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetLinkState_IDField_TargetFieldDescriptor(),
                new GetLinkState_Response_EnabledFieldDescriptor(),
                new GetLinkState_Response_BlockedFieldDescriptor(),
                new GetLinkState_Response_RegisteredFieldDescriptor(),
            };
        }

    }

    /// <summary>
    /// Deriving from the two-parent FieldDescriptor lets one descriptor read and write Target on
    /// both the request and the response; the GetValue/SetValue overload is picked by the parent's
    /// type.
    /// </summary>
    internal class GetLinkState_IDField_TargetFieldDescriptor:
        FieldDescriptor<MacAddress, GetLinkStateRequest, GetLinkStateResponse>
    {
        public GetLinkState_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "OLT link to manage")
        {
        }

        /// <summary>
        /// The request's Target setter rejects null and raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public override MacAddress GetValue(GetLinkStateRequest parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetLinkStateRequest parent, MacAddress value)
        {
            parent.Target = value;
        }

        public override MacAddress GetValue(GetLinkStateResponse parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetLinkStateResponse parent, MacAddress value)
        {
            parent.Target = value;
        }

    }

    /// <summary>
    /// This uses the single-parent FieldDescriptor because Enabled exists only on the response.
    /// </summary>
    internal class GetLinkState_Response_EnabledFieldDescriptor:
        FieldDescriptor<Boolean, GetLinkStateResponse>
    {
        public GetLinkState_Response_EnabledFieldDescriptor()
            : base("Enabled", "Enabled", "Is the link enabled?")
        {
        }

        public override Boolean GetValue(GetLinkStateResponse parent)
        {
            return parent.Enabled;
        }
        public override void SetValue(GetLinkStateResponse parent, Boolean value)
        {
            parent.Enabled = value;
        }

    }

    internal class GetLinkState_Response_BlockedFieldDescriptor:
        FieldDescriptor<Boolean, GetLinkStateResponse>
    {
        public GetLinkState_Response_BlockedFieldDescriptor()
            : base("Blocked", "Blocked", "Is the link blocked?")
        {
        }

        public override Boolean GetValue(GetLinkStateResponse parent)
        {
            return parent.Blocked;
        }
        public override void SetValue(GetLinkStateResponse parent, Boolean value)
        {
            parent.Blocked = value;
        }

    }

    internal class GetLinkState_Response_RegisteredFieldDescriptor:
        FieldDescriptor<Boolean, GetLinkStateResponse>
    {
        public GetLinkState_Response_RegisteredFieldDescriptor()
            : base("Registered", "Registered", "Is the link registered?")
        {
        }

        public override Boolean GetValue(GetLinkStateResponse parent)
        {
            return parent.Registered;
        }
        public override void SetValue(GetLinkStateResponse parent, Boolean value)
        {
            parent.Registered = value;
        }

    }
}
