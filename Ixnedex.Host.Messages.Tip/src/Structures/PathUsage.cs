using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Fixed-size path record of 4 bytes on the wire: Id, then UsageCount, each a ushort in
	/// BinaryWriter's little-endian order.
	/// </summary>
	public sealed class PathUsage : PackableBase, ICustomType, IEquatable<PathUsage>
	{
		/// <summary>
		/// Stores this Path Usage's Id.
		/// </summary>
		private ushort id;
		/// <summary>
		/// Stores this Path Usage's Usage Count.
		/// </summary>
		private ushort usageCount;
		/// <summary>
		/// Constructs a default instance of the <see cref="PathUsage"/>.
		/// </summary>
		public PathUsage()
		{
			id = 0;
			usageCount = 0;
		}
		/// <summary>
		/// Constructs an instance of the <see cref="PathUsage"/> filled with the given Id and Usage Count.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="usageCount"></param>
		public PathUsage(ushort id, ushort usageCount)
			: this()
		{
			Id = id;
			UsageCount = usageCount;
		}
		public ushort Id
		{
			get { return id; }
			set { id = value; }
		}
		public ushort UsageCount
		{
			get { return usageCount; }
			set { usageCount = value; }
		}
		/// <summary>
		/// Compares by value, field by field; a null argument gives false.
		/// </summary>
		public bool Equals(PathUsage other)
		{
			if (other == null) { return false; }
			if (!this.Id.Equals(other.Id))
			{ return false; }
			if (!this.UsageCount.Equals(other.UsageCount))
			{ return false; }
			return true;
		}

		/// <summary>
		/// The write order must match Unpack and GetByteLength, or a round trip misreads the
		/// fields.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(this.Id);
			writer.Write(this.UsageCount);
		}

		public PathUsage Clone()
		{
			PathUsage clone = new PathUsage();
			clone.Id = this.Id;
			clone.UsageCount = this.UsageCount;
			return clone;
		}

		/// <summary>
		/// Always 4: two ushort fields of 2 bytes each.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// FIELD: Id
			length += 2;
			// FIELD: UsageCount
			length += 2;
			return length;
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.Id = reader.ReadUInt16();
			this.UsageCount = reader.ReadUInt16();
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
