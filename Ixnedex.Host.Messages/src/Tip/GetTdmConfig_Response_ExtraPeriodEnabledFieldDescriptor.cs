/*
 * Describes the response-only ExtraPeriodEnabled flag for the field framework. It offers false as
 * the default and passes reads and writes directly to the Boolean property on
 * GetTdmConfigResponseBase.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetTdmConfig_Response_ExtraPeriodEnabledFieldDescriptor: FieldDescriptor<Boolean, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_Response_ExtraPeriodEnabledFieldDescriptor()
		: base("ExtraPeriodEnabled", "Extra Period Enabled", "Whether or not we allow sending the periodic grant")
		{

		}


        #region Default Value
        /// <summary>
        /// This is always true here, so DefaultValue is the value offered for this flag.
        /// </summary>
        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        public override Boolean DefaultValue
        {
            get
            {
                
                // Extra periodic grants are disabled by default.
                Boolean value = false;
                return value;
            }
        }

        #endregion

		
        #region Getter/Setter Methods

        public override Boolean GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.ExtraPeriodEnabled;

        }

        /// <summary>
        /// Writes go straight to the base property, and ToSetRequest carries the flag unchanged
        /// into SetTdmConfig.
        /// </summary>
        public override void SetValue(GetTdmConfigResponseBase parent, Boolean value)
        {
                parent.ExtraPeriodEnabled = value;
        }

        #endregion
    }
}
