/*
 * Gets or sets the OLT flow control settings: queue size plus high and low water marks, each a
 * 16-bit value.
 */
using System;
using System.IO;
using Utilities;


namespace OltMessages
{
	#region FlowControlParameters and Flow Control Enums

	/// <summary>
	/// Class will allow the getting and setting of the flow control parameters.
	/// </summary>
	public class FlowControlParameters : Message, IGetMessage, ISetMessage, INoLabel
	{
		// Public memebers to be set by a user
		public UInt16 queueSize;
		public UInt16 highWaterMark;
		public UInt16 lowWaterMark;

		/// <summary>
		/// Selects both what Pack writes and how much Unpack reads, so the instance that sent the
		/// request should unpack its reply.
		/// </summary>
		private bool setMsg;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FlowControlParameters() : base()
		{
			this.SetToGetMessage();
		}

		#region IGetMessage, ISetMessage Members

		public void SetToGetMessage()
		{
			setMsg = false;
			msgId = (ushort)MessageIds.GetFlowControlParameters;
		}

		public void SetToSetMessage()
		{
			setMsg = true;
			msgId = (ushort)MessageIds.SetFlowControlParameters;
		}

		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);
			// A get sends an empty body; a set sends the three values, six bytes in all, in
			// big-endian order.
			if (setMsg == true)
			{
				bw.Write(this.queueSize);
				bw.Write(this.highWaterMark);
				bw.Write(this.lowWaterMark);
			}

			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);
			// A set reply is only checked by the base; a get reply is read in the same order the
			// set writes the values.
			if (setMsg == true)
			{
				return;
			}
		  	this.queueSize = reader.ReadUInt16();
			this.highWaterMark = reader.ReadUInt16();
			this.lowWaterMark = reader.ReadUInt16();
		}
		#endregion
	}
	#endregion

}
