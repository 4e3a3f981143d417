/*
 * Describes TelbezoEmptyVarContainerAction to the message framework as a structure with two
 * fields, Leaf and Error. Each field is read and written through the matching property on the
 * structure.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoEmptyVarContainerActionDescriptor : StructureDescriptor<TelbezoEmptyVarContainerAction>
    {
        public TelbezoEmptyVarContainerActionDescriptor() : base("TelbezoEmptyVarContainerAction", "TELBEZO Empty Var Container Action", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			// The fields are listed in the same order that Pack writes them: Leaf, then Error.
			yield return new TelbezoEmptyVarContainerAction_LeafFieldDescriptor();
			yield return new TelbezoEmptyVarContainerAction_ErrorFieldDescriptor();
        }

    }
	internal class TelbezoEmptyVarContainerAction_LeafFieldDescriptor : FieldDescriptor<VarLeafAction, TelbezoEmptyVarContainerAction>
	{
		public TelbezoEmptyVarContainerAction_LeafFieldDescriptor() : base("Leaf","Leaf","") { }
		public override VarLeafAction GetValue(TelbezoEmptyVarContainerAction parent) { return parent.Leaf; }
		/// <summary>
		/// This goes through the property setter, so the structure raises its change event only
		/// when the value differs.
		/// </summary>
		public override void SetValue(TelbezoEmptyVarContainerAction parent, VarLeafAction value) { parent.Leaf = value; }
	}
	internal class TelbezoEmptyVarContainerAction_ErrorFieldDescriptor : FieldDescriptor<OamErrorCode, TelbezoEmptyVarContainerAction>
	{
		public TelbezoEmptyVarContainerAction_ErrorFieldDescriptor() : base("Error","Error","") { }
		public override OamErrorCode GetValue(TelbezoEmptyVarContainerAction parent) { return parent.Error; }
		public override void SetValue(TelbezoEmptyVarContainerAction parent, OamErrorCode value) { parent.Error = value; }
	}
}
