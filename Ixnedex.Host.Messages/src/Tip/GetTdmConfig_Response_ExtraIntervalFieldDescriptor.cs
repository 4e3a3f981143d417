/*
 * Describes the response-only ExtraInterval value for the field framework. It reports a default of
 * 2034 and reads and writes the UInt32 straight through the property on GetTdmConfigResponseBase.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetTdmConfig_Response_ExtraIntervalFieldDescriptor: FieldDescriptor<UInt32, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_Response_ExtraIntervalFieldDescriptor()
		: base("ExtraInterval", "Extra Interval", "The frequency at which extra grant lengths are injected.")
		{

		}


        #region Default Value
        /// <summary>
        /// Returning true tells the framework that DefaultValue holds a real default for this
        /// field.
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
                
                // The default extra grant interval is 2034.
                UInt32 value = 2034;
                return value;
            }
        }

        #endregion

		
        #region Getter/Setter Methods

        public override UInt32 GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.ExtraInterval;

        }

        /// <summary>
        /// No range check is made, so 0 or any other UInt32 is stored as given.
        /// </summary>
        public override void SetValue(GetTdmConfigResponseBase parent, UInt32 value)
        {
                parent.ExtraInterval = value;
        }

        #endregion
    }
}
