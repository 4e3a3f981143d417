/*
 * Enable or disable request for the whole OLT with an empty body, so the message id set by
 * SetToEnableMessage or SetToDisableMessage is the only thing that tells the two apart.
 */
using System;
using System.IO;


namespace OltMessages
{
	#region Enable/Disable OLT
	public class EnableDisableOltMessage : Message, ICloneable, IEnableMessage, IDisableMessage
	{
		#region Constructors
		public EnableDisableOltMessage() : base()
		{
			this.SetToEnableMessage();
		}
		#endregion

		#region Interface stuff
		public void SetToEnableMessage()
		{
			msgId = (ushort)MessageIds.EnableOlt;
		}

		public void SetToDisableMessage()
		{
			msgId = (ushort)MessageIds.DisableOlt;
		}
		#endregion

		#region Message Packing and Unpacking
		/// <summary>
		/// Nothing is written to the stream, so base.Pack receives a zero-length body.
		/// </summary>
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);
		}

		/// <summary>
		/// Prints the mode as the MessageIds name of the current msgId.
		/// </summary>
		public override string MessageData()
		{
			return String.Concat("Currently ", (MessageIds)msgId);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public object Clone() {
			// The clone keeps the same mode (enable or disable) as the source.
			EnableDisableOltMessage clone = new EnableDisableOltMessage();
			clone.msgId = this.msgId;
			return clone;
		}
		#endregion
	}
	#endregion
}
