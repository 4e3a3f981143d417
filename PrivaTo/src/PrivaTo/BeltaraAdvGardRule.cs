using AutoPacker;

namespace PrivaTo
{
    public class OamNewRuleCondition : AutoPackable
    {
        [MessageField(0x20BC)]
        public OamRuleFields field;

        [MessageField(0x20BC)]
        public OamRuleOp op;

        /// <summary>
        /// A fixed 8-byte value, whatever field it is compared against.
        /// </summary>
        [MessageField(0x20BC)]
        public byte[] val = new byte[8];
    }

    public class BeltaraAdvRuleSpecTlv : AutoPackable
    {
        [MessageField(0x20BC)]
        public OamRuleDirection dir;

        [MessageField(0x20BC)]
        public byte flags;

        [MessageField(0x20BC)]
        public byte reserved;

        [MessageField(0x20BC)]
        public byte pri;

        [MessageField(0x20BC)]
        public OamRuleAction action;

        /// <summary>
        /// numConds comes before the 4-byte param, not directly before cond. Keep param between the
        /// count and its array; cond names its count with CountFieldPrior.
        /// </summary>
        [MessageField(0x20BC)]
        public byte numConds;

        [MessageField(0x20BC)]
        public byte[] param = new byte[4];

        [MessageField(0x20BC), CountFieldPrior("numConds")]
        public OamNewRuleCondition[] cond = new OamNewRuleCondition[0];
    }
}
