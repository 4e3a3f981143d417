using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes LorretorFileData.Length for editing; setting it does not resize Data or change anything
    /// Pack writes apart from this field.
    /// </summary>
    internal class LorretorFileData_LengthFieldDescriptor : FieldDescriptor<ushort, LorretorFileData>
    {
        public LorretorFileData_LengthFieldDescriptor()
            : base("Length",
                    "Length",
                    "")
        { }

        #region Overrides of FieldDescriptor<LorretorFileData>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override ushort GetValue(LorretorFileData parent)
        {
            return parent.Length;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LorretorFileData parent, ushort value)
        {
            parent.Length = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes LorretorFileData.Block for editing as a plain 16-bit value.
    /// </summary>
    internal class LorretorFileData_BlockFieldDescriptor : FieldDescriptor<ushort, LorretorFileData>
    {
        public LorretorFileData_BlockFieldDescriptor()
            : base("Block",
                    "Block",
                    "")
        { }

        #region Overrides of FieldDescriptor<LorretorFileData>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override ushort GetValue(LorretorFileData parent)
        {
            return parent.Block;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LorretorFileData parent, ushort value)
        {
            parent.Block = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes LorretorFileData.Data as an editable byte list.
    /// </summary>
    internal class LorretorFileData_DataFieldDescriptor : FieldDescriptor<BoundedList<byte>, LorretorFileData>
    {
        public LorretorFileData_DataFieldDescriptor()
            : base("Data",
                    "Data",
                    "")
        { }

        #region Overrides of FieldDescriptor<LorretorFileData>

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
        public override BoundedList<byte> GetValue(LorretorFileData parent)
        {
            return parent.Data;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LorretorFileData parent, BoundedList<byte> value)
        {
            parent.Data = value;
        }
        #endregion
    }
}
