/*
 * Holds one entity label and its list of alarms, and reads and writes them as a packed record: the
 * entity label, a one-byte alarm count, then each alarm in list order. GetByteLength adds up the
 * same three parts, so it must change together with Pack and Unpack. The descriptor classes below
 * expose Entity, the read-only AlarmsCount and the Alarms list to the message framework by name,
 * display name and description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Structure Class
	/// <summary>
	/// Represents a collection of alarms for a single piece of equipment.
	/// </summary>
	public class AlarmForOneEntity : PackableNotifyBase, ICustomType
	, IEquatable<AlarmForOneEntity>
    {
		public AlarmForOneEntity()
		{
			this.entity = new TaggedLabelUnknown();
			// The Alarms setter later refuses any list whose MinimumEntries and MaximumEntries
			// differ from this list's, so the bounds given here stay in force after the list is
			// replaced.
			this.alarms = new BoundedList<AlarmInfoBase>(-1, 256);
		}
		public AlarmForOneEntity(TaggedLabelBase entity,
			IEnumerable<AlarmInfoBase> alarms) : this()
		{
			this.Entity = entity;
			this.Alarms.AddRange(alarms);
		}
		public AlarmForOneEntity(TaggedLabelBase entity,
			params AlarmInfoBase[] alarms) : this()
		{
			this.Entity = entity;
			this.Alarms.AddRange(alarms);
		}

		
		private TaggedLabelBase entity;
		/// <summary>
		/// The entity for which the alarms are reported
		/// </summary>
		public TaggedLabelBase Entity
		{
			get { return entity; }
			set
			{
				if (value == Entity) return;
				if (value == null) throw new ArgumentNullException();
				entity = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Entity"));
			}
		}
		
		/// <summary>
		/// Truncating cast: 256 alarms would report 0 and cannot be packed.
		/// </summary>
		public Byte AlarmsCount
		{
			get { return (Byte)Alarms.Count; }
		}
		private BoundedList<AlarmInfoBase> alarms;
		/// <summary>
		/// Who the alarm was reported against
		/// </summary>
		public BoundedList<AlarmInfoBase> Alarms
		{
			get { return alarms; }
			set
			{
				if (value == Alarms) return;
				if (value == null) throw new ArgumentNullException();
				if (value.MinimumEntries != alarms.MinimumEntries
					|| value.MaximumEntries != alarms.MaximumEntries)
					throw new ArgumentException(
						"MinimumEntries and MaximumEntries must match current value");
				alarms = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Alarms"));
			}
		}
		

		#region IPackable
		
		public bool Equals(AlarmForOneEntity other)
		{
			if (other == null) return false;

			return
			this.Entity.Equals(other.Entity) &&
			this.Alarms.EntriesEqual(other.Alarms);
		}
		
		public override void Pack(BinaryWriter writer)
		{	
			((PackableBase)this.Entity).Pack(writer);
			// The count is written as a single byte, so more than 255 alarms cannot be
			// represented; the entity label has already been written to the writer when this
			// throws.
			if (this.Alarms.Count > Byte.MaxValue)
				throw new InvalidOperationException(
					"Alarms count exceeds the capacity of the one-byte count field");
			writer.Write((Byte)this.AlarmsCount);
			for (int i = 0; i < this.Alarms.Count; i++)
				((PackableBase)this.Alarms[i]).Pack(writer);
		}

		#endregion
		
		#region ICloneable Members
		public AlarmForOneEntity Clone()
		{
			AlarmForOneEntity result = new AlarmForOneEntity();
			
			// The entity is copied through its own Clone, and the alarm list is replaced by its
			// clone, which must carry the same bounds to pass the Alarms setter.
			result.Entity = (TaggedLabelBase)this.Entity.Clone();
			result.Alarms = this.Alarms.Clone();
			
			return result;
		}

		/// <summary>
		/// Example: an entity label of 5 bytes with two alarms of 8 bytes each gives 5 + 1 + 16 =
		/// 22.
		/// </summary>
		public int GetByteLength()
		{
			int result = 0;
			
			result += this.Entity.GetByteLength(); /*Entity*/
			result += 1; /*AlarmsCount*/
			for (int i = 0; i < this.Alarms.Count; i++)
				result += this.Alarms[i].GetByteLength();

			return result;
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Entity = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Entity", ex.FailurePath);
			}
			Byte alarmsCount = 0;
			try
			{
				// Any read failure here, such as reaching the end of the stream, is reported as an
				// unpack failure on AlarmsCount.
				alarmsCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AlarmsCount");
			}
			try
			{
				// Existing entries are dropped first, so the list ends up holding exactly the
				// alarms read here, and a count of 0 leaves it empty. Fields are set as they are
				// read, so a failure partway leaves Entity replaced and Alarms partly filled.
				this.Alarms.Clear();
				while (this.Alarms.Count < alarmsCount)
				{
					AlarmInfoBase field = AlarmInfoBase.StaticUnpack(reader);
					this.Alarms.Add(field);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Alarms", ex.FailurePath);
			}
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

	}
	#endregion
	
	#region Structure Descriptor Class
	class AlarmForOneEntityDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<AlarmForOneEntity>
	{
		public AlarmForOneEntityDescriptor()
			: base("AlarmForOneEntity",
			"Alarm For One Entity",
			"A collection of active alarms for a single entity",Categories.Alarms, null)
		{}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
			new AlarmForOneEntity_EntityFieldDescriptor(),
			new AlarmForOneEntity_AlarmsCountFieldDescriptor(),
			new AlarmForOneEntity_AlarmsFieldDescriptor()
			};
		}
	}
	#endregion
	#region Field Descriptor Classes
	class AlarmForOneEntity_EntityFieldDescriptor : FieldDescriptor<TaggedLabelBase, AlarmForOneEntity>
	{
		public AlarmForOneEntity_EntityFieldDescriptor()
			: base("Entity", "Entity",
				"The entity for which the alarms are reported")
		{}

		public override TaggedLabelBase GetValue(AlarmForOneEntity parent)
		{ return parent.Entity; }

		public override void SetValue(AlarmForOneEntity parent,
			TaggedLabelBase value)
		{ parent.Entity = value; }
	}

	class AlarmForOneEntity_AlarmsCountFieldDescriptor : FieldDescriptor<Byte, AlarmForOneEntity>
	{
		public AlarmForOneEntity_AlarmsCountFieldDescriptor()
			: base("AlarmsCount", "Alarms Count",
				"Number of elements in Alarms")
		{}
		/// <summary>
		/// The count is derived from the list length, so the framework may read it but not set it.
		/// </summary>
		public override Boolean CanSetValue { get { return false; } }
		public override Byte GetValue(AlarmForOneEntity parent)
		{ return parent.AlarmsCount; }
	}

	class AlarmForOneEntity_AlarmsFieldDescriptor : FieldDescriptor<BoundedList<AlarmInfoBase>, AlarmForOneEntity>
	{
		public AlarmForOneEntity_AlarmsFieldDescriptor()
			: base("Alarms", "Alarms",
				"Who the alarm was reported against")
		{}
		public override IListFieldInfo GetListInfo()
		{ return new ListFieldInfo<AlarmInfoBase>(null, 256, new AlarmForOneEntity_AlarmsCountFieldDescriptor(), null); }
		public override BoundedList<AlarmInfoBase> GetValue(AlarmForOneEntity parent)
		{ return parent.Alarms; }

		public override void SetValue(AlarmForOneEntity parent,
			BoundedList<AlarmInfoBase> value)
		{ parent.Alarms = value; }
	}
	#endregion
}
