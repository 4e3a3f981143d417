/*
 * Declares four byte-backed enums used in ONU rule and bridging settings, each with a descriptor
 * class that publishes its metadata. Each descriptor passes an identifier, display name,
 * description, category and a boolean to its EnumDescriptor base. GetEntries returns one entry per
 * enum member, carrying the same three texts and the member's byte value. The boolean is true only
 * for OnuPerRuleFlags, the one enum here marked [Flags]. Nothing links an entry list to its enum
 * automatically, so a member added to an enum appears in its descriptor only once an entry is
 * added by hand.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structures.OltOnu items

    #region Enums

    #region PriCopyPrec

    /// <summary>
    /// Priority precedence selectors
    /// </summary>
    public enum PriCopyPrec : byte
    {
        /// <summary>
        /// A Only
        /// </summary>
        A = 0,

        /// <summary>
        /// B Only
        /// </summary>
        B = 1,

        /// <summary>
        /// A Over B
        /// </summary>
        AoverB = 2,

        /// <summary>
        /// B Over A
        /// </summary>
        BoverA = 3,
    }

    #endregion

    /// <summary>
    /// Describes PriCopyPrec under the Classification category, listing the four values 0 to 3 in
    /// the same order as the enum.
    /// </summary>
    class PriCopyPrecDescriptor : EnumDescriptor<PriCopyPrec, byte>
    {
        public PriCopyPrecDescriptor()
            : base("PriCopyPrec", "Pri Copy Prec", "Priority precedence selectors", Categories.Classification, false)
        {
        }

        /// <summary>
        /// Builds a new array on each call. Each entry's value is the enum member cast to byte, so
        /// renumbering a member changes the published value along with it.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Display names differ from identifiers only by an inserted space, so AoverB is shown
            // as Aover B.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("A", "A", "A Only", (byte)PriCopyPrec.A),
                new EnumEntryDescriptor<byte>("B", "B", "B Only", (byte)PriCopyPrec.B),
                new EnumEntryDescriptor<byte>("AoverB", "Aover B", "A Over B", (byte)PriCopyPrec.AoverB),
                new EnumEntryDescriptor<byte>("BoverA", "Bover A", "B Over A", (byte)PriCopyPrec.BoverA),
            };
        }
    }

    #endregion

    #region Enums

    #region OnuRulePriority

    /// <summary>
    /// ONU rule priority levels
    /// </summary>
    public enum OnuRulePriority : byte
    {
        /// <summary>
        /// Priority 0 (highest)
        /// </summary>
        Pri0 = 0,

        /// <summary>
        /// Priority 1
        /// </summary>
        Pri1 = 1,

        /// <summary>
        /// Priority 2
        /// </summary>
        Pri2 = 2,

        /// <summary>
        /// Priority 3
        /// </summary>
        Pri3 = 3,

        /// <summary>
        /// Priority 4
        /// </summary>
        Pri4 = 4,

        /// <summary>
        /// Priority 5
        /// </summary>
        Pri5 = 5,

        /// <summary>
        /// Priority 6
        /// </summary>
        Pri6 = 6,

        /// <summary>
        /// Priority 7
        /// </summary>
        Pri7 = 7,

        /// <summary>
        /// Priority 8
        /// </summary>
        Pri8 = 8,

        /// <summary>
        /// Priority 9
        /// </summary>
        Pri9 = 9,

        /// <summary>
        /// Priority 10
        /// </summary>
        Pri10 = 10,

        /// <summary>
        /// Priority 11
        /// </summary>
        Pri11 = 11,

        /// <summary>
        /// Priority 12
        /// </summary>
        Pri12 = 12,

        /// <summary>
        /// Priority 13
        /// </summary>
        Pri13 = 13,

        /// <summary>
        /// Priority 14
        /// </summary>
        Pri14 = 14,

        /// <summary>
        /// Priority 15 (lowest)
        /// </summary>
        Pri15 = 15,
    }

    #endregion

    /// <summary>
    /// Describes OnuRulePriority with all sixteen levels, from 0, described as highest, to 15,
    /// described as lowest.
    /// </summary>
    class OnuRulePriorityDescriptor : EnumDescriptor<OnuRulePriority, byte>
    {
        public OnuRulePriorityDescriptor()
            : base("OnuRulePriority", "ONU Rule Priority", "ONU rule priority levels", Categories.Classification, false)
        {
        }

        /// <summary>
        /// Entries run in ascending value order, so each entry's position in the returned sequence
        /// equals its byte value, 0 through 15.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Pri0", "Pri0", "Priority 0 (highest)", (byte)OnuRulePriority.Pri0),
                new EnumEntryDescriptor<byte>("Pri1", "Pri1", "Priority 1", (byte)OnuRulePriority.Pri1),
                new EnumEntryDescriptor<byte>("Pri2", "Pri2", "Priority 2", (byte)OnuRulePriority.Pri2),
                new EnumEntryDescriptor<byte>("Pri3", "Pri3", "Priority 3", (byte)OnuRulePriority.Pri3),
                new EnumEntryDescriptor<byte>("Pri4", "Pri4", "Priority 4", (byte)OnuRulePriority.Pri4),
                new EnumEntryDescriptor<byte>("Pri5", "Pri5", "Priority 5", (byte)OnuRulePriority.Pri5),
                new EnumEntryDescriptor<byte>("Pri6", "Pri6", "Priority 6", (byte)OnuRulePriority.Pri6),
                new EnumEntryDescriptor<byte>("Pri7", "Pri7", "Priority 7", (byte)OnuRulePriority.Pri7),
                new EnumEntryDescriptor<byte>("Pri8", "Pri8", "Priority 8", (byte)OnuRulePriority.Pri8),
                new EnumEntryDescriptor<byte>("Pri9", "Pri9", "Priority 9", (byte)OnuRulePriority.Pri9),
                new EnumEntryDescriptor<byte>("Pri10", "Pri10", "Priority 10", (byte)OnuRulePriority.Pri10),
                new EnumEntryDescriptor<byte>("Pri11", "Pri11", "Priority 11", (byte)OnuRulePriority.Pri11),
                new EnumEntryDescriptor<byte>("Pri12", "Pri12", "Priority 12", (byte)OnuRulePriority.Pri12),
                new EnumEntryDescriptor<byte>("Pri13", "Pri13", "Priority 13", (byte)OnuRulePriority.Pri13),
                new EnumEntryDescriptor<byte>("Pri14", "Pri14", "Priority 14", (byte)OnuRulePriority.Pri14),
                new EnumEntryDescriptor<byte>("Pri15", "Pri15", "Priority 15 (lowest)", (byte)OnuRulePriority.Pri15),
            };
        }
    }

    #endregion

    #region Enums

    #region OnuRstpBridgeMode

    /// <summary>
    /// RSTP bridging modes
    /// </summary>
    public enum OnuRstpBridgeMode : byte
    {
        /// <summary>
        /// RSTP disabled
        /// </summary>
        Disabled = 0,

        /// <summary>
        /// RSTP pass-through
        /// </summary>
        PassThrough = 1,

        /// <summary>
        /// RSTP enabled
        /// </summary>
        Enabled = 2,
    }

    #endregion

    /// <summary>
    /// Filed under Categories.Rstp rather than Classification, unlike the other descriptors in this
    /// file.
    /// </summary>
    class OnuRstpBridgeModeDescriptor : EnumDescriptor<OnuRstpBridgeMode, byte>
    {
        public OnuRstpBridgeModeDescriptor()
            : base("OnuRstpBridgeMode", "ONU Rstp Bridge Mode", "RSTP bridging modes", Categories.Rstp, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Three entries for values 0, 1 and 2. The display name for PassThrough is shown as
            // Pass Through.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Disabled", "Disabled", "RSTP disabled", (byte)OnuRstpBridgeMode.Disabled),
                new EnumEntryDescriptor<byte>("PassThrough", "Pass Through", "RSTP pass-through", (byte)OnuRstpBridgeMode.PassThrough),
                new EnumEntryDescriptor<byte>("Enabled", "Enabled", "RSTP enabled", (byte)OnuRstpBridgeMode.Enabled),
            };
        }
    }

    #endregion

    #region Enums

    #region OnuPerRuleFlags

    /// <summary>
    /// ONU per-rule flags
    /// </summary>
    [Flags]
    public enum OnuPerRuleFlags : byte
    {
        /// <summary>
        /// The rule is marked as volatile (will not save)
        /// </summary>
        Volatile = 1,
    }

    #endregion

    /// <summary>
    /// The true argument marks this as the descriptor for a [Flags] enum, whose values may combine
    /// members.
    /// </summary>
    class OnuPerRuleFlagsDescriptor : EnumDescriptor<OnuPerRuleFlags, byte>
    {
        public OnuPerRuleFlagsDescriptor()
            : base("OnuPerRuleFlags", "ONU Per Rule Flags", "ONU per-rule flags", Categories.Classification, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Volatile, with value 1, is the only entry, so a value of 0, meaning no flag is set,
            // has no named entry of its own.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Volatile", "Volatile", "The rule is marked as volatile (will not save)", (byte)OnuPerRuleFlags.Volatile),
            };
        }
    }

    #endregion

    #endregion
}
