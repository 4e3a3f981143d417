using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the enumeration for OamExtensionSetState.
	/// </summary>
	internal sealed class OamExtensionSetStateDescriptor : EnumDescriptor<OamExtensionSetState, byte>
	{
		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OamExtensionSetState"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "Oam Extension Set State"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "Possible states of an OAM extentsion set"; }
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
			// Values 0 to 2 are the only listed states; the default constructor of
			// OamExtensionSetInfo uses Disabled.
			return new[]
			{
				new EnumEntryDescriptor<byte>("Disabled", "Disabled", "Disabled", 0),
				new EnumEntryDescriptor<byte>("Enabled", "Enabled", "Enabled", 1),
				new EnumEntryDescriptor<byte>("Capture", "Capture", "Capture all OAM and forward to host", 2),
			};
		}
	}
}
