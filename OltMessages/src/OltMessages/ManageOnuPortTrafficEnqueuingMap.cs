/*
 * Carries an ONU port's traffic enqueuing map: the port label, the default 802.1p priority, the
 * input options and a counted list of priority mapping tables. SetToGetMessage and SetToSetMessage
 * switch the message between get and set. Each PriorityMappingTable unpacks by hand, reading its
 * own count and then building that many two-byte PriorityMappingTableEntry records from the same
 * reader.
 */
using AutoPacker;
using Utilities;
using System.IO;

namespace OltMessages
{
	public class ManageOnuPortTrafficEnqueuingMap : AutoPackMessage, IGetMessage, ISetMessage
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.GetOnuTrafficEnqMap);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuTrafficEnqMap);
		}

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label)]
		public PortLabel OnuPort = PortLabel.Default;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public byte Port802_1pDefaultPriority;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public byte InputPriorityOptions;

		[MessageField(PackAttributes.Write | PackAttributes.Read | PackAttributes.CountField)]
		public byte NumberOfPriorityMappingTables;

		/// <summary>
		/// Starts empty, so a newly built message carries no tables.
		/// </summary>
		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public PriorityMappingTable[] MappingTables = new PriorityMappingTable[0];

		public ManageOnuPortTrafficEnqueuingMap()
		{
            OnuPort = PortLabel.Default;
		}
	}

	public class PriorityMappingTable : IPackable
	{
		public byte InputPriorityType;  // 802.1p COS Setting for input value/priority
		public byte NumberOfPriorityValuesToMap;
		public PriorityMappingTableEntry[] PriorityValues;

		#region IPackable Members

		public void Pack(BinaryWriter b)
		{
			SendingUtil.Default.WritePublicFields(this, b);
		}

		/// <summary>
		/// Reads the type, then the count, then that many entries. A count of 3 consumes 2 + 3×2 =
		/// 8 bytes.
		/// </summary>
		public void Unpack(BinaryReader b)
		{
			InputPriorityType = b.ReadByte();
			NumberOfPriorityValuesToMap = b.ReadByte();
			PriorityValues = new PriorityMappingTableEntry[NumberOfPriorityValuesToMap];
			for (int i = 0; i < NumberOfPriorityValuesToMap; i++)
			{
				PriorityValues[i] = new PriorityMappingTableEntry(b);
			}
		}

		#endregion
	}

	public class PriorityMappingTableEntry : IPackable
	{
		public byte PriorityValue;
		public byte OutputQueueMember;

		#region IPackable Members

		public void Pack(BinaryWriter b)
		{
			SendingUtil.Default.WritePublicFields(this, b);
		}

		public void Unpack(BinaryReader b)
		{
			SendingUtil.Default.ReadPublicFields(this, b);
		}

		/// <summary>
		/// Leaves both bytes at zero. The reader form below pulls exactly two bytes, the value
		/// first and then the queue.
		/// </summary>
		public PriorityMappingTableEntry() { }

		public PriorityMappingTableEntry(BinaryReader b)
		{
			PriorityValue = b.ReadByte();
			OutputQueueMember = b.ReadByte();
		}

		#endregion
	}
}
