namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Reserved" field.</summary>
    internal class TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, TelbezoOnuClassifClauseDestPort>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }

        /// <summary>
        /// Gets the field options to signal how the message handles this structure field.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.TransmitFromSubSet;
            }
        }

        /// <summary>Gets the list information for the field.</summary>
        /// <returns>The list information for the field.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // These bounds must stay equal to the 4..4 list that the DestPort constructor creates.
            return new ListFieldInfo<byte>(4, 4, null, null);
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(TelbezoOnuClassifClauseDestPort parent)
        {
            return parent.Reserved;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoOnuClassifClauseDestPort parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
        {
            // This goes through the Reserved setter, which throws on null or on mismatched bounds.
            parent.Reserved = value;
        }
    }
}
