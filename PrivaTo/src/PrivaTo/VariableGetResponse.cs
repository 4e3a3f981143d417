/*
 * Declares the top-level get response, tied to the ExtVarResponse opcode and holding a counted
 * array of BeltaraVariableGetResponseBase items. It also declares the two classifier attributes
 * that tag get-response item and leaf classes.
 */
using System;
using AutoPacker;

namespace PrivaTo
{
    [BeltaraVendorExtendedClassifier(BeltaraOpCode.ExtVarResponse)]
    public class BeltaraVariableGetResponse : BeltaraVendorExtendedBase
    {                
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public BeltaraVariableGetResponseBase[] vars = new BeltaraVariableGetResponseBase[] { };
    }

    
    [AttributeUsage(AttributeTargets.Class)]
    public class OamBeltaraVariableGetResponseClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVariableGetResponseClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public OamBeltaraVariableGetResponseClassifierAttribute()
        {
        }
    }

    /// <summary>
    /// Used by every get-response leaf class in the other files. Both constructors only forward to
    /// ObjectClassifierAttribute, the parameterless one with no value.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public class OamBeltaraVarGetResponseLeafClassifierAttribute: ObjectClassifierAttribute
    {
        public OamBeltaraVarGetResponseLeafClassifierAttribute(object classifier):base(classifier)         
        { }

        public OamBeltaraVarGetResponseLeafClassifierAttribute()
        { }
    }

}
