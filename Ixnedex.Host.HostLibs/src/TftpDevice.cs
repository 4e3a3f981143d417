/*
 * Holds a device's type, MAC address and product ID, set once in the constructor, and gives it
 * value equality over all three fields so devices can be compared or used as hash keys.
 */
using System;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.HostLibs
{
	public class TftpDevice : IEquatable<TftpDevice>
	{
		public TftpDeviceType Type { get; private set; }
		public Utilities.MacAddress Mac { get; private set; }
		public ushort ProductID { get; private set; }

		public TftpDevice(TftpDeviceType type, Utilities.MacAddress mac, ushort productID)
		{
			Type = type;
			Mac = mac;
			ProductID = productID;
		}

		public bool Equals( TftpDevice other )
		{
			// Equals(object) passes null for any non-TftpDevice argument, so this check also
			// rejects other types.
			if( null == other )
				return false;

			return (Type == other.Type) && Mac.Equals(other.Mac) && (ProductID == other.ProductID);
		}

		public override bool Equals( object obj )
		{
			return Equals(obj as TftpDevice);
		}

		public override int GetHashCode()
		{
			// XOR combines the same three fields that Equals compares.
			return Type.GetHashCode() ^ Mac.GetHashCode() ^ ProductID.GetHashCode();
		}
	}
}
