/*
 * Exposes Options on a SetDestinationLearningControlRequestBase as a named
 * DestinationLearningOptions field. GetValue reads the parent's property directly, and SetValue
 * assigns it, so writes pass through that property's own setter.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	class SetDestinationLearningControl_Request_OptionsFieldDescriptor : FieldDescriptor<DestinationLearningOptions, SetDestinationLearningControlRequestBase>
	{
		public SetDestinationLearningControl_Request_OptionsFieldDescriptor()
			: base(
				"Options", "Options", "Learning options")
		{
		}

		public override DestinationLearningOptions GetValue(SetDestinationLearningControlRequestBase parent)
		{
			return parent.Options;
		}

		public override void SetValue(SetDestinationLearningControlRequestBase parent, DestinationLearningOptions value)
		{
			parent.Options = value;
		}
	}
}
