/*
 * Describes the manual loopback message to the message framework by linking its request and
 * response types with its ID, name, text and loopback category. It supplies field descriptors that
 * read and write named values on either message type. Target is the ID field present on both
 * sides, while Param belongs only to the request. Neither direction registers any converters.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class EnableLoopbackManualDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x0019 matches the MessageID of EnableLoopbackManualRequest and
        /// EnableLoopbackManualResponse.
        /// </summary>
        public EnableLoopbackManualDescriptor()
            : base(typeof(EnableLoopbackManualRequest),typeof(EnableLoopbackManualResponse),0x0019,"EnableLoopbackManual","Enable Loopback, Manual","Manually enable loopback for an OLT port, an ONU port or an ONU link",Categories.Loopback)
        {}

        /// <summary>
        /// Both converter lists are empty arrays, never null, so callers can enumerate them safely.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    
                };
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances; the order lists Target before Param, as Pack
        /// writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new EnableLoopbackManual_IDField_TargetFieldDescriptor(),
                new EnableLoopbackManual_Request_ParamFieldDescriptor()
            };
        }

        /// <summary>
        /// Target is the field the request's SendResult checks against the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new EnableLoopbackManual_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new EnableLoopbackManual_IDField_TargetFieldDescriptor(),
                new EnableLoopbackManual_Request_ParamFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries only Target, so Param is absent here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new EnableLoopbackManual_IDField_TargetFieldDescriptor()
            };
        }
    }
    
    /// <summary>
    /// Binds to both message types, so one descriptor can read or write Target on either side of
    /// the exchange.
    /// </summary>
    class EnableLoopbackManual_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase,EnableLoopbackManualRequest,EnableLoopbackManualResponse>
    {
        public EnableLoopbackManual_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT port, ONU port or ONU link")
        { }

        public override TaggedLabelBase GetValue(EnableLoopbackManualRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(EnableLoopbackManualRequest parent, TaggedLabelBase value)
        {
            parent.Target=value;
        }

        public override TaggedLabelBase GetValue(EnableLoopbackManualResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(EnableLoopbackManualResponse parent, TaggedLabelBase value)
        {
            parent.Target=value;
        }
    }
    
    /// <summary>
    /// Binds only to the request, since the response has no Param.
    /// </summary>
    class EnableLoopbackManual_Request_ParamFieldDescriptor : FieldDescriptor<ManualLoopbackParams,EnableLoopbackManualRequest>
    {
        public EnableLoopbackManual_Request_ParamFieldDescriptor()
            : base("Param", "Param", "Loopback parameters")
        { }

        public override ManualLoopbackParams GetValue(EnableLoopbackManualRequest parent)
        {
            return parent.Param;
        }

        public override void SetValue(EnableLoopbackManualRequest parent, ManualLoopbackParams value)
        {
            parent.Param=value;
        }
    }
}
