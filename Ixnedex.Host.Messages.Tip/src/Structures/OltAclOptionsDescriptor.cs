using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the enumeration for OltAclOptions.
	/// </summary>
	internal sealed class OltAclOptionsDescriptor : EnumDescriptor<OltAclOptions, byte>
	{
		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OltAclOptions"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "OLT Acl Options"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "ACL options"; }
		}

		/// <summary>
		/// Gets the category this belongs to.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.NetworkParams; }
		}

		/// <summary>
		/// Gets a value indicating whether this enum is a flags type.
		/// </summary>
		public override bool Flags
		{
			// This is a flags type, so entries are single bits (0x01, 0x02) and may be combined,
			// e.g. 0x03 for both.
			get { return true; }
		}

		/// <summary>
		/// Gets the entries of the enumeration.
		/// </summary>
		/// <returns>The entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new[]
			{
				new EnumEntryDescriptor<byte>("StrictAcl", "Strict Acl", "Strict ACL Mode", 0x01),
				new EnumEntryDescriptor<byte>("QueueDiscard", "Queue Discard", "Discard queue instead of discard flag", 0x02),
			};
		}
	}
}
