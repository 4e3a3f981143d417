using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the enumeration for OamExtensionSetType.
	/// </summary>
	internal sealed class OamExtensionSetTypeDescriptor : EnumDescriptor<OamExtensionSetType, byte>
	{
		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OamExtensionSetType"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "Oam Extension Set Type"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "Possible OAM extension sets"; }
		}

		/// <summary>
		/// Gets the category this belongs to.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.OltManagement; }
		}

		/// <summary>
		/// Gets a value indicating whether this enum is a flags type.
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the entries of the enumeration.
		/// </summary>
		/// <returns>The entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Unused is value 0 and is the default type in each record's constructor.
			return new[]
			{
				new EnumEntryDescriptor<byte>("Unused", "Unused", "Unused/invalid OAM extension set", 0),
				new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex", "Ixnedex OAM extension set", 1),
				new EnumEntryDescriptor<byte>("Telbezo", "Telbezo", "MIRORA extension set", 2),
				new EnumEntryDescriptor<byte>("Velbenex", "Velbenex", "Velbenex OAM extension set", 3),
				new EnumEntryDescriptor<byte>("Kt", "Kt", "KT OAM extension set", 4),
			};
		}
	}
}
