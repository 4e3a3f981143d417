/*
 * Describes TelbezoExtAttributeValueFirmwareVersion to the framework as a read-only Width byte
 * followed by the FirmwareVersion byte list. The structure is registered with a length-field
 * description that names Width as the field holding the size of the fields after it. That
 * description also passes the structure's unparsed bytes to the framework on request.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueFirmwareVersionDescriptor : StructureDescriptor<TelbezoExtAttributeValueFirmwareVersion>
    {
        public TelbezoExtAttributeValueFirmwareVersionDescriptor() : base("TelbezoExtAttributeValueFirmwareVersion","TELBEZO Ext Attribute Value Firmware Version","", Categories.Misc, new TelbezoExtAttributeValueFirmwareVersionLengthFieldInfo()) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield return new TelbezoExtAttributeValueFirmwareVersion_WidthFieldDescriptor();
			yield return new TelbezoExtAttributeValueFirmwareVersion_FirmwareVersionFieldDescriptor();
        }

        /// <summary>
        /// Links the Width field to the length rule. Add returns 0, and SizeOfRemainingFields marks
        /// the stored size as covering the fields that follow Width.
        /// </summary>
        private class TelbezoExtAttributeValueFirmwareVersionLengthFieldInfo : ILengthFieldInfo
        {

            /// <summary>
            /// Returns a new descriptor on every read rather than a shared instance.
            /// </summary>
            public IFieldDescriptor Field { get { return new TelbezoExtAttributeValueFirmwareVersion_WidthFieldDescriptor(); } }
            public int Add { get { return 0; } }
            public LengthFieldOptions Options { get { return LengthFieldOptions.SizeOfRemainingFields; } }
            /// <summary>
            /// The parent is cast directly, so any other type raises InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent) { return ((TelbezoExtAttributeValueFirmwareVersion)parent).GetUnparsedBytes(); }
        }
    }
	internal class TelbezoExtAttributeValueFirmwareVersion_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueFirmwareVersion>
	{
		public TelbezoExtAttributeValueFirmwareVersion_WidthFieldDescriptor() : base("Width","Width","") { }
		/// <summary>
		/// Width cannot be set through this descriptor; its value is only read from the structure.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public override byte GetValue(TelbezoExtAttributeValueFirmwareVersion parent) { return parent.Width; }
	}
	internal class TelbezoExtAttributeValueFirmwareVersion_FirmwareVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueFirmwareVersion>
	{
		public TelbezoExtAttributeValueFirmwareVersion_FirmwareVersionFieldDescriptor() : base("FirmwareVersion","Firmware Version","") { }
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(); }
		public override BoundedList<byte> GetValue(TelbezoExtAttributeValueFirmwareVersion parent) { return parent.FirmwareVersion; }
		public override void SetValue(TelbezoExtAttributeValueFirmwareVersion parent, BoundedList<byte> value) { parent.FirmwareVersion = value; }
		/// <summary>
		/// Presence is taken from HasFirmwareVersion, not from the list's count.
		/// </summary>
		public override bool GetHasValue(TelbezoExtAttributeValueFirmwareVersion parent) { return parent.HasFirmwareVersion; }
	}
}
