namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Field" field.</summary>
    internal class TelbezoOnuClassifClauseBase_FieldFieldDescriptor : FieldDescriptor<TelbezoOnuClassifField, TelbezoOnuClassifClauseBase>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseBase_FieldFieldDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseBase_FieldFieldDescriptor() : base("Field", "Field", "TELBEZO ONU Classification Field")
        {
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override TelbezoOnuClassifField GetValue(TelbezoOnuClassifClauseBase parent)
        {
            return parent.Field;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoOnuClassifClauseBase parent, TelbezoOnuClassifField value)
        {
            // On a concrete clause this calls the overriding setter, which throws for any code
            // other than that clause's own.
            parent.Field = value;
        }
    }
}
