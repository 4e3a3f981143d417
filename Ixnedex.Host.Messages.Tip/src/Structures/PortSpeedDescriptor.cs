/*
 * Describes the PortSpeed enumeration to the message framework under port management, as a plain
 * byte-valued enum with no flags. GetEntries yields four speeds, numbered 0 to 3 in rising order.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class PortSpeedDescriptor : EnumDescriptor<PortSpeed, byte>
	{
		#region TIP Documentation
		/// <summary>
		/// PortSpeed<BR>
		/// Port speeds<BR>
		/// </summary>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PortSpeed"; } }

		public override string LongName
		{ get { return "Port Speed"; } }

		public override string Description
		{ get { return "Port speeds"; } }

		public override ICategory Category
		{ get { return Categories.PortManagement; } }

		/// <summary>
		/// False, so a value names exactly one speed; read as flags, 3 would look like 1 plus 2.
		/// </summary>
		public override bool Flags
		{ get { return false; } }

		/// <summary>
		/// Each entry gives a short name, a long name, a description and the byte value. For
		/// example, OneGbps is 2 and is described as 1000 Mbps.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("TenMbps", "Ten Mbps","10 Mbps", 0);
			yield return new EnumEntryDescriptor<byte>("OneHundredMbps", "One Hundred Mbps","100 Mbps", 1);
			yield return new EnumEntryDescriptor<byte>("OneGbps", "One Gbps","1000 Mbps", 2);
			yield return new EnumEntryDescriptor<byte>("TwoGbps", "Two Gbps","2000 Mbps", 3);
		}


		#endregion // OVERRIDES
	}
}
