/*
 * Describes the name-binding container to the message framework: its name, display name and
 * category, and its single ObjectContext field, which is read and written through the property.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// BeltaraVarContainerNameBinding
	/// </summary>
	internal class BeltaraVarContainerNameBindingDescriptor : StructureDescriptor<BeltaraVarContainerNameBinding>
	{
		public BeltaraVarContainerNameBindingDescriptor()
            : base("BeltaraVarContainerNameBinding", "Beltara Var Container Name Binding", "", Categories.Misc)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new descriptor array is built on every call.
			return new IFieldDescriptor[]{
				new BeltaraVarContainerNameBinding_ObjectContextFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// ObjectContext field of BeltaraVarContainerNameBinding
	/// </summary>
	internal class BeltaraVarContainerNameBinding_ObjectContextFieldDescriptor : FieldDescriptor<BeltaraObjectContextBase, BeltaraVarContainerNameBinding>
	{
		public BeltaraVarContainerNameBinding_ObjectContextFieldDescriptor()
            : base("ObjectContext", "Object Context", "")
		{
		}

		public override BeltaraObjectContextBase GetValue(BeltaraVarContainerNameBinding parent)
		{
			return parent.ObjectContext;
		}

		public override void SetValue(BeltaraVarContainerNameBinding parent, BeltaraObjectContextBase value)
		{
			// Going through the property keeps its rules: null throws ArgumentNullException and a
			// changed value raises PropertyChanged.
			parent.ObjectContext = value;
		}
	}
}
