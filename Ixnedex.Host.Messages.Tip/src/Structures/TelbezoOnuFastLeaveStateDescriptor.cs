/*
 * Gives the two fast leave states and their byte codes, 1 for disabled and 2 for enabled, for
 * display and parsing by the message framework.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Possible states for the ONU fast leave feature
	/// </summary>
	internal sealed class TelbezoOnuFastLeaveStateDescriptor : EnumDescriptor<TelbezoOnuFastLeaveState, byte>
	{
		#region Properties

		public override string ShortName
		{
			get { return "TelbezoOnuFastLeaveState"; }
		}

		public override string LongName
		{
			get { return "Telbezo ONU Fast Leave State"; }
		}


		public override string Description
		{
			get { return"Possible states for the ONU fast leave feature"; }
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
		/// Codes start at 1, so a byte of 0 matches no listed entry. Flags is false, so the two
		/// values are alternatives, not bits.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("Disabled", "Disabled" , "Fast leave disabled" ,(byte)1);
			yield return new EnumEntryDescriptor<byte>("Enabled", "Enabled" , "Fast leave enabled" ,(byte)2);
		}

		#endregion
	}
}
