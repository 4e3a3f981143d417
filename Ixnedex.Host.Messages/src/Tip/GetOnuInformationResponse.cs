/*
 * Models the reply to message 0x016b: the link MAC echoed back, plus a LinkInformationBase block.
 * The wire body is the 6-byte MAC followed by Info, and GetByteLength sums the same two parts.
 * Unpack fills the existing objects in place. Equals and Clone cover both fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Gathers information about an ONU/Logical Link
	/// </summary>
	public partial class GetOnuInformationResponse : PackableNotifyBase, IMessageResponse
	{
		private MacAddress linkMac;
		private LinkInformationBase info;

		public GetOnuInformationResponse()
		{
			linkMac = new MacAddress();
			info = new LinkInformationBase();
		}

		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (value == LinkMac)
					return;
				if (value == null)
					throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		public LinkInformationBase Info
		{
			get { return info; }
			set
			{
				if (value == Info)
					return;
				if (value == null)
					throw new ArgumentNullException();
				info = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}
	}

	//IEquatable
	public partial class GetOnuInformationResponse : System.IEquatable<GetOnuInformationResponse>
	{
		public bool Equals(GetOnuInformationResponse other)
		{
			if (other == null) return false;
			// Both fields must match, and a null other gives false.
			return LinkMac.Equals(other.LinkMac)
				&& Info.Equals(other.Info);
		}
	}

	//IPackable
	public partial class GetOnuInformationResponse
	{
		public override void Pack(BinaryWriter writer)
		{
			LinkMac.Pack(writer);
			Info.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LinkMac");
			}
			try
			{
				// Only MessageUnpackException is caught here and rethrown with Info added to its
				// FailurePath. Any other exception from Info passes through unchanged, unlike the
				// LinkMac step, which catches every exception.
				Info.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Info", e.FailurePath);
			}
		}
	}

	//IHasByteLength
	public partial class GetOnuInformationResponse
	{
		public virtual int GetByteLength()
		{
			int ret = 0;
			ret += 6;
			// Example: if Info reports 20 bytes, the total is 6 + 20 = 26.
			ret += Info.GetByteLength();
			return ret;
		}
	}

	//ICloneable
	public partial class GetOnuInformationResponse : System.ICloneable
	{
		public new GetOnuInformationResponse Clone()
		{
			var t = new GetOnuInformationResponse();
			t.LinkMac = LinkMac.Clone();
			// Both parts are cloned, so the copy shares neither the MAC nor the Info object.
			t.Info = Info.Clone();
			return t;
		}

		object System.ICloneable.Clone() { return Clone(); }
	}

	//MessagePart
	public partial class GetOnuInformationResponse : IMessagePart
	{
		ushort IMessagePart.MessageID { get { return 0x016b; } }
	}
}
