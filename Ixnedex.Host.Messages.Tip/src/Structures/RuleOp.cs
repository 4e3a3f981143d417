/*
 * Defines the byte-sized operators a rule can apply when comparing a left-hand side with a
 * right-hand side, plus descriptor data that lets the message framework list and label them. The
 * enum's numeric values are the byte values the descriptor hands out, because each entry is built
 * by casting its member to byte. Codes run from 0 to 7.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// Possible rules operations
    /// </summary>
    public enum RuleOp : byte
    {
        /// <summary>
        /// Never match
        /// </summary>
        NeverMatch = 0,

        /// <summary>
        /// LHS == RHS
        /// </summary>
        EqualTo = 1,

        /// <summary>
        /// LHS != RHS
        /// </summary>
        NotEqualTo = 2,

        /// <summary>
        /// LHS &lt;= RHS
        /// </summary>
        LessThanOrEqualTo = 3,

        /// <summary>
        /// LHS &gt;= RHS
        /// </summary>
        GreaterThanOrEqualTo = 4,

        /// <summary>
        /// Match if the field exists
        /// </summary>
        MatchWhenFieldExists = 5,

        /// <summary>
        /// Match if the field does not exist
        /// </summary>
        MatchWhenFieldDoesNotExist = 6,

        /// <summary>
        /// Always match
        /// </summary>
        AlwaysMatch = 7,

    }

    /// <summary>
    /// Binds RuleOp to its byte underlying type, so every entry value below is carried as a byte.
    /// </summary>
    internal sealed class RuleOpDescriptor : EnumDescriptor<RuleOp, byte>
    {
        public override string ShortName
        {
            get
            {
                return "RuleOp";
            }
        }

        public override string LongName
        {
            get
            {
                return "Rule Op";
            }
        }

        public override string Description
        {
            get
            {
                return "Possible rules operations";
            }
        }

        public override MessageFramework.ICategory Category
        {
            get
            {
                return Ixnedex.Host.Messages.Tip.Categories.Classification;
            }
        }

        /// <summary>
        /// The values are sequential codes, not bits: 3 means LessThanOrEqualTo, not EqualTo (1)
        /// combined with NotEqualTo (2).
        /// </summary>
        public override bool Flags
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one entry per enum member, in the enum's order. Each entry holds a short name, a
        /// long name, a description and the member cast to byte. A member added to RuleOp gets no
        /// entry unless one is also added here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("NeverMatch", "Never Match", "Never match", (byte)RuleOp.NeverMatch),
                new EnumEntryDescriptor<byte>("EqualTo", "Equal To", "LHS == RHS", (byte)RuleOp.EqualTo),
                new EnumEntryDescriptor<byte>("NotEqualTo", "Not Equal To", "LHS != RHS", (byte)RuleOp.NotEqualTo),
                new EnumEntryDescriptor<byte>("LessThanOrEqualTo", "Less Than Or Equal To", "LHS <= RHS", (byte)RuleOp.LessThanOrEqualTo),
                new EnumEntryDescriptor<byte>("GreaterThanOrEqualTo", "Greater Than Or Equal To", "LHS >= RHS", (byte)RuleOp.GreaterThanOrEqualTo),
                new EnumEntryDescriptor<byte>("MatchWhenFieldExists", "Match When Field Exists", "Match if the field exists", (byte)RuleOp.MatchWhenFieldExists),
                new EnumEntryDescriptor<byte>("MatchWhenFieldDoesNotExist", "Match When Field Does Not Exist", "Match if the field does not exist", (byte)RuleOp.MatchWhenFieldDoesNotExist),
                new EnumEntryDescriptor<byte>("AlwaysMatch", "Always Match", "Always match", (byte)RuleOp.AlwaysMatch),
            };
        }
    }
}
