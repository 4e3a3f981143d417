using AutoPacker;
using Utilities;

namespace StandardOam
{
    /// <summary>
    /// Start of every OAM frame (IEEE 802.3ah OAMPDU): the Ethernet addresses, the slow-protocol
    /// EtherType 0x8809 and subtype 0x03, the OAM flags and the OAMPDU code. The code picks the
    /// frame class (OamOpCodeClassifier); codes without a class of their own parse as
    /// OamUnknownOpCode.
    /// </summary>
    public class OamFrameHeader : AutoPackable, IUsesClassifier
    {
        /// <summary>
        /// OAMPDUs go to the slow-protocols multicast address 01-80-C2-00-00-02.
        /// </summary>
        [MessageField]
        public MacAddress dest = new MacAddress("0180-C200-0002");

        [MessageField]
        public MacAddress src = MacAddress.Default;

        [MessageField]
        public ProtocalTypes type = ProtocalTypes.OAM;

        [MessageField]
        public SlowProtoSubtype subtype = SlowProtoSubtype.OamSlowProtocolSubtype;

        [MessageField]
        public OamFlags flags;

        [MessageField]
        [ClassifiedBy(typeof(OamOpCodeClassifierAttribute))]
        public OamOpCode opcode;
    }

    /// <summary>
    /// Organization specific OAMPDU (code 0xFE): the OUI after the code picks the vendor's frame
    /// class (VendorSpecOamClassifier, the vendor base classes give their OUI through a static
    /// GetClassifier); other OUIs parse as DefaultVendorSpec.
    /// </summary>
    [OamOpCodeClassifier(OamOpCode.VendorOui)]
    public class VendorExtendedOam : OamFrameHeader
    {
        [MessageField]
        [ClassifiedBy(typeof(VendorSpecOamClassifierAttribute))]
        public Oui oui = Oui.Default;
    }
}
