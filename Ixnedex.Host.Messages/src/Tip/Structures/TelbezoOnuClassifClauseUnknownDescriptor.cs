using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for a TelbezoOnuClassifClauseUnknown
    /// </summary>
    internal class TelbezoOnuClassifClauseUnknownDescriptor : StructureDescriptor<TelbezoOnuClassifClauseUnknown>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoOnuClassifClauseUnknownDescriptor()
            : base("TelbezoOnuClassifClauseUnknown", "Telbezo ONU Classif Clause Unknown", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Gets the fields for this <see cref="StructureDescriptor{TelbezoOnuClassifClauseUnknown}"/>
        /// </summary>
        /// <returns>The fields for this <see cref="StructureDescriptor{TelbezoOnuClassifClauseUnknown}"/></returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order here is the order in which the fields are listed: Val first, then Op.
            IFieldDescriptor[] ret = new IFieldDescriptor[2];
            ret[0] = new TelbezoOnuClassifClauseUnknown_ValFieldDescriptor();
            ret[1] = new TelbezoOnuClassifClauseUnknown_OpFieldDescriptor();
            return ret;
        }
    }

    /// <summary>
    /// An <see cref="IFieldDescriptor"/> for the Val field on a <see cref="TelbezoOnuClassifClauseUnknown"/>>
    /// </summary>
    internal class TelbezoOnuClassifClauseUnknown_ValFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseUnknown>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoOnuClassifClauseUnknown_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }

        /// <summary>
        /// Gets the <see cref="IListFieldInfo"/> for this field
        /// </summary>
        /// <returns>The <see cref="IListFieldInfo"/> for this field</returns>
        public override IListFieldInfo GetListInfo()
        {
            // These bounds must stay equal to the 16/16 bounds of the clause's own list, or the
            // Val setter will refuse a list built from this info.
            return new ListFieldInfo<byte>(16, 16);
        }

        /// <summary>
        /// Gets the value of this field
        /// </summary>
        /// <param name="parent">The parent to get the value from</param>
        /// <returns>The value of this field</returns>
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseUnknown parent)
        {
            return parent.Val;
        }

        /// <summary>
        /// Sets the value of this field
        /// </summary>
        /// <param name="parent">The parent to set the value in</param>
        /// <param name="value">The value to set</param>
        public override void SetValue(TelbezoOnuClassifClauseUnknown parent, BoundedList<byte> value)
        {
            // Goes through the property setter, so a list with other bounds or a null value throws
            // here.
            parent.Val = value;
        }
    }

    /// <summary>
    /// An <see cref="IFieldDescriptor"/> for the Op field on a <see cref="TelbezoOnuClassifClauseUnknown"/>>
    /// </summary>
    internal class TelbezoOnuClassifClauseUnknown_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseUnknown>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoOnuClassifClauseUnknown_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        {
        }

        /// <summary>
        /// Gets the value of this field
        /// </summary>
        /// <param name="parent">The parent to get the value from</param>
        /// <returns>The value of this field</returns>
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseUnknown parent)
        {
            return parent.Op;
        }

        /// <summary>
        /// Sets the value of this field
        /// </summary>
        /// <param name="parent">The parent to set the value in</param>
        /// <param name="value">The value to set</param>
        public override void SetValue(TelbezoOnuClassifClauseUnknown parent, TelbezoOnuClassifOperator value)
        {
            // Goes through the property setter, so writing the current value raises no
            // PropertyChanged event.
            parent.Op = value;
        }
    }
}
