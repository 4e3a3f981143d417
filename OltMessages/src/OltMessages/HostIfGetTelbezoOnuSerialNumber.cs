/*
 * A get request for an ONU serial number whose type and id are set in the constructor, so no setup
 * call is needed before sending.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfGetTelbezoOnuSerialNumber : AutoPackMessage
    {
        public HostIfGetTelbezoOnuSerialNumber()
        {
            SetType(MessageTypes.GetMessage, MessageIds.TelbezoGetOnuSerial);
        }
        [MessageField(PackAttributes.PackAlways)]
        public uint vendorId;
        [MessageField(PackAttributes.PackAlways)]
        public uint onuModel;
        [MessageField(PackAttributes.PackOnlyIf0)]
        public MacAddress link = MacAddress.Default;
        [MessageField(PackAttributes.PackAlways)]
        public MacAddress onuMac = MacAddress.Default;
        /// <summary>
        /// The version buffers start at fixed sizes of 8 and 16 bytes, and AutoPacker decides from
        /// the attributes how they are written.
        /// </summary>
        [MessageField(PackAttributes.PackAlways)]
        public byte[] hwVersion = new byte[8];
        [MessageField(PackAttributes.PackAlways)]
        public byte[] swVersion = new byte[16];
    }
}
