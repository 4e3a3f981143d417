/*
 * Three get/set messages: ONU GPIO data, addressed by ONU MAC with a GpioBitmap of requested GPIOs
 * and a data word; ONU GPIO mode, with a single GpioBitmap; and an OLT MDIO register read or write
 * on a port label. None sets a type in a constructor. Each gets its Get or Set id only when
 * SetToGetMessage or SetToSetMessage is called, so one of them must run before the message is
 * sent.
 */
namespace OltMessages {
	using Utilities;
	using AutoPacker;

	//=============================================================
	//  HostIfOnuGpioData
	//=============================================================
	public class HostIfOnuGpioData : AutoPackMessage, IGetMessage, ISetMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public MacAddress onu = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public GpioBitmap gpioRequested;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E32Bit)]
		public uint gpioData;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetOnuGPIOData); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetOnuGPIOData); }
	}

	//=============================================================
	//  HostIfOnuGpioMode
	//=============================================================
	public class HostIfOnuGpioMode : AutoPackMessage, IGetMessage, ISetMessage {
		/// <summary>
		/// Keyed by target MAC; bitMask is the only value field, so the get and set forms both
		/// carry their bits in it.
		/// </summary>
		[MessageField(PackAttributes.Client)]
		public MacAddress target = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E32Bit)]
		public GpioBitmap bitMask;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetOnuGPIOMode); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetOnuGPIOMode); }
	}

	//=============================================================
	//  HostIfOltMdio
	//=============================================================
	public class HostIfOltMdio : AutoPackMessage, IGetMessage, ISetMessage {
		/// <summary>
		/// regAddress selects the register and regValue holds the value read or written, on the
		/// port given by target.
		/// </summary>
		[MessageField(PackAttributes.Client)]
		public ushort regAddress;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit | PackAttributes.E16Bit)]
		public ushort regValue;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public PortLabel target = PortLabel.Default;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetMDIORegister); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetMIDIORegister); }
	}
}
