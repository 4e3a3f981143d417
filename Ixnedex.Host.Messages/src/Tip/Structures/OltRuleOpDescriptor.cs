/*
 * Describes the OltRuleOp enumeration, stored as one byte, to the message framework under the
 * Classification category, giving each of its eight operations a name, display name and
 * description.
 */
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleOpDescriptor
        : EnumDescriptor<OltRuleOp, byte>
    {
        public OltRuleOpDescriptor()
            : base( "OltRuleOp",
					"OLT Rule Op",
					"Possible rules operations",
					Categories.Classification,
					false )
        { }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes run without gaps from 0 (NeverMatch) to 7 (AlwaysMatch); codes 1 to 4 compare
            // a left-hand side with a right-hand side, while 5 and 6 test only whether a field
            // exists.
            return new EnumEntryDescriptor<byte>[] {
						new EnumEntryDescriptor<byte>("NeverMatch", "Never Match", "Never match", (byte)0x0),
						new EnumEntryDescriptor<byte>("EqualTo", "Equal To", "LHS == RHS", (byte)0x1),
						new EnumEntryDescriptor<byte>("NotEqualTo", "Not Equal To", "LHS != RHS", (byte)0x2),
						new EnumEntryDescriptor<byte>("LessThanOrEqualTo", "Less Than Or Equal To", "LHS <= RHS", (byte)0x3),
						new EnumEntryDescriptor<byte>("GreaterThanOrEqualTo", "Greater Than Or Equal To", "LHS >= RHS", (byte)0x4),
						new EnumEntryDescriptor<byte>("MatchWhenFieldExists", "Match When Field Exists", "Match if the field exists", (byte)0x5),
						new EnumEntryDescriptor<byte>("MatchWhenFieldDoesNotExist", "Match When Field Does Not Exist", "Match if the field does not exist", (byte)0x6),
						new EnumEntryDescriptor<byte>("AlwaysMatch", "Always Match", "Always match", (byte)0x7)};
        }
    }
}
