/*
 * Exposes a variable container's Branch, the value that chooses its subtype, as the framework
 * field "Branch", with reads and writes going through the container's Branch property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TelbezoVarContainerBase_BranchFieldDescriptor : FieldDescriptor<TelbezoBranch, TelbezoVarContainerBase>
	{
		#region IFieldDescriptor<TelbezoVarContainerBase,TelbezoBranch> Members

		public override TelbezoBranch GetValue(TelbezoVarContainerBase parent)
		{
			return parent.Branch;
		}

		public override void SetValue(TelbezoVarContainerBase parent, TelbezoBranch value)
		{
			parent.Branch = value;
		}

		#endregion

		public TelbezoVarContainerBase_BranchFieldDescriptor() : base("Branch", "Branch", "") { }
	}
}
