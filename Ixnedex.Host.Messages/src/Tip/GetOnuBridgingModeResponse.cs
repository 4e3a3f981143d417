/*
 * Holds the answer to message 48: Port plus the LearnLimit, AgeLimit, FwMode and MinLearnLimit
 * values with the HasMinLearnLimit flag, all kept in the base class. Packing, byte length and
 * equality are delegated to that base, so this class adds only the message ID, copying and
 * conversion.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;



namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuBridgingModeResponse : GetOnuBridgingModeResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuBridgingModeResponse>
	{
		public GetOnuBridgingModeResponse()
			:base()
		{
		}

		#region Base call overrides

		ushort IMessagePart.MessageID { get { return 48; } }

		#endregion
		#region Equality
		public bool Equals(GetOnuBridgingModeResponse other)
		{
			// check for ID matching, and instance not null
			if ((other as object) == null)
				return false;
			return base.Equals(other as GetOnuBridgingModeResponseBase);
		}

		#endregion
		#region Packing

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		#endregion
		#region ByteLength
		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}
		#endregion

		public GetOnuBridgingModeResponse Clone()
		{
			GetOnuBridgingModeResponse ret = new GetOnuBridgingModeResponse();
			ret.Port = Port.Clone();
			ret.LearnLimit = LearnLimit;
			ret.AgeLimit = AgeLimit;
			ret.FwMode = FwMode;
			ret.MinLearnLimit = MinLearnLimit;
			// Clone carries every field across, including the HasMinLearnLimit flag.
			ret.HasMinLearnLimit = HasMinLearnLimit;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public SetOnuBridgingModeRequest ToSetRequest()
		{
			// Backs the descriptor's response converter. It builds a Set request with ID 49,
			// setting Port via Clone and the four values by assignment, while HasMinLearnLimit
			// keeps the new request's own default.
			SetOnuBridgingModeRequest ret = new SetOnuBridgingModeRequest();
			ret.Port = Port.Clone();
			ret.LearnLimit = LearnLimit;
			ret.AgeLimit = AgeLimit;
			ret.FwMode = FwMode;
			ret.MinLearnLimit = MinLearnLimit;
			return ret;
		}
	}
}
