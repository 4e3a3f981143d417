/*
 * Registers message 274, which reports whether an ONU port is enabled, with the message framework.
 * Request and response are keyed by TargetPort, which one descriptor class exposes on both
 * concrete types, and the response adds the Enabled flag. Both converter lists are empty, so no
 * conversion to another message is offered.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class GetTelbezoPortDescriptor : MessageDescriptor
    {
        public GetTelbezoPortDescriptor() : base(typeof(GetTelbezoPortRequest), typeof(GetTelbezoPortResponse), 274, "GetTelbezoPort", "TELBEZO Get Port", "Check the enabled status of an ONU port", Categories.Telbezo)
        {
        }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array rather than null lets callers enumerate the converters and simply
                // find none.
                return new IMessageConverter[] { 
				};
            }
        }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
				};
            }
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
// TargetPort comes first in each list. The ID and request lists carry only TargetPort, while the
// response and full lists also carry Enabled.
return new IFieldDescriptor[] { new GetTelbezoPort_IDField_TargetPortFieldDescriptor(), new GetTelbezoPort_Response_EnabledFieldDescriptor()
			};
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
return new IFieldDescriptor[] { new GetTelbezoPort_IDField_TargetPortFieldDescriptor()
			};
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
return new IFieldDescriptor[] { new GetTelbezoPort_IDField_TargetPortFieldDescriptor()
			};
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
return new IFieldDescriptor[] { new GetTelbezoPort_IDField_TargetPortFieldDescriptor(), new GetTelbezoPort_Response_EnabledFieldDescriptor()
			};
        }
    }
    /// <summary>
    /// This targets the concrete request and response classes, not shared base types. The same
    /// label property is read and written on each, so the ID field can be matched across the pair.
    /// </summary>
    class GetTelbezoPort_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezoPortRequest, GetTelbezoPortResponse>
    {
        public GetTelbezoPort_IDField_TargetPortFieldDescriptor() : base("TargetPort", "Target Port", "Target ONU port")
        {
        }
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoPortRequest parent)
        {
return parent.TargetPort;
        }
        public override void SetValue(GetTelbezoPortRequest parent, TelbezoOnuPortLabelBase value)
        {
parent.TargetPort = value;
        }
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoPortResponse parent)
        {
return parent.TargetPort;
        }
        public override void SetValue(GetTelbezoPortResponse parent, TelbezoOnuPortLabelBase value)
        {
parent.TargetPort = value;
        }
    }
    /// <summary>
    /// Enabled is a response-only field, so it appears in neither the ID list nor the request list.
    /// </summary>
    class GetTelbezoPort_Response_EnabledFieldDescriptor : FieldDescriptor<bool, GetTelbezoPortResponse>
    {
        public GetTelbezoPort_Response_EnabledFieldDescriptor() : base("Enabled", "Enabled", "Port enabled state")
        {
        }
        public override bool GetValue(GetTelbezoPortResponse parent)
        {
return parent.Enabled;
        }
        public override void SetValue(GetTelbezoPortResponse parent, bool value)
        {
parent.Enabled = value;
        }
    }
}
