/*
 * Exposes the IP and bandwidth of an OltIgmpCacEntry to the message framework as named fields,
 * with each descriptor reading and writing one property directly.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Field Descriptors

	#region Ip

	internal class OltIgmpCacEntry_IpFieldDescriptor : FieldDescriptor<IpAddress, OltIgmpCacEntry>
	{
		public OltIgmpCacEntry_IpFieldDescriptor() : base("Ip", "IP", "IP of group")
		{ }

		public override IpAddress GetValue(OltIgmpCacEntry parent)
		{ return parent.Ip; }

		public override void SetValue(OltIgmpCacEntry parent, IpAddress value)
		{ parent.Ip = value; }
	}

	#endregion
	#region Bw

	/// <summary>
	/// Bandwidth is a uint in Kbps, so it can range from 0 to 4294967295 Kbps, with no further
	/// limit applied here.
	/// </summary>
	internal class OltIgmpCacEntry_BwFieldDescriptor : FieldDescriptor<uint, OltIgmpCacEntry>
	{
		public OltIgmpCacEntry_BwFieldDescriptor() : base("Bw", "Bw", "Amount of bandwidth used by group in Kbps")
		{ }

		public override uint GetValue(OltIgmpCacEntry parent)
		{ return parent.Bw; }

		public override void SetValue(OltIgmpCacEntry parent, uint value)
		{ parent.Bw = value; }
	}
	#endregion

	#endregion

}
