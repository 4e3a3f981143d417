/*
 * Messages for OLT GPIO state and pin purposes. HostIfOltGpioState reads or writes a GpioState for
 * one purpose, with its id chosen through SetToSetMessage or SetToGetMessage. The pin-purpose
 * messages share OltGpioPinState: the Get form holds an array that starts empty, and the Set form
 * holds a single entry created up front.
 */
namespace OltMessages {
	using Utilities;

	using AutoPacker;

	//========================================================
	//  HostIfOltGpioState
	//========================================================
	public class HostIfOltGpioState : AutoPackMessage, ISetMessage, IGetMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public OltGpioPurposeType purpose;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public GpioState state;

		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetOltGpioState); }
		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetOltGpioState); }
	}



	//========================================================
	//  HostIfGetOltGpioFunction
	//========================================================
	public class OltGpioPinState : PackedClass {
		public OltGpioPurposeType purpose;
		public byte pin;
		public byte actLow;
		public byte level;
	}

	public class HostIfGetOltGpioFunction : AutoPackMessage {

		/// <summary>
		/// Starts empty, so reading it before a reply arrives gives zero entries rather than null.
		/// </summary>
		[MessageField(PackAttributes.Client | PackAttributes.E32Bit)]
		public OltGpioPinState[] current = new OltGpioPinState[] { };

		public HostIfGetOltGpioFunction() {
			SetType(MessageTypes.Get, MessageIds.GetOltGpioPurpose);
		}
	}

	//========================================================
	//  HostIfSetOltGpioFunction
	//========================================================
	public class HostIfSetOltGpioFunction : AutoPackMessage {
		/// <summary>
		/// Created in the initializer, so a caller can set purpose, pin, actLow and level directly
		/// without allocating.
		/// </summary>
		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public OltGpioPinState toSet = new OltGpioPinState();

		public HostIfSetOltGpioFunction() {
			SetType(MessageTypes.Set, MessageIds.SetOltGpioPurpose);
		}
	}
}
