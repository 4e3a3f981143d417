/*
 * Decodes an extended variable request as an array of entries, each read by branch. The
 * termination branch yields BeltaraVariableGetEnd, which takes the rest as raw bytes. Any other
 * branch yields BeltaraExtVariableRequest, which adds a leaf value.
 */
using System;
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [BeltaraVendorExtendedClassifier(BeltaraOpCode.ExtVarRequest)]
    public class BeltaraVariableGet : BeltaraVendorExtendedBase
    {
        [MessageField(0x220FC)]
        public BeltaraVariableGetBase[] vars = new BeltaraVariableGetBase[0];
    }

    public class BeltaraVariableGetBase : AutoPackable, IUsesClassifier
    {
        [MessageField(0x20BC)]
        [ClassifiedBy(typeof(OamBeltaraVariableGetClassifierAttribute))]
        public BeltaraBranch branch;
    }

    [OamBeltaraVariableGetClassifier()]
    public class BeltaraExtVariableRequest : BeltaraVariableGetBase
    {
        /// <summary>
        /// Read only after branch, which has already picked this class.
        /// </summary>
        [MessageField(0x20BC)]
        public BeltaraLeafs leaf;
    }

    [OamBeltaraVariableGetClassifier(BeltaraBranch.OamBeltaraBranchTermination)]
    public class BeltaraVariableGetEnd : BeltaraVariableGetBase
    {
        /// <summary>
        /// Collects the bytes that follow the termination branch in this entry.
        /// </summary>
        [MessageField(0x220FC)]
        public byte[] leftOver = new byte[0];
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OamBeltaraVariableGetClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVariableGetClassifierAttribute(object classifier) : base(classifier) { }
        public OamBeltaraVariableGetClassifierAttribute() : base() { }
    }

}
