/*
 * Gets, adds or deletes classification rules on a port named by a port label, with numRules
 * counting the rules array. No constructor sets a type, so one of the three SetTo methods must be
 * called first.
 */
namespace OltMessages
{
	using AutoPacker;

	public class HostIfTelbezoClassification : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
	{
		[MessageField(PackAttributes.None)]
		public TelbezoPortLabelBase onuPort;

		[MessageField(PackAttributes.ArrayCount | PackAttributes.ManagementByte)]
		public byte numRules;

		[MessageField(PackAttributes.ManagementByte)]
		public HostTelbezoRule[] rules = new HostTelbezoRule[0];

		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetClassification);
		}

		/// <summary>
		/// Add and delete both use MessageTypes.Set, so only the message ID tells them apart.
		/// </summary>
		public void SetToAddMessage()
		{
			SetType(AutoPacker.MessageTypes.Set, MessageIds.TelbezoAddClassificaiton);
		}
		public void SetToDeleteMessage()
		{
			SetType(AutoPacker.MessageTypes.Set, MessageIds.TelbezoDeleteClassificaiton);
		}
	}
}
