/*
 * Holds three reset requests. ResetOltMessage and ResetOltDefaults send an empty body under their
 * own message ids, and their Unpack only hands the reply to the base. ResetOnuDefaults sends a
 * link MAC and checks that the reply echoes the same one.
 */
using System;
using System.IO;
using Utilities;



namespace OltMessages
{
	#region Reset ONU and OLTmessages
	public class ResetOltMessage : Message
	{
		#region Constructors
		public ResetOltMessage() : base()
		{
			msgId = (ushort)MessageIds.ResetOlt;
		}
		#endregion

		#region Message Packing and Unpacking
		/// <summary>
		/// Nothing is written, so the body passed to base.Pack is empty.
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
		/// Relies on the object's own ToString for the text after the prefix.
		/// </summary>
		public override string MessageData()
		{
			return String.Concat("No data for ", this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns a fresh message, as this class adds no fields of its own.
		/// </summary>
		public object Clone() {
			return new ResetOltMessage();
		}
		#endregion
	}

	public class ResetOnuDefaults : Message, ILinkLabel
	{
		#region Public Members
		public MacAddress link = MacAddress.Default;
		#endregion

		public ResetOnuDefaults()
		{
			this.msgId = (ushort)MessageIds.ResetOnuDefaults;
		}

		public ResetOnuDefaults(MacAddress whichLink)
		{
			this.msgId = (ushort)MessageIds.ResetOnuDefaults;
			this.link = whichLink;
		}

		#region ILinkLabel members
		public MacAddress LinkLabel
		{
			get
			{
				return link;
			}
			set
			{
				link = value;
			}
		}
		#endregion

		#region Message Packing and Unpacking
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;

			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);

			// The body is only the link MAC, packed by MacAddress itself.
			link.Pack(bw);
			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);

            MacAddress ret = new MacAddress(reader);

            // A reply naming any MAC other than the one sent throws.
            if (ret != link)
            {
                throw new Exception("Wrong label returned in onu nvs reset.");
            }
        }
		#endregion

	}

	public class ResetOltDefaults : Message
	{
		#region Constructors
		public ResetOltDefaults()
		{
			msgId = (ushort)MessageIds.ResetOltDefaults;
		}
		#endregion

		#region Message Packing and Unpacking
		/// <summary>
		/// Sends the same empty body as ResetOltMessage under its own id.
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
		#endregion
	}
	#endregion
}
