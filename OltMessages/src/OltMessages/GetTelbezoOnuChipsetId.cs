/*
 * Fetches chip information for an ONU addressed by MAC: vendor and model as 16-bit values, a
 * revision byte and a date field.
 */
using System;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class GetTelbezoOnuChipsetId : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetOnuChipInfo);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public UInt16 vendorId;

        [MessageField(PackAttributes.Data)]
        public UInt16 chipModel;

        [MessageField(PackAttributes.Data)]
        public byte revision;

        /// <summary>
        /// Preset to three bytes with no count field, so the date has a fixed width.
        /// </summary>
        [MessageField(PackAttributes.Data)]
        public byte[] designDate = new byte[3];
    }
}
