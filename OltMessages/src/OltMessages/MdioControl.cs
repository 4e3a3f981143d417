/*
 * Get/set messages for ONU MDIO registers. HostIfOnuMdio addresses a register on a target port
 * label. HostIfPhyAddressableOnuMdio instead names the ONU by MAC and adds a PHY address. Neither
 * sets a type in a constructor, so a caller runs SetToGetMessage or SetToSetMessage before
 * sending. Both carry bitsToAffect beside the value field.
 */
namespace OltMessages {
	using Utilities;
	using AutoPacker;


	//=============================================================
	//  HostIfOnuMdio
	//=============================================================
	public class HostIfOnuMdio : AutoPackMessage, IGetMessage, ISetMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public ushort regAddress;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E32Bit)]
		public ushort bitsToAffect;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public ushort regValue;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public PortLabel target = PortLabel.Default;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetOnuMDIO); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetOnuMDIO); }
	}

	//=============================================================
	//  HostIfPhyAddressableOnuMdio
	//=============================================================
	public class HostIfPhyAddressableOnuMdio : AutoPackMessage, IGetMessage, ISetMessage {
		/// <summary>
		/// The ONU is picked by MAC here rather than by port label, and phyAddress selects the PHY
		/// behind it.
		/// </summary>
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public MacAddress onu = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public byte phyAddress;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public ushort registerAddress;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public ushort bitsToAffect;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public ushort valueToReadOrSet;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetONUPHYAddressableMDIO); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetONUPHYAddressableMDIO); }
	}
}
