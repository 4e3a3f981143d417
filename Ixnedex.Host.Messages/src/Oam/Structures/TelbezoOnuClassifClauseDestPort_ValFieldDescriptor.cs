namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Val" field.</summary>
    internal class TelbezoOnuClassifClauseDestPort_ValFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuClassifClauseDestPort>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseDestPort_ValFieldDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseDestPort_ValFieldDescriptor() : base("Val", "Val", "The value to match")
        {
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override ushort GetValue(TelbezoOnuClassifClauseDestPort parent)
        {
            return parent.Val;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoOnuClassifClauseDestPort parent, ushort value)
        {
            parent.Val = value;
        }
    }
}
