/*
 * Provides fallback classes for standard OAM decoding. OamUnknownOpCode, tagged with no opcode,
 * keeps a frame's remaining bytes, and VendorExtendedInfoFrameDefault does the same for vendor
 * info. OamOpCodeClassifierAttribute tags header subclasses by opcode.
 */
using AutoPacker;
using System;

namespace StandardOam
{
    [OamOpCodeClassifier()]
    public class OamUnknownOpCode : OamFrameHeader
    {
        [MessageField(0x220FC)]
        public byte[] leftOver = new byte[0];
    }

    [OamInfoVendorExtendedClassifier()]
    public class VendorExtendedInfoFrameDefault : OamGeneralInfoTlvVendorBase
    {
        [MessageField(0x220FC)]
        public byte[] val;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamOpCodeClassifierAttribute : ObjectClassifierAttribute
    {
        public OamOpCodeClassifierAttribute(object classifier) : base(classifier) {}
        public OamOpCodeClassifierAttribute() : base() { }
    }

}
