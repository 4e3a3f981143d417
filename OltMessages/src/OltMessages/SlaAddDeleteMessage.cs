/*
 * Adds, disables or deletes a queue's SLA in one direction. The body is the queue label and a
 * direction byte, and the reply is only checked to echo the same queue label.
 */
using System;
using System.IO;
using Utilities;

namespace OltMessages
{
	#region SLA Messages
	public class SlaAddDeleteMessage : Message, IEnableMessage, IDisableMessage, IDeleteMessage, ILinkLabel
	{
		public Directions direction;
		public OltCommunicationLib.QueueLabel queueToGetSet;

		#region Constructors
		/// <summary>
		/// Constructors leave the message id alone; call SetToEnableMessage, SetToDisableMessage or
		/// SetToDeleteMessage before Pack.
		/// </summary>
		public SlaAddDeleteMessage(OltCommunicationLib.QueueLabel queueToGetSet, Directions dir) : base()
		{
			this.queueToGetSet = queueToGetSet;
			this.direction = dir;
		}

		public SlaAddDeleteMessage(OltCommunicationLib.LogicalLinkLabel llToGetSet, Directions dir) : base()
		{
			this.direction = dir;
			// Goes through the LinkLabel setter, so only the link's MAC is kept.
			this.LinkLabel = llToGetSet.linkMac;
		}

		public SlaAddDeleteMessage() : base()
		{
			this.direction = Directions.Downstream;
			this.LinkLabel = MacAddress.Default;
		}
		#endregion

		#region Transition Methods
		public void SetToEnableMessage()
		{
			msgId = (ushort)MessageIds.AddQueue; // 115
		}

		public void SetToDisableMessage()
		{
			msgId = (ushort)MessageIds.SetQueueDisabled; // 116
		}

		public void SetToDeleteMessage()
		{
			msgId = (ushort)MessageIds.DeleteSla; // 117
		}
		#endregion

		#region Packing and Unpacking
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);
			queueToGetSet.Pack(bw);
			bw.Write((byte)this.direction);
			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);
			OltCommunicationLib.QueueLabel sLabel = new OltCommunicationLib.QueueLabel(reader);
			// Compared with QueueLabel's != operator; no direction is read back.
			if (sLabel != queueToGetSet)
			{
				throw new Exception("Returned port label was not the same as the one we sent");
			}
		}

		#endregion

		#region ILinkLabel Members

		public MacAddress LinkLabel {
			get { return queueToGetSet.QueueMac; }
			// The setter replaces the whole queue label, building it from the MAC with both
			// numeric arguments zero.
			set { queueToGetSet = new OltCommunicationLib.QueueLabel(new Utilities.PortLabel(value,0), 0); }
		}

		#endregion
	}
	#endregion
}
