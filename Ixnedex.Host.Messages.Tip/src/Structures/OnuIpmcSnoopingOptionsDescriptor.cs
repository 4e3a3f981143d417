/*
 * Describes the OnuIpmcSnoopingOptions enumeration to the framework. It reports the enumeration as
 * a flags type backed by UInt16 and files it under the Igmp category. It lists three named
 * options, each with a display name, a description and its numeric value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OnuIpmcSnoopingOptionsDescriptor : EnumDescriptor<OnuIpmcSnoopingOptions, UInt16>
	{
		#region EnumDescriptor<OnuIpmcSnoopingOptions, UInt16> Members

		public override string ShortName
		{
			get { return "OnuIpmcSnoopingOptions"; }
		}

		public override string LongName
		{
			get { return "ONU Ipmc Snooping Options"; }
		}

		public override string Description
		{
			get { return "ONU multicast global snooping options"; }
		}

		public override ICategory Category
		{
			get { return Categories.Igmp; }
		}

		/// <summary>
		/// Reports the enumeration as a flags type rather than a single-choice enumeration.
		/// </summary>
		public override bool Flags
		{
			get { return true; }
		}

		/// <summary>
		/// Each entry's value is the enum member converted to UInt16 inside unchecked, so the
		/// conversion keeps the low 16 bits rather than raising an overflow error.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
		{
			return new EnumEntryDescriptor<UInt16>[]
            {
                new EnumEntryDescriptor<UInt16>("DiscardOnUnknownDomain", "Discard On Unknown Domain", "Discard messages on unknown domains", unchecked((UInt16)OnuIpmcSnoopingOptions.DiscardOnUnknownDomain)),
                new EnumEntryDescriptor<UInt16>("AllowNullLeaves", "Allow Null Leaves", "Forward leaves with null group address", unchecked((UInt16)OnuIpmcSnoopingOptions.AllowNullLeaves)),
                new EnumEntryDescriptor<UInt16>("AllowAllLeaves", "Allow All Leaves", "Forward leaves with any group address", unchecked((UInt16)OnuIpmcSnoopingOptions.AllowAllLeaves))
            };
		}

		#endregion
	}
}
