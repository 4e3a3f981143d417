/*
 * Describes a standard OAM variable request frame. StdVariableGet is tied to the VarRequest opcode
 * and carries a counted array of VariableGetBase items, whose branch field is ClassifiedBy
 * OamStdVariableGetClassifierAttribute. The termination branch maps to StdVariableGetEnd, while
 * StdVariableRequest, tagged without a value, adds a leaf after the branch.
 */
using System;

using AutoPacker;

namespace StandardOam
{
    [OamOpCodeClassifier(OamOpCode.VarRequest)]
    public class StdVariableGet : OamFrameHeader
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public VariableGetBase[] vars = new VariableGetBase[] { };
    }

    public class VariableGetBase : AutoPackable, IUsesClassifier
    {
        [MessageField()]
        [ClassifiedBy(typeof(OamStdVariableGetClassifierAttribute))]
        public OamVarBranch branch;

    }

    [OamStdVariableGetClassifier]
    public class StdVariableRequest : VariableGetBase
    {
        [MessageField()]
        public OamLeafs leaf;
    }

    [OamStdVariableGetClassifier(OamVarBranch.OamBranchTermination)]
    public class StdVariableGetEnd : VariableGetBase
    {
        /// <summary>
        /// Keeps any bytes after the termination branch as a counted array instead of parsing them.
        /// </summary>
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public byte[] leftOver = new byte[] { };
    }

    [AttributeUsage(System.AttributeTargets.Class)]
    public class OamStdVariableGetClassifierAttribute : ObjectClassifierAttribute
    {
        public OamStdVariableGetClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public OamStdVariableGetClassifierAttribute()
        {}
    }


}
