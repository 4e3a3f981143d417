/*
 * Exposes the Width value of a fax/modem configuration as a read-only field; it is the field named
 * by the descriptor's length field info.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class TelbezoExtAttributeValueFaxModemConfiguration_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueFaxModemConfiguration>
    {
        #region Constructors

        public TelbezoExtAttributeValueFaxModemConfiguration_WidthFieldDescriptor()
            : base("Width",
            "Width",
            "")
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// False marks Width as not settable, and this class gives no SetValue override.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the parent's Width unchanged.
        /// </summary>
        public override byte GetValue(TelbezoExtAttributeValueFaxModemConfiguration parent)
        {
            return parent.Width;
        }

        #endregion
    }
}
