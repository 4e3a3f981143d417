using VelvaLin;
using AutoPacker;
using Utilities;

namespace VelvaLin.Classification
{
    ///<summary>
    /// Operations that can be used to construct rules.
    ///</summary>
    [Comment("Possible rules operations")]
    public enum TkRuleOp : byte
    {
        /// <summary>
        /// Never match
        /// </summary>
        [Comment("Never match")]
        NeverMatch = 0,
        /// <summary>
        /// Field == value
        /// </summary>
        [Comment("LHS == RHS")]
        EqualTo = 1,
        /// <summary>
        /// Field != value
        /// </summary>
        [Comment("LHS != RHS")]
        NotEqualTo = 2,
        /// <summary>
        /// Field <= value
        /// </summary>
        [Comment("LHS <= RHS")]
        LessThanOrEqualTo = 3,
        /// <summary>
        /// Field >= value
        /// </summary>
        [Comment("LHS >= RHS")]
        GreaterThanOrEqualTo = 4,
        /// <summary>
        /// Test that the field is present in the packet.
        /// </summary>
        [Comment("Match if the field exists")]
        MatchWhenFieldExists = 5,
        /// <summary>
        /// Test that the field is NOT present in the packet
        /// </summary>
        [Comment("Match if the field does not exist")]
        MatchWhenFieldDoesNotExist = 6,
        /// <summary>
        /// Force a match
        /// </summary>
        [Comment("Always match")]
        AlwaysMatch = 7,
    }
}
