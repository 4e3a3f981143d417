/*
 * Exposes TelbezoOnuClassifClause to the message framework as a structure with three editable
 * fields. The structure descriptor passes no length-field information and lists the Field, Val and
 * Op descriptors in the same order the clause packs them. Each field descriptor reads and writes
 * through the clause's public properties, so the setters' change checks and bound checks apply to
 * every edit made through the framework. Val also reports list bounds of 6 to 6, matching the
 * clause's own list.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class TelbezoOnuClassifClauseDescriptor : StructureDescriptor<TelbezoOnuClassifClause>
    {
        #region Constructors and Destructors

        public TelbezoOnuClassifClauseDescriptor()
            : base("TelbezoOnuClassifClause", "Telbezo ONU Classif Clause", "A single clause in a TELBEZO ONU classification rule", Categories.Telbezo, (ILengthFieldInfo)null)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Yields a new descriptor instance for each field on every enumeration.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new TelbezoOnuClassifClause_FieldFieldDescriptor();
            yield return new TelbezoOnuClassifClause_ValFieldDescriptor();
            yield return new TelbezoOnuClassifClause_OpFieldDescriptor();
        }

        #endregion
    }
}

namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class TelbezoOnuClassifClause_FieldFieldDescriptor : FieldDescriptor<TelbezoOnuClassifField, TelbezoOnuClassifClause>
    {
        #region Constructors and Destructors

        public TelbezoOnuClassifClause_FieldFieldDescriptor()
            : base("Field", "Field", "The field to match against")
        {
        }

        #endregion

        #region Public Properties

        public override TelbezoOnuClassifField GetValue(TelbezoOnuClassifClause parent)
        {
            return parent.Field;
        }

        /// <summary>
        /// Assigning through the property means an unchanged value raises no PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClause parent, TelbezoOnuClassifField value)
        {
            parent.Field = value;
        }

        #endregion
    }
}

namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class TelbezoOnuClassifClause_ValFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClause>
    {
        #region Constructors and Destructors

        public TelbezoOnuClassifClause_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The two 6 values mirror the BoundedList&lt;Byte&gt;(6, 6) that the clause constructs, so
        /// the framework treats Val as exactly six bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(6, 6, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClause parent)
        {
            return parent.Val;
        }

        /// <summary>
        /// The clause's setter rejects null and any list whose bounds differ from the current
        /// 6-to-6 list.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClause parent, BoundedList<byte> value)
        {
            parent.Val = value;
        }

        #endregion
    }
}

namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class TelbezoOnuClassifClause_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClause>
    {
        #region Constructors and Destructors

        public TelbezoOnuClassifClause_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        {
        }

        #endregion

        #region Public Properties

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClause parent)
        {
            return parent.Op;
        }

        /// <summary>
        /// As with Field, any enum value is stored without a range check.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClause parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }

        #endregion
    }
}
