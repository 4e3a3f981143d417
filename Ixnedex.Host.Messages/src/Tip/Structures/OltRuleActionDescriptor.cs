/*
 * Describes OltRuleAction as a classified structure. Every action shares a header of Action, an
 * OltRuleCmd, followed by ActionInfoLen, a byte. The Action value then selects which subclass
 * structure describes the rest. A nested length-field class names ActionInfoLen as the length
 * field and exposes the action's unparsed bytes. The Action field descriptor is passed to the base
 * as the field whose value does the selecting.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleActionDescriptor : ClassifiedStructureDescriptor<OltRuleAction, OltRuleCmd>
    {
        #region Length-field info class

        /// <summary>
        /// Field builds a new ActionInfoLen descriptor on each access. Add is fixed at 0 and
        /// Options at None.
        /// </summary>
        private class OltRuleActionLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo implementation

            public IFieldDescriptor Field { get { return new OltRuleAction_ActionInfoLenFieldDescriptor(); } } // Field

            public int Add { get { return 0; } } // Add

            public LengthFieldOptions Options { get { return LengthFieldOptions.None; } } // Options

            /// <summary>
            /// Casts parent straight to OltRuleAction, so passing any other type throws
            /// InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((OltRuleAction) parent).GetUnparsedBytes();
            } // GetUnparsedBytes()

            #endregion
        } // class OltRuleActionLengthFieldInfo

        #endregion


        /// <summary>
        /// The Action descriptor's OltRuleCmd type matches the second generic argument, which the
        /// sub-structure entries are keyed on.
        /// </summary>
        public OltRuleActionDescriptor()
            : base("OltRuleAction", "OLT Rule Action", "OLT single rule action", Categories.Classification, new OltRuleActionLengthFieldInfo(), new OltRuleAction_ActionFieldDescriptor())
        {
        } // ctor

        /// <summary>
        /// Header fields in wire order, Action then ActionInfoLen, common to every subclass listed
        /// below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleAction_ActionFieldDescriptor(),
                new OltRuleAction_ActionInfoLenFieldDescriptor(),
            };
        } // GetCommonFields()

        /// <summary>
        /// OltRuleActionUnknown is the only entry given without an OltRuleCmd value. Each other
        /// entry maps exactly one command to one subclass, for example SetQueue to
        /// OltRuleActionSetQueue.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OltRuleCmd>> GetSubStructures()
        {
            return new SubStructureDescriptor<OltRuleCmd>[]
            {
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionUnknown)),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionIncrementStat), OltRuleCmd.IncrementStat),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetDiscardFlag), OltRuleCmd.SetDiscardFlag),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearDiscardFlag), OltRuleCmd.ClearDiscardFlag),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionAddVlanTag), OltRuleCmd.AddVlanTag),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionDeleteVlanTag), OltRuleCmd.DeleteVlanTag),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCaptureToHostPreMod), OltRuleCmd.CaptureToHostPreMod),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearAddVlan), OltRuleCmd.ClearAddVlan),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearDeleteVlan), OltRuleCmd.ClearDeleteVlan),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetQueue), OltRuleCmd.SetQueue),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetUnicastLink), OltRuleCmd.SetUnicastLink),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetMulticastLink), OltRuleCmd.SetMulticastLink),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionNoOperation), OltRuleCmd.NoOperation),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearCos), OltRuleCmd.ClearCos),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetCos), OltRuleCmd.SetCos),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearTos), OltRuleCmd.ClearTos),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetTos), OltRuleCmd.SetTos),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCopyCos), OltRuleCmd.CopyCos),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetCosWithReplaceTag), OltRuleCmd.SetCosWithReplaceTag),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionAndOutputField), OltRuleCmd.AndOutputField),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionOrOutputField), OltRuleCmd.OrOutputField),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCopyOutputField), OltRuleCmd.CopyOutputField),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetOutputField), OltRuleCmd.SetOutputField),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCaptureToHostPostMod), OltRuleCmd.CaptureToHostPostMod),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionSetQueuePending), OltRuleCmd.SetQueuePending),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionClearQueuePending), OltRuleCmd.ClearQueuePending),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionAddOutputField), OltRuleCmd.AddOutputField),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCaptureToHostPreModDomain), OltRuleCmd.CaptureToHostPreModDomain),
                new SubStructureDescriptor<OltRuleCmd>(typeof(OltRuleActionCaptureToHostPostModDomain), OltRuleCmd.CaptureToHostPostModDomain),
            };
        } // GetSubStructures
    } // class OltRuleActionDescriptor



    /// <summary>
    /// Reads and writes the action's Action property; an instance of this class is also the
    /// classifying field passed to the base constructor.
    /// </summary>
    internal class OltRuleAction_ActionFieldDescriptor : FieldDescriptor<OltRuleCmd, OltRuleAction>
    {
        public OltRuleAction_ActionFieldDescriptor()
            : base("Action", "Action", "Command to execute if true")
        {
        } // ctor

        public override OltRuleCmd GetValue(OltRuleAction parent)
        {
            return parent.Action;
        } // GetValue()

        public override void SetValue(OltRuleAction parent, OltRuleCmd value)
        {
            parent.Action = value;
        } // SetValue()
    } // class OltRuleAction_ActionFieldDescriptor



    internal class OltRuleAction_ActionInfoLenFieldDescriptor : FieldDescriptor<Byte, OltRuleAction>
    {
        public OltRuleAction_ActionInfoLenFieldDescriptor()
            : base("ActionInfoLen", "Action Info Len", "Length of the action-specific data to follow")
        {
        } // ctor

        /// <summary>
        /// Reported read-only because ActionInfoLen is only read from the action here, never set
        /// through this descriptor.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } } // CanSetValue

        public override Byte GetValue(OltRuleAction parent)
        {
            return parent.ActionInfoLen;
        } // GetValue()
    } // class OltRuleAction_ActionInfoLenFieldDescriptor
} // namespace
