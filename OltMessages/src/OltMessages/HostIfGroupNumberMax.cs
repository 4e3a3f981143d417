/*
 * Get or Set message for a per-port byte value, max, addressed by port label. No constructor sets
 * a type, so SetToGetMessage or SetToSetMessage must be called first.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfGroupNumberMax : AutoPackMessage, IGetMessage, ISetMessage
	{

		[MessageField(PackAttributes.None)]
		public TelbezoPortLabelBase onuPort;

		[MessageField(PackAttributes.ManagementByte)]
		public byte max;

		public void SetToGetMessage()
		{
			this.SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetGroupNumMax);
		}

		public void SetToSetMessage()
		{
			this.SetType(AutoPacker.MessageTypes.Set, MessageIds.TelbezoSetGroupNumMax);
		}
	}
}
