/*
 * Lists the eight classification rule operators for the framework's enum descriptor. Each gets a
 * name, display text, a description of its test on LHS and RHS, and its byte value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
    /// <summary>
    /// Filed under Categories.Telbezo rather than Misc.
    /// </summary>
    internal class TelbezoRuleOperatorDescriptor : EnumDescriptor<TelbezoRuleOperator, byte> {
        public TelbezoRuleOperatorDescriptor ()
            : base ("TelbezoRuleOperator", "TELBEZO Rule Operator", 
                "TELBEZO classification operators", Categories.Telbezo, false) {
        }
        
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries ()
        {
            // Slots are indexed by each operator's numeric value, so the eight operators must take
            // the values 0 to 7 for every slot to be filled once.
            EnumEntryDescriptor<byte>[] result = new EnumEntryDescriptor<byte> [8];
            // Per the descriptions, NeverMatch and AlwaysMatch ignore both sides, while Exist and
            // NotExist test only whether the field is present.
            result [(int) TelbezoRuleOperator.NeverMatch] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.NeverMatch.ToString (), "Never Match", "Never match", (byte) TelbezoRuleOperator.NeverMatch);
            result [(int) TelbezoRuleOperator.Equal] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.Equal.ToString (), "Equal", "LHS == RHS", (byte) TelbezoRuleOperator.Equal);
            result [(int) TelbezoRuleOperator.NotEqual] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.NotEqual.ToString (), "Not Equal", "LHS != RHS", (byte) TelbezoRuleOperator.NotEqual);
            result [(int) TelbezoRuleOperator.Lteq] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.Lteq.ToString (), "LTEQ", "LHS <= RHS", (byte) TelbezoRuleOperator.Lteq);
            result [(int) TelbezoRuleOperator.Gteq] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.Gteq.ToString (), "GTEQ", "LHS >= RHS", (byte) TelbezoRuleOperator.Gteq);
            result [(int) TelbezoRuleOperator.Exist] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.Exist.ToString (), "Exist", "Match if the field exists", (byte) TelbezoRuleOperator.Exist);
            result [(int) TelbezoRuleOperator.NotExist] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.NotExist.ToString (), "Not Exist", "Match if the field does not exist", (byte) TelbezoRuleOperator.NotExist);
            result [(int) TelbezoRuleOperator.AlwaysMatch] = new EnumEntryDescriptor<byte> (TelbezoRuleOperator.AlwaysMatch.ToString (), "Always Match", "Always match", (byte) TelbezoRuleOperator.AlwaysMatch);
            return result;
        }
    }
}
