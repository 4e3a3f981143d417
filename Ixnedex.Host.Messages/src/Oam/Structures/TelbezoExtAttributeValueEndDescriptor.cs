/*
 * Describes the TelbezoExtAttributeValueEnd structure to the message framework as two fields in
 * order, Width then Unknown. It also passes a length-field object to the base constructor. That
 * nested object names Width as the length field, adds 0 to it, passes option flags by raw value,
 * and fetches leftover bytes from the structure instance.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueEndDescriptor : StructureDescriptor<TelbezoExtAttributeValueEnd>
    {
        #region Constructors

        public TelbezoExtAttributeValueEndDescriptor()
            : base("TelbezoExtAttributeValueEnd",
                   "TELBEZO Ext Attribute Value End",
                   "",
                   Categories.Misc,
                   new TelbezoExtAttributeValueEndLengthFieldInfo())
        { }

        /// <summary>
        /// Ties the structure's length to its Width field. A new Width descriptor is built on every
        /// read of Field, so no instance is shared between reads.
        /// </summary>
        private class TelbezoExtAttributeValueEndLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            public IFieldDescriptor Field { get { return new TelbezoExtAttributeValueEnd_WidthFieldDescriptor(); } }
            public int Add { get { return 0; } }
            public LengthFieldOptions Options { get { return (LengthFieldOptions)1; } }

            /// <summary>
            /// Casts parent to TelbezoExtAttributeValueEnd, so passing any other type throws
            /// InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueEnd)parent).GetUnparsedBytes();
            }
            #endregion ILengthFieldInfo Members
        }
        #endregion Constructors

        #region StructureDescriptor Implementation

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The array order is the field order, so Width, the length field named above, comes
            // before Unknown.
            return new IFieldDescriptor[]
            {
                new TelbezoExtAttributeValueEnd_WidthFieldDescriptor(),
                new TelbezoExtAttributeValueEnd_UnknownFieldDescriptor()
            };
        }
        #endregion StructureDescriptor Implementation
    }
}
