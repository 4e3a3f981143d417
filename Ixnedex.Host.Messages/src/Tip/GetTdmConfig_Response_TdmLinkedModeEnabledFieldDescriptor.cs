/*
 * Describes the response-only TdmLinkedModeEnabled flag, which turns linked-mode operation on or
 * off. It has a default of false and gives direct access to the Boolean on
 * GetTdmConfigResponseBase.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetTdmConfig_Response_TdmLinkedModeEnabledFieldDescriptor: FieldDescriptor<Boolean, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_Response_TdmLinkedModeEnabledFieldDescriptor()
		: base("TdmLinkedModeEnabled", "TDM Linked Mode Enabled", "Whether we run in Linked Mode.")
		{

		}


        #region Default Value
        /// <summary>
        /// This is true, so the false returned by DefaultValue is the value the framework can
        /// offer.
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
                
                // Linked mode is off by default.
                Boolean value = false;
                return value;
            }
        }

        #endregion

		
        #region Getter/Setter Methods

        public override Boolean GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.TdmLinkedModeEnabled;

        }

        /// <summary>
        /// Setting true here does not change TdmLinkInterval, because the two fields are written
        /// independently.
        /// </summary>
        public override void SetValue(GetTdmConfigResponseBase parent, Boolean value)
        {
                parent.TdmLinkedModeEnabled = value;
        }

        #endregion
    }
}
