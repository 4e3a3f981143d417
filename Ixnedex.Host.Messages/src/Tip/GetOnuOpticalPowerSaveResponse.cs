/*
 * Models the reply to message 0x027a. All three fields and their wire format come from
 * GetOnuOpticalPowerSaveResponseBase, so Pack, Unpack and GetByteLength only defer to it, which
 * gives a 12-byte body. ToSetRequest copies the reply into a set request, so settings that were
 * read can be written back.
 */
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request the power saving list of the ONU.
	/// </summary>
	public partial class GetOnuOpticalPowerSaveResponse : GetOnuOpticalPowerSaveResponseBase, IMessageResponse
	{
	}

	//IEquatable
	public partial class GetOnuOpticalPowerSaveResponse : System.IEquatable<GetOnuOpticalPowerSaveResponse>
	{
		public bool Equals(GetOnuOpticalPowerSaveResponse other)
		{
			if (other == null) return false;

			// Overload resolution picks the base's Equals(GetOnuOpticalPowerSaveResponseBase), so
			// Onu, SleepFlags and LueStatIndex must all match.
			return base.Equals(other);
		}
	}

	//IPackable
	public partial class GetOnuOpticalPowerSaveResponse
	{
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
	}

	//IHasByteLength
	public partial class GetOnuOpticalPowerSaveResponse
	{
		public override int GetByteLength()
		{
			int ret = 0;
			ret += base.GetByteLength();
			return ret;
		}
	}

	//ICloneable
	public partial class GetOnuOpticalPowerSaveResponse : System.ICloneable
	{
		public new GetOnuOpticalPowerSaveResponse Clone()
		{
			var t = new GetOnuOpticalPowerSaveResponse();
			t.Onu = Onu.Clone();
			t.SleepFlags = SleepFlags;
			t.LueStatIndex = LueStatIndex;
			return t;
		}

		object System.ICloneable.Clone() { return Clone(); }
	}

	//RequestGeneration
	public partial class GetOnuOpticalPowerSaveResponse
	{
		public SetOnuOpticalPowerSaveRequest ToSetRequest()
		{
			var t = new SetOnuOpticalPowerSaveRequest();
			// Onu is cloned, so the set request can be changed without touching this reply; the
			// flags and the index are copied by value.
			t.Onu = Onu.Clone();
			t.SleepFlags = SleepFlags;
			t.LueStatIndex = LueStatIndex;
			return t;
		}
	}

	//MessagePart
	public partial class GetOnuOpticalPowerSaveResponse : IMessagePart
	{
		ushort IMessagePart.MessageID { get { return 0x027a; } }
	}
}
