/*
 * Describes TIP message 0x012B to the message framework with one message descriptor and one field
 * descriptor per field. Each field descriptor reads and writes a property on
 * SetTelbezoEthernetPortRequest or SetTelbezoEthernetPortResponse. Each call to the field-list
 * methods builds new descriptor instances, grouped as all fields, ID fields, request fields and
 * response fields. TargetPort is the only field both messages carry and the only ID field, so its
 * descriptor has getters and setters for both types. The four boolean flags exist only on the
 * request, and no converters to other messages are registered.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Registers message 0x012B with its request and response types, display names and the Telbezo
    /// category.
    /// </summary>
    class SetTelbezoEthernetPortDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request and response types, the numeric ID, an internal name, a display name,
        /// a description and the category to the base descriptor. The ID equals the MessageID that
        /// both message classes return.
        /// </summary>
        public SetTelbezoEthernetPortDescriptor()
            : base(typeof(SetTelbezoEthernetPortRequest),
                   typeof(SetTelbezoEthernetPortResponse),
                   0x012b,
                   "SetTelbezoEthernetPort",
                   "TELBEZO Set Ethernet Port",
                   "Sets the status of an ONU ethernet port",
                   Categories.Telbezo)
        {
        }

        #region explicit converters

        /// <summary>
        /// Both converter lists are empty, so this message is never offered as a conversion to or
        /// from another message type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }
		
        #endregion


        #region IMessageDescriptor

        /// <summary>
        /// Lists each field once, in the order the request packs them: TargetPort first, then
        /// FlowControlEnable, AutoNegoEnable, RestartAutoNego and PhyEnable.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new SetTelbezoEthernetPort_IDField_TargetPortFieldDescriptor(),
				new SetTelbezoEthernetPort_Request_FlowControlEnableFieldDescriptor(),
				new SetTelbezoEthernetPort_Request_AutoNegoEnableFieldDescriptor(),
				new SetTelbezoEthernetPort_Request_RestartAutoNegoFieldDescriptor(),
				new SetTelbezoEthernetPort_Request_PhyEnableFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the sole ID field. On a successful send, the request's SendResult throws
        /// IDFieldMismatchException when the response's TargetPort does not equal the one sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new SetTelbezoEthernetPort_IDField_TargetPortFieldDescriptor(),
			}; 
       }

        /// <summary>
        /// Holds the same five fields as GetAllFields, because every field travels in the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
			    { 
					new SetTelbezoEthernetPort_IDField_TargetPortFieldDescriptor(),
					new SetTelbezoEthernetPort_Request_FlowControlEnableFieldDescriptor(),
					new SetTelbezoEthernetPort_Request_AutoNegoEnableFieldDescriptor(),
					new SetTelbezoEthernetPort_Request_RestartAutoNegoFieldDescriptor(),
					new SetTelbezoEthernetPort_Request_PhyEnableFieldDescriptor(),
				};
        }

        /// <summary>
        /// The response packs and unpacks only TargetPort, so the flags cannot be read back from
        /// it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
			    { 
					new SetTelbezoEthernetPort_IDField_TargetPortFieldDescriptor(),
				}; 
        }

        #endregion
    }
} 

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Typed for both message classes, so a single descriptor can read and write TargetPort on
    /// either the request or the response through the two GetValue and SetValue pairs below.
    /// </summary>
    class SetTelbezoEthernetPort_IDField_TargetPortFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase, SetTelbezoEthernetPortRequest, SetTelbezoEthernetPortResponse>
    {
        public SetTelbezoEthernetPort_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        {
        }

        #region IFieldDescriptor implementation

        /// <summary>
        /// Returns the label the request holds, not a copy.
        /// </summary>
        public override Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase GetValue(SetTelbezoEthernetPortRequest parent)
        {
            return parent.TargetPort;
        }

        /// <summary>
        /// Goes through the request's TargetPort setter. A null value throws ArgumentNullException,
        /// and assigning the instance already held raises no change notification.
        /// </summary>
        public override void SetValue(SetTelbezoEthernetPortRequest parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        #endregion
        #region IFieldDescriptor implementation

        public override Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase GetValue(SetTelbezoEthernetPortResponse parent)
        {
            return parent.TargetPort;
        }

        /// <summary>
        /// The response setter follows the same rules: null throws, and only a different instance
        /// raises PropertyChanged.
        /// </summary>
        public override void SetValue(SetTelbezoEthernetPortResponse parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        #endregion
    }
}
namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Request-only, because the response has no FlowControlEnable, so only the request type is
    /// named.
    /// </summary>
    class SetTelbezoEthernetPort_Request_FlowControlEnableFieldDescriptor : FieldDescriptor<bool, SetTelbezoEthernetPortRequest>
    {
        public SetTelbezoEthernetPort_Request_FlowControlEnableFieldDescriptor()
            : base("FlowControlEnable", "Flow Control Enable", "Flow control enable")
        {
        }

        #region IFieldDescriptor implementation

        public override bool GetValue(SetTelbezoEthernetPortRequest parent)
        {
            return parent.FlowControlEnable;
        }

        /// <summary>
        /// The request setter raises PropertyChanged only when the value actually changes, e.g.
        /// false to true, not true to true.
        /// </summary>
        public override void SetValue(SetTelbezoEthernetPortRequest parent, bool value)
        {
            parent.FlowControlEnable = value;
        }

        #endregion
    }
}
namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Request-only boolean, written as one byte after FlowControlEnable when the request is
    /// packed.
    /// </summary>
    class SetTelbezoEthernetPort_Request_AutoNegoEnableFieldDescriptor : FieldDescriptor<bool, SetTelbezoEthernetPortRequest>
    {
        public SetTelbezoEthernetPort_Request_AutoNegoEnableFieldDescriptor()
            : base("AutoNegoEnable", "Auto Nego Enable", "Auto-negotiation enable")
        {
        }

        #region IFieldDescriptor implementation

        public override bool GetValue(SetTelbezoEthernetPortRequest parent)
        {
            return parent.AutoNegoEnable;
        }

        public override void SetValue(SetTelbezoEthernetPortRequest parent, bool value)
        {
            parent.AutoNegoEnable = value;
        }

        #endregion
    }
}
namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Request-only boolean, packed third among the flags.
    /// </summary>
    class SetTelbezoEthernetPort_Request_RestartAutoNegoFieldDescriptor : FieldDescriptor<bool, SetTelbezoEthernetPortRequest>
    {
        public SetTelbezoEthernetPort_Request_RestartAutoNegoFieldDescriptor()
            : base("RestartAutoNego", "Restart Auto Nego", "Restart auto-negotiation")
        {
        }

        #region IFieldDescriptor implementation

        public override bool GetValue(SetTelbezoEthernetPortRequest parent)
        {
            return parent.RestartAutoNego;
        }

        public override void SetValue(SetTelbezoEthernetPortRequest parent, bool value)
        {
            parent.RestartAutoNego = value;
        }

        #endregion
    }
}
namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Request-only boolean, packed last, after RestartAutoNego.
    /// </summary>
    class SetTelbezoEthernetPort_Request_PhyEnableFieldDescriptor : FieldDescriptor<bool, SetTelbezoEthernetPortRequest>
    {
        public SetTelbezoEthernetPort_Request_PhyEnableFieldDescriptor()
            : base("PhyEnable", "Phy Enable", "PHY enable")
        {
        }

        #region IFieldDescriptor implementation

        public override bool GetValue(SetTelbezoEthernetPortRequest parent)
        {
            return parent.PhyEnable;
        }

        public override void SetValue(SetTelbezoEthernetPortRequest parent, bool value)
        {
            // As with the other flags, setting the current value again is a no-op.
            parent.PhyEnable = value;
        }

        #endregion
    }
}
