/*
 * Exposes MaxLearningEntries on a SetDestinationLearningControlRequestBase as a named ushort field
 * with a display name and description. GetValue and SetValue read and assign the parent's property
 * directly, so any write goes through that property's own setter.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class SetDestinationLearningControl_Request_MaxLearningEntriesFieldDescriptor : FieldDescriptor<ushort, SetDestinationLearningControlRequestBase>
	{
		public SetDestinationLearningControl_Request_MaxLearningEntriesFieldDescriptor()
			: base(
				"MaxLearningEntries", "Max Learning Entries", "Maximum (if available) learning entries, should be 0 if min is 0, > min otherwise")
		{
		}

		public override ushort GetValue(SetDestinationLearningControlRequestBase parent)
		{
			return parent.MaxLearningEntries;
		}

		public override void SetValue(SetDestinationLearningControlRequestBase parent, ushort value)
		{
			parent.MaxLearningEntries = value;
		}
	}
}
