/*
 * Gets or sets an aggregate bandwidth profile for one direction, made of a 32-bit bandwidth and a
 * 16-bit maximum burst size.
 */
using System;
using System.IO;
using Utilities;

using OltCommunicationLib;

namespace OltMessages
{
	#region Aggregate Bandwidth
	public class ManageAggregateBandwidthMessage : Message, ISetMessage, IGetMessage, INoLabel
	{
		#region Members
		public UInt32 aggregateBandwidth;
		public UInt16 maxBurstSize;
		public Directions direction;
		private bool setMsg;
		#endregion

		#region Constructors
		public ManageAggregateBandwidthMessage() : base()
		{
			this.direction = Directions.Downstream;
			// Unlike most messages here, it starts as a set; call SetToGetMessage before packing a
			// query.
			this.SetToSetMessage();
		}

		public ManageAggregateBandwidthMessage(Directions dir) : base()
		{
			this.direction = dir;
			this.SetToSetMessage();
		}
		#endregion

		#region Transitions
		public void SetToSetMessage()
		{
			this.msgId = (ushort)MessageIds.SetAggregateBwProfile; //85;
			this.setMsg = true;
		}

		public void SetToGetMessage()
		{
			this.setMsg = false;
			this.msgId = (ushort)MessageIds.GetAggregateBwProfile; //84;
		}
		#endregion

		#region Message Packing and Unpacking
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);

			// The direction byte is always sent, so a get body is 1 byte and a set body is 1 + 4 +
			// 2 = 7 bytes.
			bw.Write((byte)this.direction);
			if (this.setMsg == true)
			{
				bw.Write(this.aggregateBandwidth);
				bw.Write(this.maxBurstSize);
			}

			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);

			// The reply must echo the direction this object holds; any other byte throws before
			// anything else is read.
			if (((byte)this.direction) != reader.ReadByte()) {
				throw new System.Exception("direction was wrong");
			}

			// Set replies end after the direction byte.
			if (this.setMsg == true)
			{
				return;
			}

			this.aggregateBandwidth = reader.ReadUInt32();
			this.maxBurstSize = reader.ReadUInt16();
		}
		#endregion
	}
	#endregion
}
