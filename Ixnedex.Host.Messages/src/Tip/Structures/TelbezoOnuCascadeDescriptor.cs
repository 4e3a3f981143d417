/*
 * Describes the TelbezoOnuCascade enumeration to the message framework as a byte-backed enum with
 * four named entries, values 0 through 3, filed under the Telbezo category.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Cascaded ONU link information
	/// </summary>
	internal class TelbezoOnuCascadeDescriptor : EnumDescriptor<TelbezoOnuCascade, byte>
	{
		public TelbezoOnuCascadeDescriptor()
			: base("TelbezoOnuCascade", "Telbezo Onu Cascade", "TELBEZO ONU Cascade ", Categories.Telbezo, false)
		{

		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Each entry pairs a name, display name and description with its byte value; a new
			// array is built on every call, so a caller's changes don't carry into later calls.
			return new[] {
				new EnumEntryDescriptor< byte>("OunConnection", "Oun Connection", "Oun Connection", (byte)0),
				new EnumEntryDescriptor< byte>("OnuOneConnection", "Onu One Connection", "Onu One Connection", (byte)1),
				new EnumEntryDescriptor< byte>("OnuTwoConnection", "Onu Two Connection", "Onu Two Connection", (byte)2),
				new EnumEntryDescriptor< byte>("OnuThreeConnection", "Onu Three Connection", "Onu Three Connection", (byte)3),
			};
		}
	}
}
