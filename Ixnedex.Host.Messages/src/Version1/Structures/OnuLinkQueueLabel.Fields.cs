/*
 * Exposes each OnuLinkQueueLabel field to the message framework as a stateless descriptor with a
 * name, caption and description that reads or writes one property of a given label.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utility = Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {

	/// <summary>
	/// Field Descriptor for Link MAC
	/// </summary>

	class OnuLinkQueueLabel_LinkMacFieldDescriptor : FieldDescriptor<Utility.MacAddress, OnuLinkQueueLabel> {
		public OnuLinkQueueLabel_LinkMacFieldDescriptor() : base(@"LinkMac",
			"Link MAC", "Logical link MAC address") { }

		public override Utility.MacAddress GetValue(OnuLinkQueueLabel parent) {
			return parent.LinkMac;
		}

		public override void SetValue(OnuLinkQueueLabel parent, Utility.MacAddress value) {
			// Goes through the LinkMac setter, so a null value throws ArgumentNullException and an
			// unchanged value raises no PropertyChanged.
			parent.LinkMac = value;
		}
	}

	/// <summary>
	/// Field Descriptor for Queue Index
	/// </summary>

	class OnuLinkQueueLabel_QueueIndexFieldDescriptor : FieldDescriptor<UInt16, OnuLinkQueueLabel> {
		public OnuLinkQueueLabel_QueueIndexFieldDescriptor() : base(@"QueueIndex",
			"Queue Index", "Queue index relative to the port") { }

		public override UInt16 GetValue(OnuLinkQueueLabel parent) {
			return parent.QueueIndex;
		}

		public override void SetValue(OnuLinkQueueLabel parent, UInt16 value) {
			// The setter ignores an unchanged index and raises no PropertyChanged.
			parent.QueueIndex = value;
		}
	}
}
