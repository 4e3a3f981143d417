/*
 * Declares the model of a classification rule: an action with one 16-bit parameter, a precedence,
 * flags and a list of clauses. Each clause compares one selected field against a value using an
 * operator. Rules are cloneable and can render themselves as text for a given port.
 * IOnuRuleCollection maps a ushort key to rule lists.
 */
using System;
using System.Collections.Generic;

namespace SharedControls.Panels
{
    /// <summary>
    /// Stored as a byte with implicit values counting from zero, so the Reserved members keep the
    /// code of every later member fixed.
    /// </summary>
    public enum OnuRuleAction : byte
    {
        ForwardUnaffected,
        Reserved1,
        SetDestination,
        AddVlanTag,
        DeleteVlanTag,
        SetVidAddVlanTag,
        SetCos,
        DeleteTagAddTag,
        DeleteTagAddTagSetVid,
        ClearAddTag,
        ClearDelTag,
        ClearDelTagAndAddTag,
        CopyFieldToCos,
        CopyFieldToVid,
        Discard,
        Reserved2,
        ForwardClearDiscard,
        Reserved3,
        SetDestinationForward,
        AddTagForward,
        DeleteTagForward,
        SetVidAddTagForward,
        SetCosForward,
        DeleteTagAddTagReplaceTagForward,
        DeleteTagAddTagSetVidForward,
        ClearAddTagForward,
        ClearDelTagForward,
        ClearDelTagAndAddTagForward,
        CopyFieldToCosForward,
        CopyFieldToVidForward,
        Reserved4,
        Reserved5,
    }

    public enum OnuRuleParameterTypes
    {
        None,
        QueueDestination,
        Vid,
        Cos
    }

    /// <summary>
    /// The implicit values give None 0 and Volatile 1, so Volatile works as a single bit.
    /// </summary>
    [Flags]
    public enum OnuRuleFlags
    {
        None,
        Volatile
    }

    public interface IOnuRule : ICloneable
    {
        OnuRuleFlags Flags { get; set; }

        byte Precedence { get; set; }

        OnuRuleAction Action { get; set; }

        ushort ActionParameter { get; set; }

        IList<IOnuRuleClause> Clauses { get; }

        string ToString(IOnuPortInfo info);
    }

    public interface IOnuRuleClause
    {
        byte FieldSelect { get; set; }

        ulong MatchValue { get; set; }

        FilterOperator Operator { get; set; }
    }

    public interface IOnuRuleCollection : IDictionary<ushort, IOnuRuleList>
    {
        /// <summary>
        /// Overload beside the dictionary's Add, taking a plain IList&lt;IOnuRule&gt; instead of an
        /// IOnuRuleList.
        /// </summary>
        void Add(ushort key, IList<IOnuRule> value);
    }

}
