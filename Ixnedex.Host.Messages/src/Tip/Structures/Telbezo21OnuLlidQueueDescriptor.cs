/*
 * Describes the TELBEZO 2.1 ONU LLID/queue structure to the message framework: the structure
 * descriptor names it and lists its two UInt16 fields, and each field descriptor reads and writes
 * one property of a given Telbezo21OnuLlidQueue instance.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class Telbezo21OnuLlidQueueDescriptor : StructureDescriptor<Telbezo21OnuLlidQueue>
	{
		/// <summary>
		/// Describes the LLID/queue pair for display under the TELBEZO category.
		/// </summary>
		public Telbezo21OnuLlidQueueDescriptor() : base("Telbezo21OnuLlidQueue", //Name
			"TELBEZO 2.1 ONU LLID/Queue", //Label
			"TELBEZO 2.1 ONU LLID/Queue", //Description
			Categories.Telbezo, //Category
			null)
		{
		}

		/// <summary>
		/// Returns an enumerable object that describes this message's fields.
		/// </summary>
		/// <returns>An enumerable object that describes this message's fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// QueueID is listed before WrrWeight, the same order in which the structure packs and
			// unpacks them, and a new array of new descriptors is built on every call.
			return new IFieldDescriptor[]
			{
				new Telbezo21OnuLlidQueue_QueueIDFieldDescriptor(),
				new Telbezo21OnuLlidQueue_WrrWeightFieldDescriptor(),
			};
		}
	}

	internal class Telbezo21OnuLlidQueue_QueueIDFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuLlidQueue>
	{
		public Telbezo21OnuLlidQueue_QueueIDFieldDescriptor() : base("QueueID",
			"Queue ID",
			"ID of queue number for the LLID")
		{
		}
      

		public override UInt16 GetValue(Telbezo21OnuLlidQueue parent)
		{
			return parent.QueueID;
		}

		/// <summary>
		/// Writes through the QueueID property, so storing the value already held raises no
		/// PropertyChanged event.
		/// </summary>
		public override void SetValue(Telbezo21OnuLlidQueue parent, UInt16 value)
		{
			parent.QueueID = value;
		}
	}

	internal class Telbezo21OnuLlidQueue_WrrWeightFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuLlidQueue>
	{
		public Telbezo21OnuLlidQueue_WrrWeightFieldDescriptor() : base("WrrWeight",
			"WRR Weight",
			"WRR Weight of queue number")
		{
		}
      

		public override UInt16 GetValue(Telbezo21OnuLlidQueue parent)
		{
			return parent.WrrWeight;
		}

		/// <summary>
		/// As with QueueID, the write goes through the property setter, which skips an unchanged
		/// value and otherwise notifies listeners.
		/// </summary>
		public override void SetValue(Telbezo21OnuLlidQueue parent, UInt16 value)
		{
			parent.WrrWeight = value;
		}
	}
	
}
