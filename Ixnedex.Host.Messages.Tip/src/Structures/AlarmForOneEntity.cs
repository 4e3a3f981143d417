/*
 * Holds the alarms active on one entity and converts them to and from bytes. Pack writes the
 * entity label, a one-byte alarm count and then each alarm. Unpack reads the same sequence back,
 * and GetByteLength sums the same three parts. Entity and Alarms are never null: the constructor
 * seeds both and both setters reject null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class AlarmForOneEntity : PackableBase, ICustomType, ICloneable, IEquatable<AlarmForOneEntity>
	{
		private TaggedLabelBase entity;
		private BoundedList<AlarmInfoBase> alarms;

		public AlarmForOneEntity()
		{
			entity = new TaggedLabelUnknown();
			// The Alarms setter compares any replacement with this list's MinimumEntries and
			// MaximumEntries, so the bounds chosen here fix what later lists must carry.
			alarms = new BoundedList<AlarmInfoBase>(-1, 256);
		}

		public AlarmForOneEntity(TaggedLabelBase entity, IEnumerable<AlarmInfoBase> alarms) : this()
		{
			Entity = entity;
			// Runs after this(), so the list already exists; a null entity still throws through
			// the Entity setter.
			Alarms.AddRange(alarms);
		}

		public TaggedLabelBase Entity
		{
			get { return entity; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				entity = value;
			}
		}

		/// <summary>
		/// Computed from the list on every read rather than stored, so it cannot drift from Alarms.
		/// </summary>
		public byte AlarmsCount { get { return (byte)Alarms.Count; } }

		public BoundedList<AlarmInfoBase> Alarms
		{
			get { return alarms; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				if (value.MinimumEntries != alarms.MinimumEntries || value.MaximumEntries != alarms.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				alarms = value;
			}
		}

		public bool Equals(AlarmForOneEntity other)
		{
			if (other == null)
				return false;

			return Entity.Equals(other.Entity) && Alarms.EntriesEqual(other.Alarms);
		}

		public override void Pack(BinaryWriter writer)
		{
			Entity.Pack(writer);
			writer.Write(AlarmsCount);
			for (int i = 0; i < Alarms.Count; ++i)
			{
				Alarms[i].Pack(writer);
			}
		}

		public AlarmForOneEntity Clone()
		{
			AlarmForOneEntity cloned = new AlarmForOneEntity();
			cloned.Entity = (TaggedLabelBase)Entity.Clone();
			// Goes through the Alarms setter, so the cloned list must report the same bounds or
			// the setter throws.
			cloned.Alarms = Alarms.Clone();
			return cloned;
		}

		public int GetByteLength()
		{
			int size = 0;
			size += Entity.GetByteLength();
			size += 1;  // AlarmsCount
			for (int i = 0; i < Alarms.Count; ++i)
			{
				size += Alarms[i].GetByteLength();
			}
			return size;
		}

		public override void Unpack(BinaryReader reader)
		{
			Entity = TaggedLabelBase.StaticUnpack(reader);
			byte alarmsCount = reader.ReadByte();
			// Cleared before reading so alarms from an earlier unpack do not accumulate; a count
			// byte of 0 leaves the list empty.
			Alarms.Clear();
			while (Alarms.Count < alarmsCount)
			{
				AlarmInfoBase tmp = AlarmInfoBase.StaticUnpack(reader);
				Alarms.Add(tmp);
			}
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
