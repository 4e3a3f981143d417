using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuClassifOperatorDescriptor :
        EnumDescriptor<TelbezoOnuClassifOperator, byte>
    {
        public TelbezoOnuClassifOperatorDescriptor() :
            base("TelbezoOnuClassifOperator", "Telbezo ONU Classif Operator", "TELBEZO classification operators", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Returns an enumerable list of enum entries.
        /// </summary>
        /// <returns>An IEnumerable list of enum entries</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("NeverMatch", "Never Match", "Never match", 0),
                new EnumEntryDescriptor<byte>("Equal", "Equal", "LHS == RHS", 1),
                new EnumEntryDescriptor<byte>("NotEqual", "Not Equal", "LHS != RHS", 2),
                new EnumEntryDescriptor<byte>("Lteq", "Lteq", "LHS <= RHS", 3),
                new EnumEntryDescriptor<byte>("Gteq", "Gteq", "LHS >= RHS", 4),
                new EnumEntryDescriptor<byte>("Exist", "Exist", "Match if the field exists", 5),
                new EnumEntryDescriptor<byte>("NotExist", "Not Exist", "Match if the field does not exist", 6),
                new EnumEntryDescriptor<byte>("AlwaysMatch", "Always Match", "Always match", 7),
			};
        }
    }
}
