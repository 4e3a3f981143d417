/*
 * Response half of message 377: a list of PathUsage entries, each of which packs and unpacks
 * itself. Pack writes them in list order with no count, so Unpack keeps reading entries until the
 * stream ends, and GetByteLength sums each entry's own length.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetAllPathsResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAllPathsResponse>
	{
		#region #- Constructors -#
		public GetAllPathsResponse() : base()
		{
															// Starts with an empty list whose bounds later
															// replacements of Paths must match.
															this.paths = new BoundedList<global::Ixnedex.Host.Messages.Tip.Structures.PathUsage>();
		}
		#endregion

		#region Property: Paths
		private BoundedList<global::Ixnedex.Host.Messages.Tip.Structures.PathUsage> paths;
		public BoundedList<global::Ixnedex.Host.Messages.Tip.Structures.PathUsage> Paths
		{
			get { return this.paths; }
			set
			{
								if(value == null)
				{
					throw new ArgumentNullException();
				}
				// A new list must have the same MinimumEntries and MaximumEntries as the current
				// one, so the allowed entry count cannot be changed through this setter.
				if(value.MinimumEntries != this.paths.MinimumEntries || value.MaximumEntries != this.paths.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.paths = value;
			}
		}
		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 377; }
		}
		#endregion

		#region Implementation of IEquatable<GetAllPathsResponse>
		public Boolean Equals(GetAllPathsResponse other)
		{
			if(other == null)
				return false;

									return this.Paths.EntriesEqual(other.Paths);
		}
		#endregion

		#region PackableBase Overrides
		public override void Pack(BinaryWriter writer)
		{
			foreach(global::Ixnedex.Host.Messages.Tip.Structures.PathUsage field in this.Paths)
			{
				field.Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			this.Paths.Clear();

			// Every byte left in the stream is treated as PathUsage data; reading stops only when
			// Position reaches Length.
			while(reader.BaseStream.Position < reader.BaseStream.Length)
			{
				global::Ixnedex.Host.Messages.Tip.Structures.PathUsage field = new global::Ixnedex.Host.Messages.Tip.Structures.PathUsage();
				field.Unpack(reader);
				this.Paths.Add(field);
			}
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int size = 0;
			foreach(global::Ixnedex.Host.Messages.Tip.Structures.PathUsage var in this.Paths)
			{
				// Example: two entries that each report 4 bytes give a total of 8.
				size += var.GetByteLength();
			}

			return size;

		}
		#endregion

		#region ICloneable Members
		public GetAllPathsResponse Clone()
		{
			GetAllPathsResponse item = new GetAllPathsResponse();

			// Assignment passes through the Paths setter, so the clone's list must keep the bounds
			// of the fresh item's list.
			item.Paths = this.Paths.Clone();


			return item;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
