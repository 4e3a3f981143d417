/*
 * Fetches an ONU's firmware version as a byte array that follows a count field tagged just before
 * it. Both start at zero and empty for a new request.
 */
using System;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class GetTelbezoOnuFirmwareVer : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetOnuFirmwareVersion);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.Data | PackAttributes.Count)]
        public byte count;

        [MessageField(PackAttributes.Data)]
        public Byte[] firmwareVer = new Byte[0];
    }
}
