/*
 * Registers LorretorVendorExtendedUnknown with the framework as a Misc structure exposing its one
 * byte list, Unknown. The field reads and writes that list through the parent's property, and its
 * list info sets no options.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Editor description of LorretorVendorExtendedUnknown, exposing its raw byte field.
    /// </summary>
    internal class LorretorVendorExtendedUnknownDescriptor : StructureDescriptor<LorretorVendorExtendedUnknown>
    {
        public LorretorVendorExtendedUnknownDescriptor() : base(
			"LorretorVendorExtendedUnknown",
            "LORRETOR Vendor Extended Unknown",
            "",
            Categories.Misc,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new LorretorVendorExtendedUnknown_UnknownFieldDescriptor(),
            };
        }
    }

	#region Fields
	
	internal class LorretorVendorExtendedUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, LorretorVendorExtendedUnknown>
    {
        public LorretorVendorExtendedUnknown_UnknownFieldDescriptor() : base(
			"Unknown",
            "Unknown",
            "")
        {
        }

        /// <summary>
        /// All four arguments are null; no length field is linked, since unpacking fills Unknown
        /// with every byte left in the stream.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(
                null,
                null,
                null,
                null);
        }
		
		/// <summary>
		/// The parent's getter returns its stored list instance, so edits to it change the parent
		/// directly.
		/// </summary>
		public override BoundedList<byte> GetValue(LorretorVendorExtendedUnknown parent)
        {
            return parent.Unknown;
        }
		
        /// <summary>
        /// Rejects null and lists whose MinimumEntries or MaximumEntries differ; the same instance
        /// is a no-op.
        /// </summary>
        public override void SetValue(LorretorVendorExtendedUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }

    }
	
	#endregion
}
