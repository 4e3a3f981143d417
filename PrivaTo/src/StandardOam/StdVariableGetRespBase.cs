using System;
using AutoPacker;

namespace StandardOam
{
    /// <summary>
    /// One variable container of a standard Variable Response (StdVariableGetResponse): the branch
    /// picks the container class (OamStdVariableGetRespClassifier).
    /// </summary>
    public class StdVariableGetRespBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamStdVariableGetRespClassifierAttribute))]
        public OamVarBranch branch;
    }

    /// <summary>
    /// Attribute container: the leaf picks the value class (OamStdVarGetLeafClassifier), and the
    /// width byte gives the size of the value that follows. A width with bit 7 set (0x80 and up)
    /// is an indication code with no value after it, so 128 counts as an empty value.
    /// </summary>
    [OamStdVariableGetRespClassifier(OamVarBranch.OamBranchAttribute)]
    public class StdExtVariableResp : StdVariableGetRespBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamStdVarGetLeafClassifierAttribute))]
        public OamLeafs leaf;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamStdVariableGetRespClassifierAttribute : ObjectClassifierAttribute
    {
        public OamStdVariableGetRespClassifierAttribute(object classifier) : base(classifier) { }
        public OamStdVariableGetRespClassifierAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamStdVarGetLeafClassifierAttribute : ObjectClassifierAttribute
    {
        public OamStdVarGetLeafClassifierAttribute(object classifier) : base(classifier) { }
        public OamStdVarGetLeafClassifierAttribute() : base() { }
    }
}
