/*
 * Reads serial information for the ONU behind a link. The link MAC goes out as the entity, and the
 * reply carries the ONU's own MAC, 32-bit vendor and model values, and version byte arrays.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class GetTelbezoOnuSerialNum : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetOnuSerial);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress linkMac = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public UInt32 vendorId;

        [MessageField(PackAttributes.Data)]
        public UInt32 onuModel;

        /// <summary>
        /// No count field sizes these arrays; eight and sixteen bytes are preset.
        /// </summary>
        [MessageField(PackAttributes.Data)]
        public Byte[] hwVersion = new Byte[8];

        [MessageField(PackAttributes.Data)]
        public Byte[] swVersion = new Byte[16];
    }
}
