/*
 * Packs and unpacks one filter group: direction, priority and action bytes, a one-byte rule count,
 * then each FilterRule in turn.
 */
using System.IO;
using Utilities;

namespace OltMessages
{
	public class FilterList : IPackable
	{
		#region Public Members
		public Directions direction;
		public byte priority;
		public byte action;
		public FilterRule[] filters = new FilterRule[0];
		#endregion

		public void Pack(BinaryWriter b)
		{
			b.Write((byte)this.direction);
			b.Write(this.priority);
			b.Write(this.action);
			// The count is one byte, so a group can describe at most 255 rules.
			b.Write((byte)this.filters.Length);
			foreach (FilterRule filterRule in this.filters)
			{
				filterRule.Pack(b, AutoPacker.MessageTypes.DefaultAction);
			}
		}

		public void Unpack(BinaryReader b)
		{
			this.direction = (Directions)b.ReadByte();
			this.priority = b.ReadByte();
			this.action = b.ReadByte();
			this.filters = new FilterRule[b.ReadByte()];

			for(int i=0; i < this.filters.Length; i++)
			{
				// Each rule reads itself from the shared reader, so rules are consumed in the
				// order they were written.
				this.filters[i] = new FilterRule(b);
			}
		}
	}
}
