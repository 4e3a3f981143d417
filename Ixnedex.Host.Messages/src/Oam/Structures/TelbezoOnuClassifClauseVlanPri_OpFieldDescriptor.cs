namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Op" field.</summary>
    internal class TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseVlanPri>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched")
        {
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseVlanPri parent)
        {
            return parent.Op;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoOnuClassifClauseVlanPri parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
}
