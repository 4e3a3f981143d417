/*
 * Gives the message framework read and write access to the Target logical link on both halves of
 * DeleteL3DhcpDynamicEntries. It does this with one GetValue and SetValue pair for the request and
 * another for the response. Both messages carry the same Target field, so one descriptor covers
 * both sides.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
	class DeleteL3DhcpDynamicEntries_IDField_TargetFieldDescriptor 
		: FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.LogLink, DeleteL3DhcpDynamicEntriesRequest, DeleteL3DhcpDynamicEntriesResponse> {
		
		public DeleteL3DhcpDynamicEntries_IDField_TargetFieldDescriptor()
			: base("Target", "Target", "Target OLT logical link") {
		}
		public override Ixnedex.Host.Messages.Version1.Structures.LogLink GetValue(DeleteL3DhcpDynamicEntriesRequest parent) {
			return parent.Target;
		}
		public override void SetValue(DeleteL3DhcpDynamicEntriesRequest parent, Ixnedex.Host.Messages.Version1.Structures.LogLink value) {
			parent.Target = value;
		}
		/// <summary>
		/// The response overloads mirror the request ones and touch only the response's own Target.
		/// </summary>
		public override Ixnedex.Host.Messages.Version1.Structures.LogLink GetValue(DeleteL3DhcpDynamicEntriesResponse parent) {
			return parent.Target;
		}
		public override void SetValue(DeleteL3DhcpDynamicEntriesResponse parent, Ixnedex.Host.Messages.Version1.Structures.LogLink value) {
			parent.Target = value;
		}
	}

} // namespace
