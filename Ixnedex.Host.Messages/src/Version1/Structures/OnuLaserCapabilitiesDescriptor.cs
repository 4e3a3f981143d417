/*
 * Describes the byte-backed OnuLaserCapabilities enum to the framework under the OnuManagement
 * category, with an empty description, and lists its two entries.
 */
#region Using Directives
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1.Structures
{
	internal class OnuLaserCapabilitiesDescriptor : EnumDescriptor<OnuLaserCapabilities, byte>
	{
		#region Constructors
		public OnuLaserCapabilitiesDescriptor()
			: base("OnuLaserCapabilities", "ONU Laser Capabilities", "", Ixnedex.Host.Messages.Version1.Constants.Categories.OnuManagement, true)
		{
		}
		#endregion
		/// <summary>
		/// Each entry pairs a name, display name and description with the enum member's value cast
		/// to byte.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return (new EnumEntryDescriptor<byte>[]
			{
			    new EnumEntryDescriptor<byte>("TxConfigured", "Tx Configured", "Laser transmitter power control hardware is configured", (byte)OnuLaserCapabilities.TxConfigured)
			   ,new EnumEntryDescriptor<byte>("RxConfigured", "Rx Configured", "Laser receiver power control hardware is configured", (byte)OnuLaserCapabilities.RxConfigured)
			}
			);
		}
	}
}
