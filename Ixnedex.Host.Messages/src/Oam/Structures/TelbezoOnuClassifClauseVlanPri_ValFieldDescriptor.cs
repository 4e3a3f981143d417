namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System;
    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Val" field.</summary>
    internal class TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor : FieldDescriptor<System.Byte, TelbezoOnuClassifClauseVlanPri>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor() : base("Val", "Val", "The value to match")
        {
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override System.Byte GetValue(TelbezoOnuClassifClauseVlanPri parent)
        {
            return parent.Val;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoOnuClassifClauseVlanPri parent, System.Byte value)
        {
            parent.Val = value;
        }
    }
}
