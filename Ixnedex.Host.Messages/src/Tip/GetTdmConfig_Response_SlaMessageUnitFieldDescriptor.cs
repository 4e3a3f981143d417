/*
 * Describes the response-only SlaMessageUnit value, which is the size in nanoseconds of one
 * tdmRate step. It has a default of 250000 and a plain getter and setter on
 * GetTdmConfigResponseBase.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetTdmConfig_Response_SlaMessageUnitFieldDescriptor: FieldDescriptor<UInt32, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_Response_SlaMessageUnitFieldDescriptor()
		: base("SlaMessageUnit", "Sla Message Unit", "Number of nanoseconds that the Link SLA Message tdmRate is in")
		{

		}


        #region Default Value
        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// With the default, a tdmRate of 4 spans 4 × 250000 = 1000000 ns, which is 1 ms.
        /// </summary>
        public override UInt32 DefaultValue
        {
            get
            {
                
                // The default unit of 250000 ns means one tdmRate step equals 0.25 ms.
                UInt32 value = 250000;
                return value;
            }
        }

        #endregion

		
        #region Getter/Setter Methods

        public override UInt32 GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.SlaMessageUnit;

        }

        /// <summary>
        /// Any UInt32 is accepted here, 0 included, with no check.
        /// </summary>
        public override void SetValue(GetTdmConfigResponseBase parent, UInt32 value)
        {
                parent.SlaMessageUnit = value;
        }

        #endregion
    }
}
