/*
 * Gets or sets an ONU's DBA queue-set configuration, addressed by the ONU MAC. The count byte and
 * the qSets array form a counted list. SetNumberOfQueues resizes it by passing the count field's
 * name to ICanGetSetLengthHelper. The LinkLabel property lets callers that work through ILinkLabel
 * read and replace the address.
 */
using System.Reflection;
using AutoPacker;
using Utilities;

namespace OltMessages
{
	public class ManageTelbezoDbaMessage : AutoPackMessage, IGetMessage, ISetMessage, ILinkLabel, ICanSetCountAndArrayLength
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.TelbezoGetDba);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.TelbezoSetDba);
		}

		#region ILinkLabel Members

		/// <summary>
		/// Reads and writes onuMac directly, so both names refer to the same stored address.
		/// </summary>
		public MacAddress LinkLabel
		{
			get { return onuMac; }
			set { onuMac = value; }
		}

		#endregion

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label | PackAttributes.Addressable)]
		public MacAddress onuMac = MacAddress.Default;

		// Number of queue-sets that follow
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.CountField)]
		public byte count;

		// Set of queue-sets
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public OamTelbezoDbaQueueSet[] qSets = new OamTelbezoDbaQueueSet[0];

		/// <summary>
		/// The first argument is the field name "count"; the parameter of the same name supplies
		/// only the new length.
		/// </summary>
		public void SetNumberOfQueues(int count)
		{
			SetLength("count", count);
		}

		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}
	}
}
