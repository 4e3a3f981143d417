/*
 * Carries the 802.1p class-of-service translation for an ONU port: the label, the input priority
 * options and a counted list of ValueMappingTables. SetToGetMessage and SetToSetMessage choose
 * between the get request and the configuration set. Each ValueMappingTables record has 17 byte
 * fields, a type byte followed by a minimum and a maximum priority for each of values 0 through 7.
 */
using AutoPacker;
using Utilities;
using System.IO;

namespace OltMessages
{
	public class ManagePort802_1pCosTranslation : AutoPackMessage, IGetMessage, ISetMessage
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.GetOnuCosTranslation);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuCosTranslation);
		}

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label | PackAttributes.Addressable)]
		public PortLabel OnuPort = PortLabel.Default;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public byte InputPriorityOptions;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.CountField)]
		public byte NumMappingTables;

		/// <summary>
		/// Starts empty. NumMappingTables is the field marked as the count for this list.
		/// </summary>
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public ValueMappingTables[] MappingTables = new ValueMappingTables[0];
	}

	/// <summary>
	/// Packing and unpacking both run through SendingUtil.Default's reflection helpers, so adding
	/// or removing a public field here changes what is written and read.
	/// </summary>
	public class ValueMappingTables : IPackable
	{
		public byte InputPriorityType;  // 802.1p COS Setting for input value/priority

		public byte MinimumPriorityForValue0;
		public byte MaximumPriorityForValue0;

		public byte MinimumPriorityForValue1;
		public byte MaximumPriorityForValue1;

		public byte MinimumPriorityForValue2;
		public byte MaximumPriorityForValue2;

		public byte MinimumPriorityForValue3;
		public byte MaximumPriorityForValue3;

		public byte MinimumPriorityForValue4;
		public byte MaximumPriorityForValue4;

		public byte MinimumPriorityForValue5;
		public byte MaximumPriorityForValue5;

		public byte MinimumPriorityForValue6;
		public byte MaximumPriorityForValue6;

		public byte MinimumPriorityForValue7;
		public byte MaximumPriorityForValue7;

		#region IPackable Members

		public void Pack(BinaryWriter b)
		{
			SendingUtil.Default.WritePublicFields(this, b);
		}

		public void Unpack(BinaryReader b)
		{
			SendingUtil.Default.ReadPublicFields(this, b);
		}

		#endregion
	}
}
