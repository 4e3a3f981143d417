/*
 * Describes the response-only TimeBaseDivisior, the value that sets the base clock rate of the TDM
 * logic. It has a default of 0x15555555 and a getter and setter on GetTdmConfigResponseBase. The
 * spelling Divisior appears in the property and in both names passed to the base constructor.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetTdmConfig_Response_TimeBaseDivisiorFieldDescriptor: FieldDescriptor<UInt32, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_Response_TimeBaseDivisiorFieldDescriptor()
		: base("TimeBaseDivisior", "Time Base Divisior", @"controls the baseline frequency used by the TDM function. The value programmed here is divided into a 32-bit prescaler running off the main 3723 clock frequency (125 MHz). The output increments a base clock which is used by the rest of the TDM logic. ")
		{

		}


        #region Default Value
        /// <summary>
        /// Editors offer these defaults when building new values.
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
                
                // The default divisor is 0x15555555, which is 357913941 in decimal.
                UInt32 value = 0x15555555;
                return value;
            }
        }

        #endregion

		
        #region Getter/Setter Methods

        public override UInt32 GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.TimeBaseDivisior;

        }

        /// <summary>
        /// No check rejects 0 or any other UInt32, so the value is stored as given.
        /// </summary>
        public override void SetValue(GetTdmConfigResponseBase parent, UInt32 value)
        {
                parent.TimeBaseDivisior = value;
        }

        #endregion
    }
}
