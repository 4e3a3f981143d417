/*
 * Describes the container for a branch with no known layout as three fields: Leaf, Length and
 * Value. A nested length-field info ties the Length field to the structure, so the framework reads
 * Length as covering the header, adds nothing to it, and gets any leftover bytes from the
 * container.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoVarContainerUnknownDescriptor : StructureDescriptor<TelbezoVarContainerUnknown>
	{
		/// <summary>
		/// Created once in the constructor and handed to the base descriptor, which reads these
		/// four members from it.
		/// </summary>
		private class TelbezoVarContainerUnknownLengthFieldInfo : ILengthFieldInfo
		{
			#region ILengthFieldInfo Members

			public IFieldDescriptor Field
			{
				get { return new TelbezoVarContainerUnknown_LengthFieldDescriptor(); }
			}

			public int Add
			{
				get { return 0; }
			}

			public LengthFieldOptions Options
			{
				get { return LengthFieldOptions.IncludesHeader; }
			}

			public IList<byte> GetUnparsedBytes(object parent)
			{
				// The cast has no type check, so parent must be a TelbezoVarContainerUnknown.
				return ((TelbezoVarContainerUnknown)parent).GetUnparsedBytes();
			}

			#endregion
		}
		
		public TelbezoVarContainerUnknownDescriptor() : base("TelbezoVarContainerUnknown", "TELBEZO Var Container Unknown", "Wrapper around the TELBEZO Ext Branch Unknown structure, to allow classified structures to point to it.", Categories.Misc, new TelbezoVarContainerUnknownLengthFieldInfo()) { }

		#region StructureDescriptor<TelbezoVarContainerUnknown> Members

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Listed in structure order: Leaf first, then Length, then the Value bytes.
			return new IFieldDescriptor[]
			{
				new TelbezoVarContainerUnknown_LeafFieldDescriptor(),
				new TelbezoVarContainerUnknown_LengthFieldDescriptor(),
				new TelbezoVarContainerUnknown_ValueFieldDescriptor(),
				
			};
		}

		#endregion
	}
}
