using System.Linq;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's Width field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_WidthFieldDescriptor :
            FieldDescriptor<byte,TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_WidthFieldDescriptor()
            : base("Width", "Width", "")
        { }

        #endregion

        #region is Variable Width

        /// <summary>
        /// Width is computed from the fields, or cached after an unpack, so it is read-only to
        /// editors.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        #endregion

        #region IMessageFieldDescriptor_Specific<byte,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        /// <returns></returns>
        public override byte GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            // This value can throw InvalidOperationException if the content exceeds 128 bytes.
            return parent.Width;
        }

        #endregion
    }

    #endregion
}
