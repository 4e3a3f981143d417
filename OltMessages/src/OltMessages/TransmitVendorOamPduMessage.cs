/*
 * Sends a vendor OAM PDU to the target MAC: the constructor fixes the type as a set with the
 * TransmitVendorOAMPDU id, and data is a byte array sent with a two-byte count.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class TransmitVendorOamPduMessage : AutoPackMessage {
        
        [MessageField( PackAttributes.TARGET )]
        public MacAddress target = MacAddress.Default;

        [MessageField( PackAttributes.COUNT_FIELD|PackAttributes.COUNT_INDEPENDENT_SIZE|PackAttributes.NETWORK_HOST_ORDER|CountBytes.TWO_BYTES )]
        public byte[] data = new byte[ 0 ];

        public TransmitVendorOamPduMessage(  ) {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.TransmitVendorOAMPDU );
        }
    }
}
