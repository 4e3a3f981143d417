/*
 * Carries the DBA queue-set configuration for one ONU, identified by MAC address, with the Get or
 * Set header chosen through SetToGetMessage or SetToSetMessage. qSetCount is flagged as the count
 * that sizes qSets on read, so when a message is built by hand it should equal qSets.Length.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfTelbezoDba : AutoPackMessage, IGetMessage, ISetMessage 
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetDba);
        }
        public void SetToSetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Set, MessageIds.TelbezoSetDba);
        }

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public MacAddress onuMac = MacAddress.Default;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix | PackAttributes.Read_2_Bytes_Equal_Count_Of_Objects)]
        public byte qSetCount;
        /// <summary>
        /// The element type here is OamTelbezoDbaQueueSet, not the TelbezoDbaQueueSet class declared below.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.CliPrintoutIsOnelinePostfix)]
        public OamTelbezoDbaQueueSet[] qSets = new OamTelbezoDbaQueueSet[0];
    }

    /// <summary>
    /// Holds a threshold bitmap and a fixed array of eight ushort thresholds, all zero in a fresh
    /// instance.
    /// </summary>
    public class TelbezoDbaQueueSet : AutoPackable
    {
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public byte thresholdBitmap;
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public ushort[] thresholds = new ushort[8];
    }
}
