/*
 * Describes the EPON protection switch parameter deletion message for the message framework. The
 * descriptor binds the request and response types to their message ID, name, display name and
 * category, with an empty description, and lists EponPort as its one field. The same field
 * descriptor serves as ID, request and response field, reading and writing the port on either
 * message type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class DeleteOltEponProtectionSwitchParametersDescriptor :
        MessageDescriptor
    {
        public DeleteOltEponProtectionSwitchParametersDescriptor()
            : base(typeof(DeleteOltEponProtectionSwitchParametersRequest), typeof(DeleteOltEponProtectionSwitchParametersResponse), (UInt16)MessageType.Message_DeleteOltEponProtectionSwitchParameters,
            "DeleteOltEponProtectionSwitchParameters", "Delete OLT EPON Protection Switch Parameters", "", Categories.ProtectionSwitching)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No request or response converters; each access yields a new empty array.
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltEponProtectionSwitchParameters_IDField_EponPortFieldDescriptor(),

            };
        }

        /// <summary>
        /// EponPort is the message's ID field, the same one SendResult checks the response against.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltEponProtectionSwitchParameters_IDField_EponPortFieldDescriptor(),

            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltEponProtectionSwitchParameters_IDField_EponPortFieldDescriptor(),

            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteOltEponProtectionSwitchParameters_IDField_EponPortFieldDescriptor(),

            };
        }
    }

    /// <summary>
    /// Bound to both the request and the response, with a GetValue and SetValue overload for each.
    /// </summary>
    class DeleteOltEponProtectionSwitchParameters_IDField_EponPortFieldDescriptor :
	FieldDescriptor<Utilities.PortLabel, DeleteOltEponProtectionSwitchParametersRequest, DeleteOltEponProtectionSwitchParametersResponse>
	{
		public DeleteOltEponProtectionSwitchParameters_IDField_EponPortFieldDescriptor() : 
            base("EponPort",
                 "Epon Port",
                 "Target OLT EPON port")
		{
		}

        public override Utilities.PortLabel GetValue(DeleteOltEponProtectionSwitchParametersRequest parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(DeleteOltEponProtectionSwitchParametersRequest parent, Utilities.PortLabel value)
        {
            // Goes through the property setter, so a null port throws ArgumentNullException and a
            // changed port raises PropertyChanged.
            parent.EponPort = value;
        }

        public override Utilities.PortLabel GetValue(DeleteOltEponProtectionSwitchParametersResponse parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(DeleteOltEponProtectionSwitchParametersResponse parent, Utilities.PortLabel value)
        {
            // Same setter rules on the response side.
            parent.EponPort  = value;
        }
    }
}
