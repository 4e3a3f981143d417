/*
 * Gets or sets the SLA of one queue in one direction: minimum and maximum bandwidth, delay
 * sensitivity, burst size, and TDM rate and grant length. Pack sends the queue label and
 * direction, plus the values for a set. Unpack insists the reply echoes the same queue label, then
 * for a get reads the values back along with an SLA state byte. setMsg ties the reply layout to
 * the mode of the request.
 */
using System;
using System.IO;
using Utilities;

using OltCommunicationLib;

namespace OltMessages
{
	#region SLA Messages
	[Serializable()]
	public class SlaManagementMessage : Message, ICloneable, ISetMessage, IGetMessage, ILinkLabel
	{
		#region Public Members
		public OltCommunicationLib.QueueLabel queueToGetSet = OltCommunicationLib.QueueLabel.Default;
		public byte slaState;
		public Directions direction;
		public UInt32 minBandwidth;
		public UInt32 maxBandwidth;
		public UInt16 delaySensitive;
		public UInt16 maxBurstSize;
		public UInt32 tdmRate;
		public UInt32 tdmGrantLength;
		#endregion

		private bool setMsg;

		#region Constructors
		public SlaManagementMessage() : base()
		{
			this.direction = Directions.Downstream;
			this.SetToGetMessage();
		}

		public SlaManagementMessage(OltCommunicationLib.LogicalLinkLabel llToGetSet, Directions dir) : base()
		{
			this.direction = dir;
			// Builds a queue label from the link MAC with both numeric arguments zero.
			this.queueToGetSet = new OltCommunicationLib.QueueLabel(new Utilities.PortLabel(llToGetSet.linkMac, 0), 0);
			this.SetToGetMessage();
		}

		public SlaManagementMessage(OltCommunicationLib.QueueLabel queueLabel, Directions dir) : base()
		{
			this.direction = dir;
			this.queueToGetSet = queueLabel;
			this.SetToGetMessage();
		}
		#endregion

		#region Interface methods
		public void SetToGetMessage()
		{
			setMsg = false;
			msgId = (ushort)MessageIds.GetSla; //113;
		}

		public void SetToSetMessage()
		{
			setMsg = true;
			msgId = (ushort)MessageIds.SetSla; //114;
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
			if (setMsg == true)
			{
				// A 16-bit zero fills the same slot that Unpack skips in a get reply. With it, the
				// set body after the label is 1 + 4 + 4 + 2 + 2 + 4 + 4 + 2 = 23 bytes.
				UInt16 discardedTailDropProfile = 0;
				bw.Write(this.minBandwidth);
				bw.Write(this.maxBandwidth);
				bw.Write(this.delaySensitive);
				bw.Write(this.maxBurstSize);
				bw.Write(this.tdmRate);
				bw.Write(this.tdmGrantLength);
				bw.Write(discardedTailDropProfile);
			}

			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);
			OltCommunicationLib.QueueLabel sLabel = new OltCommunicationLib.QueueLabel(reader);
			// Any other label in the reply throws before the mode is checked.
			if (sLabel != queueToGetSet)
			{
				throw new Exception("Returned queue label was not the same as the one we sent");
			}
			if (setMsg == true)
			{
				return;
			}
			// Each value is logged through Message.debugString as it is read.
			this.direction = (Directions)reader.ReadByte();
			Message.debugString("direction " + this.direction);
			this.minBandwidth = reader.ReadUInt32();
			Message.debugString("min bandwidth " + this.minBandwidth);
			this.maxBandwidth = reader.ReadUInt32();
			Message.debugString("max bandwidth " + this.maxBandwidth);
			this.delaySensitive = reader.ReadUInt16();
			Message.debugString("Delay sensitive " + this.delaySensitive);
			this.maxBurstSize = reader.ReadUInt16();
			Message.debugString("max burst rate " + this.maxBurstSize);
			this.tdmRate = reader.ReadUInt32();
			Message.debugString("TDM rate " + this.tdmRate);
			this.tdmGrantLength = reader.ReadUInt32();
			Message.debugString("TDM grant length " + this.tdmGrantLength);

			// discarded during 1.5 migration
			reader.ReadUInt16();

			// The state byte follows the skipped field and is filled only by a get reply; Pack
			// never sends it.
			this.slaState = reader.ReadByte();
			Message.debugString("Sla state " + this.slaState);
		}

		/// <summary>
		/// The copy is a get for a cloned queue label, and slaState is not copied.
		/// </summary>
		public object Clone()
		{
			SlaManagementMessage sm = new SlaManagementMessage((OltCommunicationLib.QueueLabel)this.queueToGetSet.Clone(), this.direction);
			sm.minBandwidth = this.minBandwidth;
			sm.maxBandwidth = this.maxBandwidth;
			sm.delaySensitive = this.delaySensitive;
			sm.maxBurstSize = this.maxBurstSize;
			sm.tdmRate = this.tdmRate;
			sm.tdmGrantLength = this.tdmGrantLength;
			return sm;
		}
		#endregion

		#region ILinkLabel Members

		/// <summary>
		/// Unlike SlaAddDeleteMessage, the setter edits the MAC of the current queue label rather
		/// than building a new one.
		/// </summary>
		public MacAddress LinkLabel
		{
			get
			{
				return this.queueToGetSet.QueueMac;
			}
			set
			{
				this.queueToGetSet.QueueMac = value;
			}
		}

		#endregion
	}
	#endregion
}
