/*
 * Lists the eight clause operators and their byte codes, 0 through 7, for the Op field of a
 * clause. Flags is false, so exactly one operator applies per clause rather than a combination.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO classification operators
	/// </summary>
	internal sealed class TelbezoOnuClassifOperatorDescriptor : EnumDescriptor<TelbezoOnuClassifOperator, byte>
	{
		#region Properties

		public override string ShortName
		{
			get { return "TelbezoOnuClassifOperator"; }
		}

		public override string LongName
		{
			get { return "Telbezo ONU Classif Operator"; }
		}


		public override string Description
		{
			get { return"TELBEZO classification operators"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		public override bool Flags
		{
			get { return false; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The codes are contiguous, with NeverMatch at 0 and AlwaysMatch at 7. The comparison
		/// entries (1 to 4) and the existence entries (5 and 6) sit between them.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("NeverMatch", "Never Match" , "Never match" ,(byte)0);
			yield return new EnumEntryDescriptor<byte>("Equal", "Equal" , "LHS == RHS" ,(byte)1);
			yield return new EnumEntryDescriptor<byte>("NotEqual", "Not Equal" , "LHS != RHS" ,(byte)2);
			yield return new EnumEntryDescriptor<byte>("Lteq", "Lteq" , "LHS <= RHS" ,(byte)3);
			yield return new EnumEntryDescriptor<byte>("Gteq", "Gteq" , "LHS >= RHS" ,(byte)4);
			yield return new EnumEntryDescriptor<byte>("Exist", "Exist" , "Match if the field exists" ,(byte)5);
			yield return new EnumEntryDescriptor<byte>("NotExist", "Not Exist" , "Match if the field does not exist" ,(byte)6);
			yield return new EnumEntryDescriptor<byte>("AlwaysMatch", "Always Match" , "Always match" ,(byte)7);
		}

		#endregion
	}
}
