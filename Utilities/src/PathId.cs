/*
 * A 16-bit path identifier that packs to and unpacks from two bytes through
 * BinaryWriter/BinaryReader. It also compares, hashes and clones by that id alone.
 */
using System;
using System.IO;

namespace Utilities
{
	public class PathId : IPackable, ICloneable, IComparable
	{
		/// <summary>
		/// These host-id bounds are only exposed here; nothing in this class checks id against
		/// them.
		/// </summary>
		public static ushort LowerHostIdBound { get { return 0x2000; } }
		public static ushort UpperHostIdBound { get { return 0x3ffe; } }

		public ushort id;

		public PathId()
		{
		}

		public PathId(ushort id)
		{
			this.id = id;
		}

		public PathId(BinaryReader b)
		{
			this.id = b.ReadUInt16();
		}

		public void Pack(BinaryWriter b)
		{
			b.Write(id);
		}

		public void Unpack(BinaryReader b)
		{
			id = b.ReadUInt16();
		}

		public override int GetHashCode()
		{
			// The hash comes from ToString, which depends only on id, so equal ids always give
			// equal hashes, as Equals needs.
			return ToString().GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is PathId && id == ((PathId)obj).id;
		}

		public override string ToString()
		{
			// X2 sets a minimum of two digits, so 5 gives "Path ID: 0x05" and 0x2000 gives "Path
			// ID: 0x2000".
			return "Path ID: 0x" + id.ToString("X2");
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			// A non-PathId argument throws InvalidCastException here.
			return this.id.CompareTo(((PathId)obj).id);
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			return new PathId(this.id);
		}

		#endregion
	}
}
