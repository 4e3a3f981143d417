using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's Mid field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_MidFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_MidFieldDescriptor()
            : base("Mid", "MID", "MID")
        { }

        #endregion

        #region Infoprmation fields

        /// <summary>
        /// Returns information about the list, if the message field is indeed a list
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // Fixes the list at exactly 64 entries, which matches the BoundedList(64, 64) made by
            // the parent constructor.
            return new ListFieldInfo<Byte>(64, 64, null, null);
        }



        #endregion

        #region IMessageFieldDescriptor_Specific<BoundedList<Byte>,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override BoundedList<Byte> GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.Mid;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, BoundedList<Byte> value)
        {
            // The parent rejects a list whose bounds are not 64/64, or a null list.
            parent.Mid = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasMid;
        }

        #endregion
    }

    #endregion
}
