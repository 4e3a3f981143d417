/*
 * Describes the byte-backed OltStrobePolarity enumeration for the message framework, with its
 * names, description, the Developer category, a non-flags marking and the two polarity entries.
 * OltStrobeSingle writes its polarity as the last byte of its six-byte packed form and reads it
 * back by casting that byte. A byte other than 0 or 1 therefore still unpacks, as an unnamed
 * value.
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
	/// Descriptor defining the OltStrobePolarity enumeration.
	/// </summary>
	internal sealed class OltStrobePolarityDescriptor 
		 : EnumDescriptor<OltStrobePolarity, byte>
	{
		#region EnumDescriptor Overrides
		#region EnumEntryDescriptor<byte> Entries

		public override string ShortName
		{
			get { return "OltStrobePolarity"; }
		}

		public override string LongName
		{
			get { return "OLT Strobe Polarity"; }
		}

		public override string Description
		{
			get { return "Possible strobe polarities"; }
		}

		#endregion
		#region Enum<byte> Options

		public override ICategory Category
		{
			get { return Categories.Developer; }
		}

		public override bool Flags
		{
			get { return false; }
		}

		#endregion
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// ActiveHigh (0) is the polarity that the OltStrobeSingle parameterless constructor
			// sets, in line with the default named in its description.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("ActiveHigh", "Active High", @"Active high (default)", (byte)0),
				new EnumEntryDescriptor<byte>("ActiveLow", "Active Low", @"Active low", (byte)1),
			};
		}
		#endregion
	}
	#endregion
}
