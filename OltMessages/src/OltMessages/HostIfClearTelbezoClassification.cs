/*
 * Clear message whose only field is a port label; the constructor fixes its Clear type and its ID.
 */
namespace OltMessages
{
	using AutoPacker;

	public class HostIfClearTelbezoClassification : AutoPackMessage
	{
		[MessageField(PackAttributes.None)]
		public TelbezoPortLabelBase onuPort;

		public HostIfClearTelbezoClassification()
		{
			SetType(AutoPacker.MessageTypes.Clear, MessageIds.TelbezoClearClassificaiton);
		}
	}
}
