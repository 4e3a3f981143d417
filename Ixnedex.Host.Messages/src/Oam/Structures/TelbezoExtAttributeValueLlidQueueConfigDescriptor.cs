/*
 * Describes the LLID/queue config attribute value to the message framework as three fields in
 * packing order: width, entry count and table. The nested length-field info names the width field
 * as the length, adds nothing to it, and reads the structure's retained unparsed bytes. The width
 * and count fields are read-only because the structure derives them from its contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueLlidQueueConfigDescriptor : StructureDescriptor<TelbezoExtAttributeValueLlidQueueConfig>
    {
        public TelbezoExtAttributeValueLlidQueueConfigDescriptor()
            : base("TelbezoExtAttributeValueLlidQueueConfig", "TELBEZO Ext Attribute Value LLID/Queue Config", "", Categories.Misc, new TelbezoExtAttributeValueLlidQueueConfigLengthFieldInfo())
        {
        }

        #region Nested type: TelbezoExtAttributeValueLlidQueueConfigLengthFieldInfo

        /// <summary>
        /// Tells the framework that the width byte measures the structure and where to find bytes
        /// that were not parsed into fields.
        /// </summary>
        private class TelbezoExtAttributeValueLlidQueueConfigLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            /// <summary>
            /// The FieldDescriptor for the length value
            /// </summary>
            public IFieldDescriptor Field
            {
                // A new descriptor instance is returned on every access.
                get { return new TelbezoExtAttributeValueLlidQueueConfig_WidthFieldDescriptor(); }
            }

            /// <summary>
            /// The amount to add to the length
            /// </summary>
            public int Add
            {
                // Zero means the width value is used as the length with no correction.
                get { return 0; }
            }

            /// <summary>
            /// Specifies the way length should be accounted for
            /// </summary>
            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.AllBytesPackUnknown; }
            }

            /// <summary>
            /// Retrieves unparsed bytes from the object based upon a passed in parent parameter
            /// </summary>
            /// <param name="parent">The object to retrieve unparsed bytes from</param>
            /// <returns>The bytes that were not unparsed into fields</returns>
            public IList<byte> GetUnparsedBytes(Object parent)
            {
                // The explicit cast throws InvalidCastException if the parent is any other type.
                return ((TelbezoExtAttributeValueLlidQueueConfig) parent).GetUnparsedBytes();
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// This order matches the order in which Pack writes the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var retVal = new IFieldDescriptor[3];
            retVal[0] = new TelbezoExtAttributeValueLlidQueueConfig_WidthFieldDescriptor();
            retVal[1] = new TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableCountFieldDescriptor();
            retVal[2] = new TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableFieldDescriptor();

            return retVal;
        }
    }

    internal class TelbezoExtAttributeValueLlidQueueConfig_WidthFieldDescriptor :
        FieldDescriptor<byte, TelbezoExtAttributeValueLlidQueueConfig>
    {
        public TelbezoExtAttributeValueLlidQueueConfig_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override bool CanSetValue
        {
            // Width is computed from the contents, so the framework cannot set it.
            get { return false; }
        }

        public override byte GetValue(TelbezoExtAttributeValueLlidQueueConfig parent)
        {
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableCountFieldDescriptor :
        FieldDescriptor<byte, TelbezoExtAttributeValueLlidQueueConfig>
    {
        public TelbezoExtAttributeValueLlidQueueConfig_LlidQueueTableCountFieldDescriptor()
            : base("LlidQueueTableCount", "LLID/Queue Table Count", "Number of elements in LLID/Queue Table")
        {
        }

        public override bool CanSetValue
        {
            // The count follows the table's size and cannot be set directly.
            get { return false; }
        }

        public override byte GetValue(TelbezoExtAttributeValueLlidQueueConfig parent)
        {
            return parent.LlidQueueTableCount;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueLlidQueueConfig parent)
        {
            // Reports the count as absent when the cached width is 128 or more.
            return parent.HasLlidQueueTableCount;
        }
    }
}
