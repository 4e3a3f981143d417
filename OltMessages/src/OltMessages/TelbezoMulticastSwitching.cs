/*
 * Get or Set request for an ONU's multicast switching mode, keyed by the ONU's MAC address, with a
 * one-byte switchMode.
 */
using AutoPacker;

namespace OltMessages
{
    public class TelbezoMulticastSwitching : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.TelbezoGetMulticastMode);
        }
        
		public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.TelbezoSetMulticastMode);
        }
        
		[MessageField(MessageFieldAttribute.MacAddress)]
        public Utilities.MacAddress onuMac = Utilities.MacAddress.Default;
        /// <summary>
        /// Carried as a raw byte; no enum here limits its values.
        /// </summary>
        [MessageField(MessageFieldAttribute.Byte)]
        public byte switchMode;
    }
}
