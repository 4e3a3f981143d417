using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes OamPduUnknown.Unknown as an editable, unbounded byte list.
    /// </summary>
    internal class OamPduUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, OamPduUnknown>
    {
        public OamPduUnknown_UnknownFieldDescriptor()
            : base("Unknown",
                    "Unknown",
                    "")
        { }

        #region Overrides of FieldDescriptor<OamPduUnknown>

        /// <summary>Gets the list info.</summary>
        /// <returns>the list information</returns>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>();
        }
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override BoundedList<byte> GetValue(OamPduUnknown parent)
        {
            return parent.Unknown;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(OamPduUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
        #endregion
    }
}
