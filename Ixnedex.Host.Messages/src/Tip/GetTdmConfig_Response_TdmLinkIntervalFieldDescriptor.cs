/*
 * Describes the response-only TdmLinkInterval, the number of Base Period intervals between TDM
 * grants in linked mode. It has a default of 5120 and a getter and setter on
 * GetTdmConfigResponseBase.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetTdmConfig_Response_TdmLinkIntervalFieldDescriptor: FieldDescriptor<UInt32, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_Response_TdmLinkIntervalFieldDescriptor()
		: base("TdmLinkInterval", "TDM Link Interval", "Configures the grant period for TDM linked-mode operation. This value sets the number of Base Period intervals between successive TDM grants. ")
		{

		}


        #region Default Value
        /// <summary>
        /// This is true, so the framework may use DefaultValue as this field's starting value.
        /// </summary>
        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        public override UInt32 DefaultValue
        {
            get
            {
                
                // The default of 5120 counts Base Period intervals between TDM grants.
                UInt32 value = 5120;
                return value;
            }
        }

        #endregion

		
        #region Getter/Setter Methods

        public override UInt32 GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.TdmLinkInterval;

        }

        /// <summary>
        /// The value is stored without a range check, and Clone and ToSetRequest copy it unchanged.
        /// </summary>
        public override void SetValue(GetTdmConfigResponseBase parent, UInt32 value)
        {
                parent.TdmLinkInterval = value;
        }

        #endregion
    }
}
