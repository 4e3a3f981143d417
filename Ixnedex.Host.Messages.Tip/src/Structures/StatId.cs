/*
 * Holds a statistic identifier made of an element structure and a flags byte, and converts it to
 * and from a binary stream with the element first and the flags byte last.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class StatId : PackableBase, ICustomType, IEquatable<StatId>
	{
		public StatId()
		{
			// These defaults make Val non-null from construction, and the Val setter keeps it that
			// way.
			val = new StatElemUnknown();
			flags = StatFlags.None;
		}

		public StatId(StatElemBase val, StatFlags flags)
			: this()
		{
			Val = val;
			Flags = flags;
		}
		
		private StatElemBase val;
		public StatElemBase Val
		{
			get { return val; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				val = value;
			}
		}

		private StatFlags flags;
		public StatFlags Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		public bool Equals(StatId other)
		{
			if ((object)other == null)
				return false;

            return Val.Equals(other.Val)
			    && Flags == other.Flags
			;
		}

        public override void Pack(BinaryWriter writer)
        {
            Val.Pack(writer);
            writer.Write((byte)Flags);
        }

		public StatId Clone()
		{
            StatId ret = new StatId();
            // Copies the element through its own Clone rather than sharing the instance.
            ret.Val = (StatElemBase)Val.Clone();
            ret.Flags = Flags;
            return ret;
		}

        /// <summary>
        /// Element length plus one flags byte; a 2-byte element gives 3.
        /// </summary>
        public int GetByteLength()
        {
            int sum = 0;
            sum += Val.GetByteLength();
            sum += 1;
            return sum;
        }

        /// <summary>
        /// Reads in Pack's order; StaticUnpack supplies the element instance.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Val = StatElemBase.StaticUnpack(reader);
            Flags = (StatFlags)reader.ReadByte();
        }

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
