/*
 * Registers the ProtectionSwitchOnu message with the message framework by pairing
 * ProtectionSwitchOnuRequest with ProtectionSwitchOnuResponse and giving it a display name and
 * category. It also exposes field metadata, so generic code can read and write the request's
 * OnuPortLabel without knowing the concrete type. The request carries that one field and the
 * response carries none, so both field lists name only the request field.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message descriptor for message ProtectionSwitchOnu.
    /// </summary>
    class ProtectionSwitchOnuDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 662 passed here must match the IMessagePart.MessageID that both the request and the
        /// response classes return.
        /// </summary>
        public ProtectionSwitchOnuDescriptor()
            : base(typeof(ProtectionSwitchOnuRequest), typeof(ProtectionSwitchOnuResponse), (ushort)662, "ProtectionSwitchOnu", "Protection Switch ONU", "", Categories.ProtectionSwitching)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // There are no converters, and each call returns a new empty array.
            get { return new IMessageConverter[]{}; }
        }


        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
    	{
    		return new IFieldDescriptor[]{
                new ProtectionSwitchOnu_Request_OnuPortLabelFieldDescriptor()
        	};
    	}

    	public override IEnumerable<IFieldDescriptor> GetRequestFields()
    	{
    		return new IFieldDescriptor[]{
                new ProtectionSwitchOnu_Request_OnuPortLabelFieldDescriptor()
		    };
    	}
    }

	/// <summary>
    /// Field descriptor for field ProtectionSwitchOnuRequest.OnuPortLabel.
    /// </summary>
    class ProtectionSwitchOnu_Request_OnuPortLabelFieldDescriptor : FieldDescriptor<Utilities.PortLabel, ProtectionSwitchOnuRequest>
	{
		public ProtectionSwitchOnu_Request_OnuPortLabelFieldDescriptor()
			: base("OnuPortLabel", "ONU Port Label", "")
		{
		}

		public override Utilities.PortLabel GetValue(ProtectionSwitchOnuRequest parent)
		{
			return parent.OnuPortLabel;
		}

		/// <summary>
		/// This writes through the request's property setter, so a null value throws
		/// ArgumentNullException and an unchanged label raises no PropertyChanged.
		/// </summary>
		public override void SetValue(ProtectionSwitchOnuRequest parent, Utilities.PortLabel value)
		{
			parent.OnuPortLabel = value;
		}
	}
}
