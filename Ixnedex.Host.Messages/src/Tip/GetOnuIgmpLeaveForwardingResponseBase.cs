/*
 * Holds the Onu address and the Forwarding enum for the 0x0218 response, raising PropertyChanged
 * when either changes. On the wire it is the 6-byte MAC followed by Forwarding as one byte, 7
 * bytes in all. Unpack reads in the same order and names the field that failed.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
public class GetOnuIgmpLeaveForwardingResponseBase : PackableNotifyBase, IEquatable<GetOnuIgmpLeaveForwardingResponseBase>
	{
	    private MacAddress onu;
	    private OnuIgmpUnknownLeaveForwarding forwarding;

		public GetOnuIgmpLeaveForwardingResponseBase()
		{
			onu = new MacAddress();
			// Forwarding starts at Standard until set by the constructor or Unpack.
			forwarding = OnuIgmpUnknownLeaveForwarding.Standard;
		}

		public GetOnuIgmpLeaveForwardingResponseBase(MacAddress onu,
			OnuIgmpUnknownLeaveForwarding forwarding) : this()
		{
			Onu = onu;
			Forwarding = forwarding;
		}

		public MacAddress Onu
		{
			get
			{
				return onu;
			}

			set
			{
				// An equal value returns early without raising PropertyChanged; null then throws,
				// since the field is never null after construction.
				if (value == Onu)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		public OnuIgmpUnknownLeaveForwarding Forwarding
		{
			get
			{
				return forwarding;
			}

			set
			{
				if (value == Forwarding)
				{
					return;
				}

				forwarding = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Forwarding"));
			}
		}

	    public bool Equals(GetOnuIgmpLeaveForwardingResponseBase other)
	    {
	        if (other == null)
	        {
	            return false;
	        }

	        return Onu.Equals(other.Onu) &&
				Forwarding.Equals(other.Forwarding);
	    }

	    public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			// The enum is written as its underlying value cast to a single byte.
			writer.Write((byte)Forwarding);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
                Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}

			try
			{
				// The byte read is cast straight back to the enum type, the reverse of Pack.
				Forwarding = (OnuIgmpUnknownLeaveForwarding)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Forwarding");
			}
		}
		public virtual int GetByteLength()
		{
			int ret = 0;
            ret += 6;
            // 6 for Onu plus 1 for Forwarding gives 7.
            ret += 1;
			return ret;
		}
	}
}
