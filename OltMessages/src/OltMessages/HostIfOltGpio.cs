/*
 * Gets or sets one OLT GPIO port. No constructor sets a type, so a caller chooses the Get or Set
 * id through SetToGetMessage or SetToSetMessage before sending.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfOltGpio : AutoPackMessage, IGetMessage, ISetMessage
	{
		[MessageField(PackAttributes.Client)]
		public byte gpioPortNumber;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public OltGpioDirection direction;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public byte data;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetGPIO); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetGPIO); }
	}
}
