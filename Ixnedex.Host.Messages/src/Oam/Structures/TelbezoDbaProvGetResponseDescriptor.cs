/*
 * Describes TelbezoDbaProvGetResponse to the field framework: the structure descriptor supplies
 * its names and category, and GetFields lists a read-only count field followed by the editable
 * queue set list. Each field descriptor reads from or writes to the matching property on the
 * parent instance. The list descriptor refers back to the count descriptor through its
 * ListFieldInfo, so the two are linked.
 */
using Utilities.Fields;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoDbaProvGetResponseDescriptor : StructureDescriptor<TelbezoDbaProvGetResponse>
	{
		public TelbezoDbaProvGetResponseDescriptor()
            : base("TelbezoDbaProvGetResponse", "TELBEZO DBA Prov Get Response", "", Categories.Misc,
                null )
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
            return new IFieldDescriptor[]
            {
                new TelbezoDbaProvGetResponse_QueueSetsCountFieldDescriptor(),
                new TelbezoDbaProvGetResponse_QueueSetsFieldDescriptor()
            };
		}
		
	}
	
	#region Fields
    class TelbezoDbaProvGetResponse_QueueSetsCountFieldDescriptor : FieldDescriptor<byte, TelbezoDbaProvGetResponse>
	{
		
		public TelbezoDbaProvGetResponse_QueueSetsCountFieldDescriptor()
			: base("QueueSetsCount", "Queue Sets Count", "")
		{
		}
		
		public override byte GetValue(TelbezoDbaProvGetResponse parent)
		{
			return parent.QueueSetsCount;
		}
		
		/// <summary>
		/// Read-only because the count is derived from the length of the list.
		/// </summary>
		public override bool CanSetValue
		{
			get { return false; }
		}
	}

    class TelbezoDbaProvGetResponse_QueueSetsFieldDescriptor : FieldDescriptor<BoundedList<ConditionalQueueSet>, TelbezoDbaProvGetResponse>
	{
		
		public TelbezoDbaProvGetResponse_QueueSetsFieldDescriptor()
			: base("QueueSets", "Queue Sets", "")
		{
		}
		
		public override BoundedList<ConditionalQueueSet> GetValue(TelbezoDbaProvGetResponse parent)
		{
			return parent.QueueSets;
		}
		
		public override void SetValue(TelbezoDbaProvGetResponse parent, BoundedList<ConditionalQueueSet> value)
		{
			parent.QueueSets = value;
		}
		
		public override IListFieldInfo GetListInfo()
		{
            // A fresh count descriptor is passed as the list's count field; the other arguments
            // are left null.
            return new ListFieldInfo<ConditionalQueueSet>(null, null, new TelbezoDbaProvGetResponse_QueueSetsCountFieldDescriptor(), null);
		}
	}
	#endregion
}
