/*
 * Defines two Get requests aimed at one ONU by MAC address, each fixing its header in the
 * constructor. One returns the firmware version as a byte array and the other returns chip
 * details.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region HostIfGetTelbezoOnuFirmwareVersion
    /// <summary>
    /// GET command 
    /// </summary>
    public class HostIfGetTelbezoOnuFirmwareVersion : AutoPackMessage
    {
        #region Constructor
        public HostIfGetTelbezoOnuFirmwareVersion()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetOnuFirmwareVersion);
        }
        #endregion

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public MacAddress onu = MacAddress.Default;
        /// <summary>
        /// Flagged as the count that sizes firmwareVer on read; both start empty, so a fresh
        /// request carries a zero count and no version bytes.
        /// </summary>
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.Read_2_Bytes_Equal_Count_Of_Objects)]
        public byte count;
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte[] firmwareVer = new byte[0];
    }
    #endregion

    #region HostIfGetTelbezoOnuChipInfo
    public class HostIfGetTelbezoOnuChipInfo : AutoPackMessage
    {
        #region Constructor
        public HostIfGetTelbezoOnuChipInfo()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetOnuChipInfo);
        }
        #endregion

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// Vendor, model, revision and the three-byte designDate are reply fields; a fresh request
        /// leaves them zero.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public ushort vendorId;        
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public ushort chipModel;        
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte revision;
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte[] designDate = new byte[3];
    }
    #endregion
}
