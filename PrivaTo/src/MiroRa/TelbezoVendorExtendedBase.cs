using System;
using AutoPacker;
using StandardOam;
using Utilities;

namespace MiroRa
{
    /// <summary>
    /// Vendor-extended frames for this OUI. op picks the subclass (TelbezoVendorExtendedClassifier);
    /// opcodes without a class parse as DefaultTelbezoVendorExtended.
    /// </summary>
    [VendorSpecOamClassifier(0)]
    public class TelbezoVendorExtendedBase : VendorExtendedOam
    {
        [MessageField(0x20BC)]
        [ClassifiedBy(typeof(TelbezoVendorExtendedClassifier))]
        public TelbezoOpCode op;

        /// <summary>
        /// Supplies the OUI value this base is classified under.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Telbezo;
        }
    }

    /// <summary>
    /// One variable descriptor of a get request: the branch picks the class
    /// (OamTelbezoVariableGetClassifier).
    /// </summary>
    public class TelbezoVariableGetBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamTelbezoVariableGetClassifierAttribute))]
        public TelbezoBranch branch;
    }

    /// <summary>
    /// One variable container of a get response (TelbezoVariableGetResponse): the branch picks
    /// the class (OamTelbezoVariableGetRespClassifier).
    /// </summary>
    public class TelbezoVariableGetRespBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamTelbezoVariableGetRespClassifierAttribute))]
        public TelbezoBranch branch;
    }

    /// <summary>
    /// One variable container of a set request: the branch picks the class
    /// (OamTelbezoVariableSetReqClassifier).
    /// </summary>
    public class TelbezoVariableSetReqBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamTelbezoVariableSetReqClassifierAttribute))]
        public TelbezoBranch branch;
    }

    /// <summary>
    /// Extended attribute container of a get response: the leaf picks the value class
    /// (OamTelbezoVarGetLeafClassifier) and the width byte gives the size of the value; a width of
    /// 0x80 or more is an indication with no value, so 128 counts as empty.
    /// </summary>
    [OamTelbezoVariableGetRespClassifier(TelbezoBranch.OamTelbezoBranchExtAttribute)]
    public class TelbezoExtVariableResp : TelbezoVariableGetRespBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamTelbezoVarGetLeafClassifierAttribute))]
        public TelbezoLeafs leaf;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    /// <summary>
    /// Standard attribute container of a get response: the leaf picks the value class
    /// (OamTelbezoStdVarClassifier); the width byte as in TelbezoExtVariableResp.
    /// </summary>
    [OamTelbezoVariableGetRespClassifier(TelbezoBranch.OamTelbezoBranchAttribute)]
    public class TelbezoStdVariableResp : TelbezoVariableGetRespBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamTelbezoStdVarClassifierAttribute))]
        public TelbezoLeafs leaf;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    /// <summary>
    /// Firmware version value: the version bytes fill the whole value.
    /// </summary>
    public class TelbezoFirmwareVerTlv : AutoPackable
    {
        [MessageField, FieldCountUntilEnd]
        public byte[] version = new byte[0];
    }

    /// <summary>
    /// Chipset ID value: the chip vendor's JEDEC id, the chip model, its revision and the design
    /// date (year, month, day in three bytes).
    /// </summary>
    public class TelbezoChipsetIdTlv : AutoPackable
    {
        [MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
        public UInt16 vendorId;
        [MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
        public UInt16 chipModel;
        [MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
        public byte revision;
        [MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
        public byte[] designDate = new byte[3];
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamTelbezoVariableGetClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoVariableGetClassifierAttribute(object classifier) : base(classifier) { }
        public OamTelbezoVariableGetClassifierAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamTelbezoVariableGetRespClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoVariableGetRespClassifierAttribute(object classifier) : base(classifier) { }
        public OamTelbezoVariableGetRespClassifierAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamTelbezoVariableSetReqClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoVariableSetReqClassifierAttribute(object classifier) : base(classifier) { }
        public OamTelbezoVariableSetReqClassifierAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamTelbezoVarGetLeafClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoVarGetLeafClassifierAttribute(object classifier) : base(classifier) { }
        public OamTelbezoVarGetLeafClassifierAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamTelbezoStdVarClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoStdVarClassifierAttribute(object classifier) : base(classifier) { }
        public OamTelbezoStdVarClassifierAttribute() : base() { }
    }
}
