namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Op" field.</summary>
    internal class TelbezoOnuClassifClauseDestPort_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDestPort>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseDestPort_OpFieldDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseDestPort_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched")
        {
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDestPort parent)
        {
            return parent.Op;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoOnuClassifClauseDestPort parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
}
