using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>
	/// Structure Descriptor for 'TftpSessionOptionsUnknown'.
	/// </summary>
	internal class TftpSessionOptionsUnknownDescriptor : StructureDescriptor<TftpSessionOptionsUnknown>
	{
		/// <summary>Basic constructor.</summary>
		public TftpSessionOptionsUnknownDescriptor() : base("TftpSessionOptionsUnknown", "Tftp Session Options Unknown", "Unknown firmware upgrade session options", Categories.Tftp, null){}

		/// <summary>Gets a traversable collection of all fields in this structure.</summary>
		/// <returns>IEnumerable&lt;FieldDescriptor&gt;.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// An empty list is correct here: the structure has no editable fields beyond its base.
			return new IFieldDescriptor[]
            {
            };
		}
	}
}
