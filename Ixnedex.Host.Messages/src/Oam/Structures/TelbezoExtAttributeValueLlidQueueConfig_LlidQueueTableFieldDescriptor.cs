/*
 * Lets the framework get and set the LLID queue table of the queue configuration attribute through
 * its LlidQueueTable property, and ask whether the table is present.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuLlidQueue>,TelbezoExtAttributeValueLlidQueueConfig>
	{
		public TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableFieldDescriptor() : base("LlidQueueTable", "LLID/Queue Table", "TELBEZO 2.1 ONU LLID Queue Configuration Table") {}

		
		public override IListFieldInfo GetListInfo()
		{
			// No minimum or maximum element count is given, both being null, and the element count
			// is tied to the table's count field descriptor.
			return new ListFieldInfo<TelbezoOnuLlidQueue>(default(int?), default(int?), new TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableCountFieldDescriptor(), null);
		}

		public override BoundedList<TelbezoOnuLlidQueue> GetValue(TelbezoExtAttributeValueLlidQueueConfig parent)
		{
			return  parent.LlidQueueTable;
		}

		public override void SetValue(TelbezoExtAttributeValueLlidQueueConfig parent, BoundedList<TelbezoOnuLlidQueue> value)
		{
			parent.LlidQueueTable = value;	
		}

		public override bool GetHasValue(TelbezoExtAttributeValueLlidQueueConfig parent)
		{
			return parent.HasLlidQueueTable;
		}
	}
}
