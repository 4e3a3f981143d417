/*
 * Describes LocalRemoteInfo to the message framework: GetFields gives its eight fields in the
 * order Pack writes them, and a private helper ties the Length field to the structure and reaches
 * its unparsed trailing bytes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LocalRemoteInfoDescriptor : StructureDescriptor<LocalRemoteInfo>
    {
        public LocalRemoteInfoDescriptor()
            : base("LocalRemoteInfo",
                    "Local/Remote Information",
                    "",
                    Categories.Misc,
                    new LocalRemoteInfoLengthFieldInfo())
        {
        }

        #region Overrides of MessageDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the fields of the message type.
        /// </summary>
        /// <returns>
        /// A collection of field descriptors.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Keep this order in step with Pack and Unpack, Length first and VendorSpecific last,
            // when a field is added or moved.
            return new IFieldDescriptor[] { 
                new LocalRemoteInfo_LengthFieldDescriptor(), 
                new LocalRemoteInfo_OamVersionFieldDescriptor(), 
                new LocalRemoteInfo_RevisionFieldDescriptor(), 
                new LocalRemoteInfo_StateFieldDescriptor(), 
                new LocalRemoteInfo_OamConfigFieldDescriptor(), 
                new LocalRemoteInfo_MaxPduSizeFieldDescriptor(), 
                new LocalRemoteInfo_OuiFieldDescriptor(), 
                new LocalRemoteInfo_VendorSpecificFieldDescriptor(), 
            };
        }

        #endregion

        private class LocalRemoteInfoLengthFieldInfo : ILengthFieldInfo
        {
            #region Implementation of ILengthFieldInfo

            public IFieldDescriptor Field
            {
                get { return new LocalRemoteInfo_LengthFieldDescriptor(); }
            }
            public int Add
            {
                // The 2 lines up with LocalRemoteInfo: Length counts the 14 field bytes after it
                // plus 2, giving 16 when there are no unparsed bytes, and Unpack limits reading to
                // length - 2, here 14.
                get { return 2; }
            }
            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.None;}
            }
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The cast throws if parent is not a LocalRemoteInfo.
                return ((LocalRemoteInfo) parent).GetUnparsedBytes();
            }
            #endregion
        }
    }
}
