using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Structure descriptor for the service SLA value. It lists the field descriptors in the same
    /// order as the wire layout. It also tells the framework that the width field carries the
    /// length.
    /// </summary>
    class TelbezoExtAttributeValueServiceSlaDescriptor : StructureDescriptor<TelbezoExtAttributeValueServiceSla>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSlaDescriptor"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSlaDescriptor()
            : base("TelbezoExtAttributeValueServiceSla", "TELBEZO Ext Attribute Value Service SLA", "", Categories.Misc, new TelbezoExtAttributeValueServiceSlaLengthFieldInfo())
        {
        }

        #endregion

        #region Overrides of StructureDescriptor<TelbezoExtAttributeValueServiceSla>

        /// <summary>
        /// Gets the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order of this array follows the pack order. Generic displays list fields in this
            // sequence, and the first is the width.
            return new IFieldDescriptor[]
            {
                new TelbezoExtAttributeValueServiceSla_WidthFieldDescriptor(),
                new TelbezoExtAttributeValueServiceSla_OperServiceDbaFieldDescriptor(),
                new TelbezoExtAttributeValueServiceSla_SchemeFieldDescriptor(),
                new TelbezoExtAttributeValueServiceSla_PriorityFieldDescriptor(),
                new TelbezoExtAttributeValueServiceSla_CycleLengthFieldDescriptor(),
                new TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor(),
                new TelbezoExtAttributeValueServiceSla_ServicesFieldDescriptor(),
            };
        }

        #endregion

        #region Nested Classes
        /// <summary>
        /// Used to provide information about the length of this structure to framework components.
        /// </summary>
        private class TelbezoExtAttributeValueServiceSlaLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            /// <summary>
            /// Gets the field.
            /// </summary>
            /// <value>The field.</value>
            public IFieldDescriptor Field
            {
                // A new width descriptor is returned each time. Descriptors hold no state, so
                // separate instances behave the same.
                get { return new TelbezoExtAttributeValueServiceSla_WidthFieldDescriptor(); }
            }

            /// <summary>
            /// Gets the add.
            /// </summary>
            /// <value>The add.</value>
            public int Add { get { return 0; } }

            /// <summary>
            /// Gets the options.
            /// </summary>
            /// <value>The options.</value>
            public LengthFieldOptions Options { get { return LengthFieldOptions.Minimum; }}

            /// <summary>
            /// Gets the unparsed bytes.
            /// </summary>
            /// <param name="parent">The parent.</param>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The parent must be a service SLA value, because the cast throws for any other
                // type.
                return ((TelbezoExtAttributeValueServiceSla)parent).GetUnparsedBytes();
            }

            #endregion
        }
        #endregion
    }
}
