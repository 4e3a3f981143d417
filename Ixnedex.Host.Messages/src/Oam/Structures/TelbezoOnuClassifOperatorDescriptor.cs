/*
 * Describes the TelbezoOnuClassifOperator enumeration as byte values under the Telbezo category,
 * with one entry for each comparison or presence test that a classification operator can name.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoOnuClassifOperatorDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/	
	internal class TelbezoOnuClassifOperatorDescriptor : EnumDescriptor<TelbezoOnuClassifOperator, Byte>
	{
		public TelbezoOnuClassifOperatorDescriptor() : 
			base("TelbezoOnuClassifOperator", "Telbezo ONU Classif Operator", "TELBEZO classification operators", Categories.Telbezo, false)
		{ }
		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
			// Values 0 to 7 run without gaps: 0 and 7 ignore the field entirely, 1 to 4 compare a
			// left-hand side with a right-hand side, and 5 and 6 test only whether the field is
			// present.
			return new EnumEntryDescriptor<Byte>[] 
			{
				new EnumEntryDescriptor<Byte>("NeverMatch", "Never Match", "Never match", 0),
				new EnumEntryDescriptor<Byte>("Equal", "Equal", "LHS == RHS", 1),
				new EnumEntryDescriptor<Byte>("NotEqual", "Not Equal", "LHS != RHS", 2),
				new EnumEntryDescriptor<Byte>("Lteq", "Lteq", "LHS <= RHS", 3),
				new EnumEntryDescriptor<Byte>("Gteq", "Gteq", "LHS >= RHS", 4),
				new EnumEntryDescriptor<Byte>("Exist", "Exist", "Match if the field exists", 5),
				new EnumEntryDescriptor<Byte>("NotExist", "Not Exist", "Match if the field does not exist", 6),
				new EnumEntryDescriptor<Byte>("AlwaysMatch", "Always Match", "Always match", 7),
			};
		}
	}
	#endregion
}
