/*
 * Registers TelbezoVendorExtendedSoftwareDownload as a Misc structure exposing a single list
 * field, Messages. Elements are typed as TelbezoSoftwareDownloadProvBase, so the list can hold any
 * subclass of it. The list info sets no options.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVendorExtendedSoftwareDownloadDescriptor : StructureDescriptor<TelbezoVendorExtendedSoftwareDownload>
    {
        public TelbezoVendorExtendedSoftwareDownloadDescriptor() : base(
			"TelbezoVendorExtendedSoftwareDownload",
            "TELBEZO Vendor Extended Software Download",
            "",
            Categories.Misc,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new TelbezoVendorExtendedSoftwareDownload_MessagesFieldDescriptor(),
            };
        }
    }

	#region Fields
	
	internal class TelbezoVendorExtendedSoftwareDownload_MessagesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoSoftwareDownloadProvBase>, TelbezoVendorExtendedSoftwareDownload>
    {
        public TelbezoVendorExtendedSoftwareDownload_MessagesFieldDescriptor() : base(
			"Messages",
            "Messages",
            "")
        {
        }

        /// <summary>
        /// Every list-info argument is null, so no length field or other option is linked to
        /// Messages.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoSoftwareDownloadProvBase>(
                null,
                null,
                null,
                null);
        }
		
		public override BoundedList<TelbezoSoftwareDownloadProvBase> GetValue(TelbezoVendorExtendedSoftwareDownload parent)
        {
            return parent.Messages;
        }
		
        /// <summary>
        /// Assigns through the parent's Messages property, so whatever checks or change
        /// notification that property performs still apply.
        /// </summary>
        public override void SetValue(TelbezoVendorExtendedSoftwareDownload parent, BoundedList<TelbezoSoftwareDownloadProvBase> value)
        {
            parent.Messages = value;
        }

    }
	
	#endregion
}
