/*
 * Describes the byte-backed OltRuleOp enumeration to the message framework. It supplies fixed
 * short and long names, a description, the Classification category and a non-flags marking.
 * GetEntries pairs each option name with a display name, a description and its byte value. Each
 * property returns a constant, and GetEntries builds a new array on every call.
 */
#region Imported Types
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Common;
using Ixnedex.Host.MessageFramework;

using Utilities;
using Utilities.IPv6;
using Utilities.MD5;
#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Descriptor
	/// <summary>
	/// Descriptor defining the OltRuleOp enumeration.
	/// </summary>
	internal sealed class OltRuleOpDescriptor 
		 : EnumDescriptor<OltRuleOp, byte>
	{
		#region EnumDescriptor Overrides
		#region EnumEntryDescriptor<byte> Entries

		public override string ShortName
		{
			get { return "OltRuleOp"; }
		}

		public override string LongName
		{
			get { return "OLT Rule Op"; }
		}

		public override string Description
		{
			get { return "Possible rules operations"; }
		}

		#endregion
		#region Enum<byte> Options

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		/// <summary>
		/// False because the entry values run 0 through 7 in sequence rather than as single bits.
		/// Value 3 is LessThanOrEqualTo on its own, even though it equals EqualTo (1) OR NotEqualTo
		/// (2).
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		#endregion
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The last argument of each entry is the underlying byte value. Values 0 and 7 bracket
			// the four comparisons and two field-existence checks with fixed never and always
			// outcomes.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("NeverMatch", "Never Match", @"Never match", (byte)0),
				new EnumEntryDescriptor<byte>("EqualTo", "Equal To", @"LHS == RHS", (byte)1),
				new EnumEntryDescriptor<byte>("NotEqualTo", "Not Equal To", @"LHS != RHS", (byte)2),
				new EnumEntryDescriptor<byte>("LessThanOrEqualTo", "Less Than Or Equal To", @"LHS <= RHS", (byte)3),
				new EnumEntryDescriptor<byte>("GreaterThanOrEqualTo", "Greater Than Or Equal To", @"LHS >= RHS", (byte)4),
				new EnumEntryDescriptor<byte>("MatchWhenFieldExists", "Match When Field Exists", @"Match if the field exists", (byte)5),
				new EnumEntryDescriptor<byte>("MatchWhenFieldDoesNotExist", "Match When Field Does Not Exist", @"Match if the field does not exist", (byte)6),
				new EnumEntryDescriptor<byte>("AlwaysMatch", "Always Match", @"Always match", (byte)7),
			};
		}
		#endregion
	}
	#endregion
}
