/*
 * Sets up set responses. BeltaraVarSetResp is tied to the SetResponse opcode and holds a counted
 * array of BeltaraVarSetRespBase items, each typed by the OamBeltaraVarSetRespClassifier value on
 * a subclass. The file also declares the action-leaf attribute and a value-less action class whose
 * body is raw bytes.
 */
using System;

using AutoPacker;

namespace PrivaTo
{
    [BeltaraVendorExtendedClassifier(BeltaraOpCode.SetResponse)]
    public class BeltaraVarSetResp : BeltaraVendorExtendedBase
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public BeltaraVarSetRespBase[] vars = new BeltaraVarSetRespBase[]{ };
    }

    /// <summary>
    /// Keeps the bytes after the termination branch, as BeltaraVariableSetReqEnd does for requests.
    /// </summary>
    [OamBeltaraVarSetRespClassifier(BeltaraBranch.OamBeltaraBranchTermination)]    
    public class BeltaraVarSetRespEnd : BeltaraVarSetRespBase
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public byte[] leftOver = new byte[] { };
    }

    [AttributeUsage(System.AttributeTargets.Class)]
    public class OamBeltaraVarSetRespClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVarSetRespClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public OamBeltaraVarSetRespClassifierAttribute()
        {
        }
    }

    /// <summary>
    /// Like the branch attribute above, this one is limited to classes and, by AttributeUsage's
    /// default, to one per class. The parameterless constructor gives the value-less form used by
    /// BeltaraVarSetRespActionUnknown.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public class OamBeltaraVarSetRespActionLeafClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVarSetRespActionLeafClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public OamBeltaraVarSetRespActionLeafClassifierAttribute()
        {
        }
    }

    /// <summary>
    /// The only action response tagged without a value. val keeps the action's bytes untyped.
    /// </summary>
    [OamBeltaraVarSetRespActionLeafClassifier]
    public class BeltaraVarSetRespActionUnknown : BeltaraExtSetRespAction
    {        
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public byte[] val = new byte[] { };
    }    
}
