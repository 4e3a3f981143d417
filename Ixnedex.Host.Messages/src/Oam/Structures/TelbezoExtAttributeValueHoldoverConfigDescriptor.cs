/*
 * Registers the holdover config structure with the message framework under its name, display name
 * and Misc category, and describes its layout. The width field serves as the length field,
 * counting itself with no added offset. The fields are listed in wire order: width, holdover
 * state, then holdover time.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// ONU holdover config
    /// </summary>
    internal class TelbezoExtAttributeValueHoldoverConfigDescriptor : StructureDescriptor<TelbezoExtAttributeValueHoldoverConfig>
    {
        public TelbezoExtAttributeValueHoldoverConfigDescriptor()
            : base("TelbezoExtAttributeValueHoldoverConfig",
                   "TELBEZO Ext Attribute Value Holdover Config",
                   "",
                   Categories.Misc,
                   new TelbezoExtAttributeValueHoldoverConfigLengthFieldInfo())
        {
        }

        private class TelbezoExtAttributeValueHoldoverConfigLengthFieldInfo : ILengthFieldInfo
        {
            /// <summary>
            /// Each access builds a new width descriptor rather than reusing the one listed in
            /// GetFields.
            /// </summary>
            public IFieldDescriptor Field { get { return new TelbezoExtAttributeValueHoldoverConfig_WidthFieldDescriptor(); } }
            public int Add { get { return 0; } }
            public LengthFieldOptions Options { get { return LengthFieldOptions.IncludesSelf; } }
            /// <summary>
            /// The parent is cast directly, so a parent of any other type throws
            /// InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent) { return ((TelbezoExtAttributeValueHoldoverConfig)parent).GetUnparsedBytes(); }
        }


        /// <summary>
        /// This order must match the order in which Pack writes the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoExtAttributeValueHoldoverConfig_WidthFieldDescriptor(),
                new TelbezoExtAttributeValueHoldoverConfig_HoldoverStateFieldDescriptor(),
                new TelbezoExtAttributeValueHoldoverConfig_HoldoverTimeFieldDescriptor(),
            };
        }
    }
}
