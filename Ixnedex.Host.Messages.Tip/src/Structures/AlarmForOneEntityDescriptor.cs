/*
 * Describes AlarmForOneEntity to the message framework as three fields, in the order Pack writes
 * them: the entity label, the alarm count and the alarm list. Each field descriptor reads or
 * writes the matching property on a parent passed in as object. A null parent throws
 * ArgumentNullException, and any other type throws ArgumentException. The count is read-only
 * because the structure computes it from the list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class AlarmForOneEntityDescriptor : StructureDescriptor<AlarmForOneEntity>
	{
		public override string ShortName { get { return "AlarmForOneEntity"; } }

		public override string LongName { get { return "Alarm For One Entity"; } }

		public override string Description { get { return "A collection of active alarms for a single entity"; } }

		public override ICategory Category { get { return Categories.Alarms; } }

		/// <summary>
		/// No length field is needed, because the count byte tells Unpack how many alarms follow
		/// the entity label.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Order matches Pack and Unpack: entity, then count, then alarms.
			return new IFieldDescriptor[] { new EntityFieldDescriptor(), new AlarmsCountFieldDescriptor(), new AlarmsFieldDescriptor() };
		}

		private class EntityFieldDescriptor : FieldDescriptor<TaggedLabelBase>
		{
			public override string ShortName { get { return "Entity"; } }

			public override string LongName { get { return "Entity"; } }

			public override string Description { get { return "The entity for which the alarms are reported"; } }

			public override TaggedLabelBase GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// IsAssignableFrom would also accept subclasses, but AlarmForOneEntity is sealed,
				// so only that exact type passes.
				if (parent != null && typeof(AlarmForOneEntity).IsAssignableFrom(parent.GetType()))
					return ((AlarmForOneEntity)parent).Entity;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TaggedLabelBase value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AlarmForOneEntity).IsAssignableFrom(parent.GetType()))
					((AlarmForOneEntity)parent).Entity = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class AlarmsCountFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "AlarmsCount"; } }

			public override string LongName { get { return "Alarms Count"; } }

			public override string Description { get { return "Number of elements in Alarms"; } }

			/// <summary>
			/// Disabled because AlarmsCount has no setter; it always follows Alarms.Count.
			/// </summary>
			public override bool CanSetValue { get { return false; } }

			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AlarmForOneEntity).IsAssignableFrom(parent.GetType()))
					return ((AlarmForOneEntity)parent).AlarmsCount;

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class AlarmsFieldDescriptor : FieldDescriptor<BoundedList<AlarmInfoBase>>
		{
			public override string ShortName { get { return "Alarms"; } }

			public override string LongName { get { return "Alarms"; } }

			public override string Description { get { return "Who the alarm was reported against"; } }

			public override IListFieldInfo GetListInfo()
			{
				// The limit of 256 matches the upper bound AlarmForOneEntity gives its list. A new
				// AlarmsFieldDescriptor is created on each call.
				return new ListFieldInfo<AlarmInfoBase>(null, 256, new AlarmsFieldDescriptor(), null);
			}

			public override BoundedList<AlarmInfoBase> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AlarmForOneEntity).IsAssignableFrom(parent.GetType()))
					return ((AlarmForOneEntity)parent).Alarms;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The value goes through the Alarms property setter, which throws on null or on a list
			/// whose bounds differ from the current list's.
			/// </summary>
			public override void SetValue(object parent, BoundedList<AlarmInfoBase> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AlarmForOneEntity).IsAssignableFrom(parent.GetType()))
					((AlarmForOneEntity)parent).Alarms = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
