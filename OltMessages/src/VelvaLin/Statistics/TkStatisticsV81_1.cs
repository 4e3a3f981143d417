/*
 * Declares the statistic identifier types and the reset and get-statistics messages built from
 * them. A statistic is named by a group value plus an element. TkStatElemBase holds the group, and
 * one subclass per group, each tagged with a TkStatGroupClassifier, adds a typed element field;
 * TkStatElemUnknown is the catch-all. GetElement and SetElement reach that field by reflection on
 * its name, and ConstructFromGroup picks and instantiates the subclass for a group. TkStatId wraps
 * an element with flags, TkStatisticValue pairs an id with a value, and TkStatistics carries lists
 * of both.
 */
using System;
using AutoPacker;
using MeldeRo;
using System.Windows.Forms;
using System.Reflection;

namespace VelvaLin.Statistics
{
    /// <summary>
    /// For now, only one classifier for statistic type is
    /// acceptable.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkStatGroupClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Wraps a TkStatGroup value, as in TkStatGroupClassifier(TkStatGroup.NniRx) on
        /// TkStatElemNniRx; the value is handed to the base classifier attribute as given.
        /// </summary>
        public TkStatGroupClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        /// <summary>
        /// The parameterless form carries no group value and is the one applied to
        /// TkStatElemUnknown.
        /// </summary>
        public TkStatGroupClassifierAttribute()
        {
        }
    }

    /// <summary>
    /// ClassifiedUnpack on the class and ClassifiedBy on group pair the group value with
    /// TkStatGroupClassifierAttribute, the attribute every subclass below carries.
    /// </summary>
    [ClassifiedUnpack]
    [Comment("Uniquely identifies a statistic")]
    public class TkStatElemBase : TkAutoConstruct
    {
        [MessageField(PackAttributes.All), ClassifiedBy(typeof(TkStatGroupClassifierAttribute)), Comment("Statistic group")]
        public TkStatGroup group;

        /// <summary>
        /// Pipes the base reference to the object we believe we are based on
        /// our ACTUAL type
        /// </summary>
        public byte GetElement()
        {
            // Looks up a public field named exactly element on the runtime type, so the base class
            // itself, or a subclass whose field has another name, falls into the throw below. For
            // TkStatElemUnknown with element 7, the byte branch matches and 7 is returned.
            FieldInfo fi = GetType().GetField("element");
            // An enum backed by byte covers the typed group subclasses; a plain byte covers
            // TkStatElemUnknown.
            if (fi != null && (fi.FieldType == typeof(byte) || (fi.FieldType.IsEnum && Enum.GetUnderlyingType(fi.FieldType) == typeof(byte))))
            {
                // The boxed enum is unboxed straight to byte, which the runtime allows because the
                // check above confirmed the underlying type is byte.
                return (byte)fi.GetValue(this);
            }
            else throw new ApplicationException("TkStatElemBase 'element' field not present");
        }

        /// <summary>
        /// Pipes the base reference to the object we believe we are based on
        /// our ACTUAL type
        /// </summary>
        public void SetElement(byte value)
        {
            // Same lookup as GetElement, limited to byte-backed enums; when no matching field exists the value is
            // silently dropped rather than raising an error.
            FieldInfo fi = GetType().GetField("element");
            if (fi != null && fi.FieldType.IsEnum && Enum.GetUnderlyingType(fi.FieldType) == typeof(byte))
            {
                fi.SetValue(this, value);
            }
        }

        /// <summary>
        /// Finds the type tied to group through TkStatGroupClassifierAttribute and creates it with
        /// Activator.CreateInstance, which needs a public parameterless constructor on that type.
        /// The method does not assign group on the new object, so callers that need it set must do
        /// so themselves.
        /// </summary>
        public static TkStatElemBase ConstructFromGroup(TkStatGroup group)
        {
            Type t = ObjectClassifierAttribute.GetClassifiedTypeForClassifier(typeof(TkStatGroupClassifierAttribute), group);
            // A null type means no class was found for this group value; the method throws rather
            // than return null.
            if (t == null)
            {
                throw new ApplicationException("Could not discern proper type for TkStatGroup construction");
            }
            return (TkStatElemBase)Activator.CreateInstance(t);
        }

    }

    /// <summary>
    /// Each group subclass follows this pattern: one TkStatGroupClassifier with its group value and
    /// one field named element of a group-specific type. GetElement reads that field only if its
    /// type is byte or a byte-backed enum, so a new subclass needs both the exact name and such a
    /// type.
    /// </summary>
    [TkStatGroupClassifier(TkStatGroup.EponLifRx)]
    [Comment("Uniquely identifies a statistic in the group 'EponLifRx'")]
    public class TkStatElemEponLifRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatEponLifRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.EponLifTx)]
    [Comment("Uniquely identifies a statistic in the group 'EponLifTx'")]
    public class TkStatElemEponLifTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatEponLifTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.EponMacRx)]
    [Comment("Uniquely identifies a statistic in the group 'EponMacRx'")]
    public class TkStatElemEponMacRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatEponMacRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.EponMacTx)]
    [Comment("Uniquely identifies a statistic in the group 'EponMacTx'")]
    public class TkStatElemEponMacTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatEponMacTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.NniTx)]
    [Comment("Uniquely identifies a statistic in the group 'NniTx'")]
    public class TkStatElemNniTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatNniTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.NniRx)]
    [Comment("Uniquely identifies a statistic in the group 'NniRx'")]
    public class TkStatElemNniRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatNniRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.LinkRx)]
    [Comment("Uniquely identifies a statistic in the group 'LinkRx'")]
    public class TkStatElemLinkRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatLinkRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.LinkTx)]
    [Comment("Uniquely identifies a statistic in the group 'LinkTx'")]
    public class TkStatElemLinkTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatLinkTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.UniRx)]
    [Comment("Uniquely identifies a statistic in the group 'UniRx'")]
    public class TkStatElemUniRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatUniRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.UniTx)]
    [Comment("Uniquely identifies a statistic in the group 'UniTx'")]
    public class TkStatElemUniTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatUniTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.OnuEponRx)]
    [Comment("Uniquely identifies a statistic in the group 'OnuEponRx'")]
    public class TkStatElemOnuEponRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatOnuEponRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.OnuEponTx)]
    [Comment("Uniquely identifies a statistic in the group 'OnuEponTx'")]
    public class TkStatElemOnuEponTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatOnuEponTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.OnuLinkRx)]
    [Comment("Uniquely identifies a statistic in the group 'OnuLinkRx'")]
    public class TkStatElemOnuLinkRx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatOnuLinkRx element;
    }

    [TkStatGroupClassifier(TkStatGroup.OnuLinkTx)]
    [Comment("Uniquely identifies a statistic in the group 'OnuLinkTx'")]
    public class TkStatElemOnuLinkTx : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatOnuLinkTx element;
    }

    [TkStatGroupClassifier(TkStatGroup.OnuQueue)]
    [Comment("Uniquely identifies a statistic in the group 'OnuQueue'")]
    public class TkStatElemOnuQueue : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatOnuQueue element;
    }

    [TkStatGroupClassifier(TkStatGroup.OltQueue)]
    [Comment("Uniquely identifies a statistic in the group 'OltQueue'")]
    public class TkStatElemOltQueue : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatOltQueue element;
    }

    [TkStatGroupClassifier(TkStatGroup.IgmpGlobal)]
    [Comment("Uniquely identifies a statistic in the group 'IgmpGlobal'")]
    public class TkStatElemIgmpGlobal : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatIgmpGlobal element;
    }

    [TkStatGroupClassifier(TkStatGroup.IgmpDomain)]
    [Comment("Uniquely identifies a statistic in the group 'IgmpDomain'")]
    public class TkStatElemIgmpDomain : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatIgmpDomain element;
    }

    [TkStatGroupClassifier(TkStatGroup.Dos)]
    [Comment("Uniquely identifies a statistic in the group 'Dos'")]
    public class TkStatElemDos : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatDos element;
    }

    [TkStatGroupClassifier(TkStatGroup.AppCapture)]
    [Comment("Uniquely identifies a statistic in the group 'AppCapture'")]
    public class TkStatElemAppCapture : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatAppCapture element;
    }

    [TkStatGroupClassifier(TkStatGroup.LueUser)]
    [Comment("Uniquely identifies a statistic in the group 'LueUser'")]
    public class TkStatElemLueUser : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public TkStatLueUser element;
    }

    /// <summary>
    /// The empty classifier marks this class as the catch-all. Its element is a plain byte, which
    /// GetElement accepts through its byte branch.
    /// </summary>
    [TkStatGroupClassifier()]
    [Comment("A catch-all for stat identifiers in an unknown group")]
    public class TkStatElemUnknown : TkStatElemBase
    {
        [MessageField(PackAttributes.All), Comment("Statistic element")]
        public byte element;
    }

    [Comment("Ixnedex statistic identifier with flags")]
    public class TkStatId : TkAutoConstruct
    {
        /// <summary>
        /// Declared as the base type so it can hold any group subclass; ConstructFromGroup builds
        /// the matching subclass from a group value.
        /// </summary>
        [MessageField(PackAttributes.All), Comment("Statistic group and element")]
        public TkStatElemBase val;
        [MessageField(PackAttributes.All), Comment("Statistic flags")]
        public TkStatFlags flags;
    }


    /// <summary>
    /// Reset the statistics on the OLT
    /// </summary>
    [TkMessageClassifier(MsgType.TkMsgOltResetStatistics, MessageTypes.Set)]
    [Comment("Reset ONU statisics")]
    public class TkOltResetStatistics : TkMessage 
    {
    }

    /// <summary>
    /// Reset the statistics on an individual ONU
    /// </summary>
    [TkMessageClassifier(MsgType.TkMsgOnuResetStatistics, MessageTypes.Set)]
    [Comment("Reset ONU statisics")]
    public class TkOnuResetStatistics : TkMessage
    {
        /// <summary>
        /// Flagged OnuMacAddr rather than RequiredFields, unlike the target fields of the other
        /// messages. The class has only a Set classifier, so it has no get or response form.
        /// </summary>
        [MessageField(PackAttributes.OnuMacAddr|PackAttributes.WantTlv), Comment("ONU to reset statistics on")]
        public TkMacAddr onuLink;
    }

    [Comment("A structure that contains a statistic ID and its value")]
    public class TkStatisticValue : TkAutoConstruct
    {
        /// <summary>
        /// Holds a group-and-element with flags; it is paired here with a 64-bit value.
        /// </summary>
        [MessageField(PackAttributes.All), Comment("The statistic ID")]
        public TkStatId id;
        [MessageField(PackAttributes.All), Comment("The statistic value (only included in a get response)")]
        public ulong value;
    }

    /// <summary>
    /// Request the statistics of a target device
    /// </summary>
    [TkMessageClassifier(MsgType.TkMsgStatistics, MessageTypes.Get | MessageTypes.Response)]
    [Comment("Get statistics for a device")]
    public class TkStatistics : TkMessage
    {
        /// <summary>
        /// Typed as the base TkTaggedLabelBase rather than a specific label such as TkPortLabel or
        /// TkMacAddr, which other messages use for their targets.
        /// </summary>
        [MessageField(PackAttributes.RequiredFields | PackAttributes.WantTlv), Comment("The device to gather statistics from")]
        public TkTaggedLabelBase target;
        /// <summary>
        /// TkMaxLength marks this list with a maximum length of 1000 IDs. It is flagged
        /// CountPrefixedList, while resultStats is flagged CountParsingList; the single classifier
        /// ties both lists to the same get/response layout.
        /// </summary>
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.WantTlv), Comment("The statistic ID"), TkMaxLength(1000)]
        public TkContinuousList<TkStatId> requestStatIDs;
        /// <summary>
        /// Holds TkStatisticValue entries, each an ID with its value, under a different list flag
        /// than requestStatIDs.
        /// </summary>
        [MessageField(PackAttributes.CountParsingList), Comment("The statistics to gather")]
        public TkContinuousList<TkStatisticValue> resultStats;
    }
}
