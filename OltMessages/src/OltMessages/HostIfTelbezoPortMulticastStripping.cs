/*
 * Gets or sets multicast VLAN stripping on a port named by a port label. It can also carry a list
 * of entries, each pairing a multicast VLAN with a user VLAN. No constructor sets a type, so
 * SetToGetMessage or SetToSetMessage must be called first.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class TelbezoMulticastSwitchingVlan : AutoPackable
	{
		[MessageField(PackAttributes.AutoObject)]
		public VlanTag multicastVlan;

		[MessageField(PackAttributes.AutoObject)]
		public VlanTag userVlan;
	}

	public class HostIfTelbezoPortMulticastStripping : AutoPackMessage, IGetMessage, ISetMessage
	{
		[MessageField(PackAttributes.None)]
		public TelbezoPortLabelBase onuPort;

		[MessageField(PackAttributes.ManagementByte)]
		public byte reserved;

		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoPortMulticastStripping stripVlan;

		[MessageContinueOnlyIfDataLeft(1)]
		[MessageField(PackAttributes.ArrayCount | PackAttributes.ManagementByte)]
		public byte numSwitchingVlans;

		/// <summary>
		/// Has no initializer, so the array is null until assigned; numSwitchingVlans should match
		/// its length.
		/// </summary>
		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoMulticastSwitchingVlan[] switchingVlans;

		public void SetToGetMessage()
		{
			SetType(MessageTypes.Get, MessageIds.TelbezoGetPortMulticastStripping);
		}
		public void SetToSetMessage()
		{
			SetType(MessageTypes.Set, MessageIds.TelbezoSetPortMulticastStripping);
		}
	}
}
