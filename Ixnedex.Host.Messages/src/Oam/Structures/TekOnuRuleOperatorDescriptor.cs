/*
 * Describes the byte-backed TekOnuRuleOperator enum to the message framework, giving its internal
 * name, display name, an empty description and the Misc category, and listing its eight named
 * values with their byte codes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekOnuRuleOperatorDescriptor : EnumDescriptor<TekOnuRuleOperator, byte>
    {
        /// <summary>
        /// The final false argument is passed to the EnumDescriptor base as given.
        /// </summary>
        public TekOnuRuleOperatorDescriptor()
            : base("TekOnuRuleOperator", 
                "Tek ONU Rule Operator", 
                "", 
                Categories.Misc, 
                false)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on every call, so callers cannot change a shared entry set.
            // Each entry pairs a member name and display text with its byte value, running 0
            // through 7 with no gaps or duplicates.
            return new EnumEntryDescriptor<byte>[]
                {
                   new EnumEntryDescriptor<byte>("NeverMatch", 
                       "Never Match", 
                       "", 
                       (byte)0),

                   new EnumEntryDescriptor<byte>("EqualTo", 
                       "Equal To", 
                       "", 
                       (byte)1),

                   new EnumEntryDescriptor<byte>("NotEqualTo", 
                       "Not Equal To", 
                       "", 
                       (byte)2),

                   new EnumEntryDescriptor<byte>("LessThanOrEqualTo", 
                       "Less Than Or Equal To", 
                       "", 
                       (byte)3),

                   new EnumEntryDescriptor<byte>("GreaterThanOrEqualTo", 
                       "Greater Than Or Equal To", 
                       "", 
                       (byte)4),

                   new EnumEntryDescriptor<byte>("Exists", 
                       "Exists", 
                       "", 
                       (byte)5),

                   new EnumEntryDescriptor<byte>("NotExists", 
                       "Not Exists", 
                       "", 
                       (byte)6),

                   new EnumEntryDescriptor<byte>("AlwaysMatch", 
                       "Always Match", 
                       "", 
                       (byte)7)
                };
        }
    }
}
