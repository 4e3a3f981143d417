/*
 * Gets or sets a statistic alarm's rising and falling thresholds for an entity, direction and
 * statistic id. The setMsg flag decides both the request body and whether the reply is read.
 */
using System;
using System.IO;
using Utilities;


namespace OltMessages
{
	#region ManageStatisitcsAlarmSoakTime
	public class ManageStatisticAlarmSoakTimeMessage : Message, IGetMessage, ISetMessage, INoAutoTest
	{
		#region Public Members
		/// <summary>
		/// It has no default, so it must be assigned before Pack, which packs it first in every
		/// mode.
		/// </summary>
		public OltCommunicationLib.TaggedLabel entity;
		public Directions direction;
		public OltCommunicationLib.StatisticsIds statID;
		public UInt32 risingThreshold;
		public UInt32 fallingThreshold;
		#endregion

		private bool setMsg;

		#region Constructors
		public ManageStatisticAlarmSoakTimeMessage() : base()
		{
			this.SetToGetMessage();
		}
		#endregion

		#region Interface Methods
		public void SetToGetMessage()
		{
			setMsg = false;
			msgId = (ushort)MessageIds.GetStatsAlarmSoakTime;
		}

		public void SetToSetMessage()
		{
			setMsg = true;
			msgId = (ushort)MessageIds.SetStatsAlarmSoakTime;
		}
		#endregion

		#region Message Pack and Unpack
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);
			entity.Pack(bw);

			// A set body after the label is direction, statistic id and both thresholds, 1 + 1 + 4
			// + 4 = 10 bytes; a get sends just the two id bytes.
			if (setMsg == true)
			{
				bw.Write((byte)direction);
				bw.Write((byte)statID);
				bw.Write(risingThreshold);
				bw.Write(fallingThreshold);
			}
			else if (msgId == (ushort)MessageIds.GetStatsAlarmSoakTime) {
				bw.Write((byte)direction);
				bw.Write((byte)statID);
			}

			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);
			if (setMsg == true)
			{
				return;
			}
	  		// A get reply repeats the full request: the entity label, direction and statistic id
	  		// are read back and overwrite this object's values before the thresholds.
	  		entity = OltCommunicationLib.TaggedLabel.GetTaggedLabel(reader);
			direction = (Directions)reader.ReadByte();
			statID = (OltCommunicationLib.StatisticsIds)reader.ReadByte();
			risingThreshold = reader.ReadUInt32();
			fallingThreshold = reader.ReadUInt32();
		}
		#endregion
	}
	#endregion
}
