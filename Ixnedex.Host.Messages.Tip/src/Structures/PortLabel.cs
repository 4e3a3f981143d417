using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Fixed-size label of 8 bytes on the wire: a 6-byte MAC followed by a 2-byte port.
	/// </summary>
	public sealed class PortLabel : PackableBase, ICustomType, IEquatable<PortLabel>
	{
		/// <summary>
		/// Stores this Port Label's Mac.
		/// </summary>
		private MacAddress mac;
		/// <summary>
		/// Stores this Port Label's Port.
		/// </summary>
		private ushort port;
		/// <summary>
		/// Constructs a default instance of the <see cref="PortLabel"/>.
		/// </summary>
		public PortLabel()
		{
			// Starts with a non-null MAC so that Pack, Unpack and Equals can use Mac without a
			// null check.
			mac = new MacAddress();
			port = 0;
		}
		/// <summary>
		/// Constructs an instance of the <see cref="PortLabel"/> filled with the given Mac and Port.
		/// </summary>
		/// <param name="mac"></param>
		/// <param name="port"></param>
		public PortLabel(MacAddress mac, ushort port)
			: this()
		{
			Mac = mac;
			Port = port;
		}
		public MacAddress Mac
		{
			get { return mac; }
			// Null is rejected so that Mac is never null after construction.
			set
			{
				if (value == null)
				{ throw new ArgumentNullException(); }
				mac = value;
			}
		}
		public ushort Port
		{
			get { return port; }
			set { port = value; }
		}
		public bool Equals(PortLabel other)
		{
			if (other == null) { return false; }
			// MAC equality is whatever MacAddress.Equals defines.
			if (!this.Mac.Equals(other.Mac))
			{ return false; }
			if (!this.Port.Equals(other.Port))
			{ return false; }
			return true;
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Mac.Pack(writer);
			writer.Write(this.Port);
		}

		public PortLabel Clone()
		{
			PortLabel clone = new PortLabel();
			// The MAC is cloned, so the copy shares no MacAddress instance with this label.
			clone.Mac = this.Mac.Clone();
			clone.Port = this.Port;
			return clone;
		}

		/// <summary>
		/// Always 8: 6 bytes for the MAC and 2 bytes for the port.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// FIELD: Mac
			length += 6;
			// FIELD: Port
			length += 2;
			return length;
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Fills the existing MacAddress instance rather than replacing it, so any outside
			// reference to Mac also sees the new bytes.
			this.Mac.Unpack(reader);
			this.Port = reader.ReadUInt16();
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
