/*
 * Describes the fax/modem configuration value to the message framework. It names the three fields
 * and, through a nested ILengthFieldInfo, points the framework at Width as the length field.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    internal class TelbezoExtAttributeValueFaxModemConfigurationDescriptor : StructureDescriptor<TelbezoExtAttributeValueFaxModemConfiguration>
    {
        #region Constructors

        public TelbezoExtAttributeValueFaxModemConfigurationDescriptor()
            : base("TelbezoExtAttributeValueFaxModemConfiguration",
                "TELBEZO Ext Attribute Value Fax/Modem Configuration",
                "",
                Categories.Misc,
                new TelbezoExtAttributeValueFaxModemConfigurationLengthFieldInfo())
        {
        }

        /// <summary>
        /// Tells the framework which field carries the length and how to apply it; it holds no
        /// state of its own.
        /// </summary>
        private class TelbezoExtAttributeValueFaxModemConfigurationLengthFieldInfo : ILengthFieldInfo
        {
            /// <summary>
            /// Builds a new Width descriptor on each access.
            /// </summary>
            public IFieldDescriptor Field => new TelbezoExtAttributeValueFaxModemConfiguration_WidthFieldDescriptor();

            /// <summary>
            /// An Add of zero leaves the length value unadjusted.
            /// </summary>
            public int Add => 0;

            public LengthFieldOptions Options => LengthFieldOptions.LengthAfterAddAppliedAtEnd;

            /// <summary>
            /// Casts to the fax/modem configuration, so any other parent type throws
            /// InvalidCastException; the bytes come from that configuration's GetUnparsedBytes.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueFaxModemConfiguration) parent).GetUnparsedBytes();
            }
        }

        #endregion

        #region Methods

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Width comes first, ahead of the two mode fields.
            return new IFieldDescriptor[]
            {
                new TelbezoExtAttributeValueFaxModemConfiguration_WidthFieldDescriptor(),
                new TelbezoExtAttributeValueFaxModemConfiguration_VoiceT38EnableFieldDescriptor(),
                new TelbezoExtAttributeValueFaxModemConfiguration_VoiceFaxModemControlFieldDescriptor(),
            };
        }

        #endregion
    }
}
