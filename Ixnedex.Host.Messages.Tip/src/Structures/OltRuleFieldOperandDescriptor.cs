/*
 * Describes the OltRuleFieldOperand enumeration to the message framework: its names, its category,
 * that it is not a flags enumeration, and its eight entries with byte values 0 through 7.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for the OltRuleFieldOperand enumeration.
    /// </summary>
    internal sealed class OltRuleFieldOperandDescriptor : EnumDescriptor<OltRuleFieldOperand, byte>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperand"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand"; }
        }

        public override string Description
        {
            get { return "Field operands for the rules that manipulate output fields"; }
        }
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }
        public override bool Flags
        {
            // Each value names a single field, so values are matched whole rather than combined as
            // bits.
            get { return false; }
        }

        /// <summary>
        /// Each entry gives a short name, a long name, a description and a byte value. Values 0–3
        /// cover VLAN 0 and values 4–7 repeat the same four fields for VLAN 1, so value 5 is
        /// Vlan1Cos.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[] {
				new EnumEntryDescriptor<byte>("Vlan0Tpid", "Vlan0 Tpid", "TPID of VLAN 0", 0),
				new EnumEntryDescriptor<byte>("Vlan0Cos", "Vlan0 Cos", "CoS of VLAN 0", 1),
				new EnumEntryDescriptor<byte>("Vlan0Vid", "Vlan0 Vid", "VID of VLAN 0", 2),
				new EnumEntryDescriptor<byte>("Vlan0CosAndVid", "Vlan0 Cos And Vid", "CoS and VID of VLAN 0", 3),
				new EnumEntryDescriptor<byte>("Vlan1Tpid", "Vlan1 Tpid", "TPID of VLAN 1", 4),
				new EnumEntryDescriptor<byte>("Vlan1Cos", "Vlan1 Cos", "CoS of VLAN 1", 5),
				new EnumEntryDescriptor<byte>("Vlan1Vid", "Vlan1 Vid", "VID of VLAN 1", 6),
				new EnumEntryDescriptor<byte>("Vlan1CosAndVid", "Vlan1 Cos And Vid", "CoS and VID of VLAN 1", 7),
			};
        }

    }

}
