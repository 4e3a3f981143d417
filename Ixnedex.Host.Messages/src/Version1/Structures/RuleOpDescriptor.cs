/*
 * Describes the RuleOp enumeration to the message framework. The base constructor receives its
 * name, display name, description and the Classification category. GetEntries supplies the eight
 * byte-valued entries, each pairing an internal name, display text and description with its byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Descriptor for RuleOp enumeration.
    /// </summary>
    internal class RuleOpDescriptor
        : EnumDescriptor<RuleOp, Byte>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RuleOpDescriptor"/> class.
        /// </summary>
        public RuleOpDescriptor()
            : base("RuleOp", "Rule Op", "Possible rules operations", Categories.Classification, false)
        {
        }

        /// <summary>
        /// Gets the entries.
        /// </summary>
        /// <returns>A collection of <see cref="EnumEntryDescriptor{TInt}"/> instances.</returns>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // A new array is built on every call. Values run from 0x00 to 0x07 with no gaps or
            // duplicates, so each of those eight bytes has exactly one entry. For example, 0x04 is
            // GreaterThanOrEqualTo, described as LHS >= RHS.
            return new EnumEntryDescriptor<Byte>[]
            {
                new EnumEntryDescriptor<Byte>("NeverMatch", "Never Match", "Never match", 0x00),
                new EnumEntryDescriptor<Byte>("EqualTo", "Equal To", "LHS == RHS", 0x01),
                new EnumEntryDescriptor<Byte>("NotEqualTo", "Not Equal To", "LHS != RHS", 0x02),
                new EnumEntryDescriptor<Byte>("LessThanOrEqualTo", "Less Than Or Equal To", "LHS <= RHS", 0x03),
                new EnumEntryDescriptor<Byte>("GreaterThanOrEqualTo", "Greater Than Or Equal To", "LHS >= RHS", 0x04),
                new EnumEntryDescriptor<Byte>("MatchWhenFieldExists", "Match When Field Exists", "Match if the field exists", 0x05),
                new EnumEntryDescriptor<Byte>("MatchWhenFieldDoesNotExist", "Match When Field Does Not Exist", "Match if the field does not exist", 0x06),
                new EnumEntryDescriptor<Byte>("AlwaysMatch", "Always Match", "Always match", 0x07),
            };
        }
    }
}
