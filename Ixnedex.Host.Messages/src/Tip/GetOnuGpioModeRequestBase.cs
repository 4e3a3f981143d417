/*
 * Holds the Onu address for the 0x005B request and raises PropertyChanged when it changes. It
 * packs and unpacks as a single 6-byte MAC address, and any read failure is reported as a
 * MessageUnpackException naming Onu.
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
public class GetOnuGpioModeRequestBase : PackableNotifyBase, IEquatable<GetOnuGpioModeRequestBase>
	{
	    private MacAddress onu;

		public GetOnuGpioModeRequestBase()
		{
			onu = new MacAddress();
		}

		public GetOnuGpioModeRequestBase(MacAddress onu) : this()
		{
			Onu = onu;
		}

		public MacAddress Onu
		{
			get
			{
				return onu;
			}

			set
			{
				// An equal value returns early without raising PropertyChanged; since the field
				// starts non-null, a null value reaches the next check and throws.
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

	    public bool Equals(GetOnuGpioModeRequestBase other)
	    {
	        if (other == null)
	        {
	            return false;
	        }

	        return Onu.Equals(other.Onu);
	    }

	    public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
                // Reads into the existing Onu object in place; the original exception is replaced
                // by one naming the field.
                Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
		}
		public virtual int GetByteLength()
		{
			int ret = 0;
            // 6 bytes for the MAC address, matching what Pack writes.
            ret += 6;
			return ret;
		}
	}
}
