/*
 * Reads or writes one OLT register: regToGetSet names the register and regValue carries its value.
 * The message id is picked by SetToGetMessage or SetToSetMessage, because no constructor sets one.
 */
namespace OltMessages
{
	using Utilities;
	using AutoPacker;


	//=========================================================================
	//  HostIfOltRegister
	//=========================================================================
	public class HostIfOltRegister : AutoPackMessage, IGetMessage, ISetMessage
	{
		[MessageField(PackAttributes.Client)]
		public uint regToGetSet;

		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public uint regValue;

		public void SetToGetMessage() { SetType(MessageTypes.Get, MessageIds.GetRegister); }
		public void SetToSetMessage() { SetType(MessageTypes.Set, MessageIds.SetRegister); }
	}
}
