using System;
using AutoPacker;
using Utilities;

namespace StandardOam
{
    /// <summary>
    /// Organization specific information TLV of an Information OAMPDU: type 0xFE, a length that
    /// counts the type and length bytes too, and the OUI, which picks the vendor's TLV class
    /// (OamInfoVendorExtendedClassifier).
    /// </summary>
    public class OamGeneralInfoTlvVendorBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        public OamInfoTlvs infoType = OamInfoTlvs.VendorInfo;

        /// <summary>
        /// Length includes the two-byte type and length header, hence the offset of -2.
        /// </summary>
        [MessageField, FieldIsTlvLength(-2)]
        public byte length;

        [MessageField]
        [ClassifiedBy(typeof(OamInfoVendorExtendedClassifierAttribute))]
        public Oui oui = Oui.Default;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamInfoVendorExtendedClassifierAttribute : ObjectClassifierAttribute
    {
        public OamInfoVendorExtendedClassifierAttribute(object classifier) : base(classifier) { }
        public OamInfoVendorExtendedClassifierAttribute() : base() { }
    }
}
