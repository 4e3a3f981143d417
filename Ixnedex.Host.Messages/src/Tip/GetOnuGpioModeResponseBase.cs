/*
 * Holds the Onu address and the Alerts word for the 0x005B response, raising PropertyChanged when
 * either changes. On the wire it is the 6-byte MAC followed by a 4-byte unsigned Alerts value, 10
 * bytes in all. Unpack reads in that same order and reports the first field that fails by name.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
public class GetOnuGpioModeResponseBase : PackableNotifyBase, IEquatable<GetOnuGpioModeResponseBase>
	{
	    private MacAddress onu;
	    private uint alerts;

		public GetOnuGpioModeResponseBase()
		{
			onu = new MacAddress();
			// Alerts defaults to 0 until set by the constructor or Unpack.
			alerts = 0;
		}

		public GetOnuGpioModeResponseBase(MacAddress onu,
			uint alerts) : this()
		{
			Onu = onu;
			Alerts = alerts;
		}

		public MacAddress Onu
		{
			get
			{
				return onu;
			}

			set
			{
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

		public uint Alerts
		{
			get
			{
				return alerts;
			}

			set
			{
				if (value == Alerts)
				{
					return;
				}

				alerts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Alerts"));
			}
		}

	    public bool Equals(GetOnuGpioModeResponseBase other)
	    {
	        if (other == null)
	        {
	            return false;
	        }

		    return Onu.Equals(other.Onu) && Alerts.Equals(other.Alerts);
	    }

	    public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			// BinaryWriter writes the uint as 4 little-endian bytes, so a value of 1 goes out as
			// 01 00 00 00.
			writer.Write(Alerts);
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

			// Runs only after Onu has been read, so a short buffer that ends inside the last 4
			// bytes is reported as Alerts.
			try
			{
				Alerts = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Alerts");
			}
		}
		public virtual int GetByteLength()
		{
			int ret = 0;
            ret += 6;
            // 6 for Onu plus 4 for Alerts gives 10.
            ret += 4;
			return ret;
		}
	}
}
