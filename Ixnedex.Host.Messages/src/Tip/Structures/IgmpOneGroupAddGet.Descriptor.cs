/*
 * Describes IgmpOneGroupAddGet to the message framework: a multicast label, a join state, a
 * read-only queue count and the queue list, in the order the structure packs them. The count is
 * not stored separately; it is Queues.Count cast to a byte. Its descriptor therefore offers no
 * setter, and the list descriptor points back to it as the list's length field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class IgmpOneGroupAddGetDescriptor : StructureDescriptor<IgmpOneGroupAddGet>
	{
		public IgmpOneGroupAddGetDescriptor()
			: base("IgmpOneGroupAddGet", "IGMP One Group Add Get", "Single IGMP group info for add/get operations", Categories.Igmp, null)
		{
		}

		/// <summary>
		/// Gets all the field descriptors for this structure type.
		/// </summary>
		/// <returns>
		/// A list of field descriptors.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new IgmpOneGroupAddGet_McastLabelFieldDescriptor(),
				new IgmpOneGroupAddGet_JoinStateFieldDescriptor(),
				new IgmpOneGroupAddGet_QueuesCountFieldDescriptor(),
				new IgmpOneGroupAddGet_QueuesFieldDescriptor()
			};
		}

	}

	internal class IgmpOneGroupAddGet_McastLabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel, IgmpOneGroupAddGet>
	{
		public IgmpOneGroupAddGet_McastLabelFieldDescriptor()
			: base("McastLabel", "Mcast Label", "Mutlicast group label")
		{
			
		}

		public override MulticastGroupLabel GetValue(IgmpOneGroupAddGet parent)
		{
			return parent.McastLabel;
		}

		public override void SetValue(IgmpOneGroupAddGet parent, MulticastGroupLabel value)
		{
			parent.McastLabel = value;
		}
	}

	internal class IgmpOneGroupAddGet_JoinStateFieldDescriptor : FieldDescriptor<MulticastGroupJoinState, IgmpOneGroupAddGet>
	{
		public IgmpOneGroupAddGet_JoinStateFieldDescriptor()
			: base("JoinState", "Join State", "Join mode/state for the IPMC group")
		{
			
		}

		public override MulticastGroupJoinState GetValue(IgmpOneGroupAddGet parent)
		{
			return parent.JoinState;
		}

		public override void SetValue(IgmpOneGroupAddGet parent, MulticastGroupJoinState value)
		{
			parent.JoinState = value;
		}
	}

	internal class IgmpOneGroupAddGet_QueuesCountFieldDescriptor : FieldDescriptor<Byte, IgmpOneGroupAddGet>
	{
		public IgmpOneGroupAddGet_QueuesCountFieldDescriptor()
			: base("QueuesCount", "Queues Count", "Number of elements in Queues")
		{
			
		}

		/// <summary>
		/// Returns false because QueuesCount has only a getter. Changing the count means adding
		/// entries to Queues or removing them.
		/// </summary>
		public override Boolean CanSetValue
		{
			get { return false; }
		}

		public override Byte GetValue(IgmpOneGroupAddGet parent)
		{
			return parent.QueuesCount;
		}
	}

	internal class IgmpOneGroupAddGet_QueuesFieldDescriptor : FieldDescriptor<BoundedList<OltQueueLabel>, IgmpOneGroupAddGet>
	{
		public IgmpOneGroupAddGet_QueuesFieldDescriptor()
			: base("Queues", "Queues", "Path/queues that have been joined")
		{
			
		}

		public override IListFieldInfo GetListInfo()
		{
			// The 2 matches the second bound given to the Queues list in the structure's
			// constructor. The attached count descriptor ties the list to the one-byte length that
			// precedes its entries when packed. Each entry then takes four bytes, so two queues
			// give 1 + 8 = 9 bytes after the join state.
			return new ListFieldInfo<OltQueueLabel>(null, 2, new IgmpOneGroupAddGet_QueuesCountFieldDescriptor());
		}

		public override BoundedList<OltQueueLabel> GetValue(IgmpOneGroupAddGet parent)
		{
			return parent.Queues;
		}

		/// <summary>
		/// The Queues setter throws ArgumentException unless the new list has the same
		/// MinimumEntries and MaximumEntries as the current one. A list built with other bounds
		/// cannot be assigned through this descriptor.
		/// </summary>
		public override void SetValue(IgmpOneGroupAddGet parent, BoundedList<OltQueueLabel> value)
		{
			parent.Queues = value;
		}
	}

}
