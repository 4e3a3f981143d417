/*
 * Describes the byte-backed OltStrobeMode enumeration for the message framework, with its names,
 * description, the Developer category, a non-flags marking and its two entries. OltStrobeSingle
 * keeps a value of this enumeration and Pack writes it as one byte cast from the enum, so the
 * entry values here are exactly what that byte holds.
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
	/// Descriptor defining the OltStrobeMode enumeration.
	/// </summary>
	internal sealed class OltStrobeModeDescriptor 
		 : EnumDescriptor<OltStrobeMode, byte>
	{
		#region EnumDescriptor Overrides
		#region EnumEntryDescriptor<byte> Entries

		public override string ShortName
		{
			get { return "OltStrobeMode"; }
		}

		public override string LongName
		{
			get { return "OLT Strobe Mode"; }
		}

		public override string Description
		{
			get { return "Possible strobe operation modes"; }
		}

		#endregion
		#region Enum<byte> Options

		public override ICategory Category
		{
			get { return Categories.Developer; }
		}

		/// <summary>
		/// False since the two options, 0 and 1, are alternatives rather than bits to combine.
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		#endregion
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// NormalOperation (0) is also the mode that the OltStrobeSingle parameterless
			// constructor starts with.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("NormalOperation", "Normal Operation", @"Normal operation. Strobing occurs only once during a grant slot.", (byte)0),
				new EnumEntryDescriptor<byte>("PeriodicStrobing", "Periodic Strobing", @"Periodic strobing during ranging.  During non-ranging slot, it operates in normal mode (default)", (byte)1),
			};
		}
		#endregion
	}
	#endregion
}
