using System;
using AutoPacker;

namespace PrivaTo
{
    #region Get request

    /// <summary>
    /// One variable descriptor of a get request: the branch picks the class
    /// (OamBeltaraVarGetReqClassifier).
    /// </summary>
    public class BeltaraVarGetReqBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarGetReqClassifierAttribute))]
        public BeltaraBranch branch;
    }

    /// <summary>
    /// Attribute descriptor: the leaf picks the class (OamBeltaraVarGetReqAttrLeafClassifier). A
    /// request carries no value, so nothing follows the leaf.
    /// </summary>
    [OamBeltaraVarGetReqClassifier(BeltaraBranch.OamBeltaraBranchAttribute)]
    public class BeltaraExtGetReqAttr : BeltaraVarGetReqBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarGetReqAttrLeafClassifierAttribute))]
        public BeltaraLeafs leaf;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamBeltaraVarGetReqClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVarGetReqClassifierAttribute(object classifier) : base(classifier) { }
        public OamBeltaraVarGetReqClassifierAttribute() : base() { }
    }

    #endregion Get request

    #region Get response

    /// <summary>
    /// One variable container of a get response (BeltaraVariableGetResponse): the branch picks the
    /// class (OamBeltaraVariableGetResponseClassifier).
    /// </summary>
    public class BeltaraVariableGetResponseBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVariableGetResponseClassifierAttribute))]
        public BeltaraBranch branch;
    }

    /// <summary>
    /// Attribute container: the leaf picks the value class (OamBeltaraVarGetResponseLeafClassifier)
    /// and the width byte gives the size of the value that follows. A width of 0x80 or more is a
    /// return code with no value after it, so 128 counts as an empty value.
    /// </summary>
    [OamBeltaraVariableGetResponseClassifier(BeltaraBranch.OamBeltaraBranchAttribute)]
    public class BeltaraExtGetResponse : BeltaraVariableGetResponseBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarGetResponseLeafClassifierAttribute))]
        public BeltaraLeafs leaf;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    #endregion Get response

    #region Set request

    /// <summary>
    /// One variable container of a set request (BeltaraVariableSetRequest): the branch picks the
    /// class (OamBeltaraVarSetReqClassifier); branches without a class parse as
    /// BeltaraVarSetReqUnknownBranch.
    /// </summary>
    public class BeltaraVarSetReqBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetReqClassifierAttribute))]
        public BeltaraBranch branch;
    }

    /// <summary>
    /// Attribute container: the leaf picks the value class (OamBeltaraVarSetReqAttrLeafClassifier)
    /// and length gives the size of the value that follows.
    /// </summary>
    [OamBeltaraVarSetReqClassifier(BeltaraBranch.OamBeltaraBranchAttribute)]
    public class BeltaraExtSetReqAttr : BeltaraVarSetReqBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetReqAttrLeafClassifierAttribute))]
        public BeltaraLeafs leaf;

        [MessageField, FieldIsTlvLength(0)]
        public byte length;
    }

    /// <summary>
    /// Action container: the action code picks the class (OamBeltaraVarSetReqActionLeafClassifier)
    /// and length gives the size of the arguments that follow; 128 counts as no arguments.
    /// </summary>
    [OamBeltaraVarSetReqClassifier(BeltaraBranch.OamBeltaraBranchAction)]
    public class BeltaraExtSetReqAction : BeltaraVarSetReqBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetReqActionLeafClassifierAttribute))]
        public BeltaraActions act;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamBeltaraVarSetReqActionLeafClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVarSetReqActionLeafClassifierAttribute(object classifier) : base(classifier) { }
        public OamBeltaraVarSetReqActionLeafClassifierAttribute() : base() { }
    }

    #endregion Set request

    #region Set response

    /// <summary>
    /// One variable container of a set response (BeltaraVarSetResp): the branch picks the class
    /// (OamBeltaraVarSetRespClassifier).
    /// </summary>
    public class BeltaraVarSetRespBase : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetRespClassifierAttribute))]
        public BeltaraBranch branch;
    }

    /// <summary>
    /// Attribute container of a set response: the leaf picks the class
    /// (OamBeltaraVarSetRespAttrLeafClassifier). The width byte is the return code
    /// (PrivaToReturnCodes.NoError = 0x80, no value) or the size of a value that follows.
    /// </summary>
    [OamBeltaraVarSetRespClassifier(BeltaraBranch.OamBeltaraBranchAttribute)]
    public class BeltaraExtSetRespAttr : BeltaraVarSetRespBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetRespAttrLeafClassifierAttribute))]
        public BeltaraLeafs leaf;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    /// <summary>
    /// Action container of a set response: the action code picks the class
    /// (OamBeltaraVarSetRespActionLeafClassifier); the width byte as in BeltaraExtSetRespAttr.
    /// </summary>
    [OamBeltaraVarSetRespClassifier(BeltaraBranch.OamBeltaraBranchAction)]
    public class BeltaraExtSetRespAction : BeltaraVarSetRespBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetRespActionLeafClassifierAttribute))]
        public BeltaraActions act;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    /// <summary>
    /// Name-binding container of a set response: the name picks the class
    /// (OamBeltaraVarSetRespNameBindingLeafClassifier); the width byte as in
    /// BeltaraExtSetRespAttr.
    /// </summary>
    [OamBeltaraVarSetRespClassifier(BeltaraBranch.OamBeltaraBranchNameBinding)]
    public class BeltaraExtSetRespNameBinding : BeltaraVarSetRespBase
    {
        [MessageField]
        [ClassifiedBy(typeof(OamBeltaraVarSetRespNameBindingLeafClassifierAttribute))]
        public BeltaraNames obj;

        [MessageField, FieldIsTlvLength(0, 128)]
        public byte length;
    }

    #endregion Set response
}
