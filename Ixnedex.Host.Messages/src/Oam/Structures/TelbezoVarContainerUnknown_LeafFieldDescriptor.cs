/*
 * Exposes the two-byte Leaf of an unknown-layout container as the framework field "Leaf", with get
 * and set going through the container's Leaf property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TelbezoVarContainerUnknown_LeafFieldDescriptor : FieldDescriptor<ushort, TelbezoVarContainerUnknown>
	{
		#region IFieldDescriptor<TelbezoVarContainerUnknown, ushort> Members

		public override ushort GetValue(TelbezoVarContainerUnknown parent)
		{
			return parent.Leaf;
		}

		public override void SetValue(TelbezoVarContainerUnknown parent, ushort value)
		{
			parent.Leaf = value;
		}

		#endregion
		
		public TelbezoVarContainerUnknown_LeafFieldDescriptor() : base("Leaf", "Leaf", "") { }
	}
}
