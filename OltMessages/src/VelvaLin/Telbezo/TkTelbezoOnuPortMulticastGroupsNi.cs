/*
 * Has the same add (0x144) and delete (0x145) structure as the per-port multicast message, but is
 * addressed by ONU MAC instead of an ONU port label.
 */
using System.Collections.Generic;
using AutoPacker;
using MeldeRo;
using VelvaLin.Classification;
using VelvaLin.Telbezo;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Add/Delete ONU multicast groups
    /// </summary>
    [TkMessageClassifier(0x144, MessageTypes.AddMessageBits)]
    [TkMessageClassifier(0x145, MessageTypes.DeleteMessageBits)]
    [Comment("Manage the list of multicast groups for an ONU")]
    public class TkTelbezoOnuPortMulticastGroupsNi : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target ONU")]
        public TkMacAddr targetOnu;

        /// <summary>
        /// Base list type; lblType picks the concrete label list subclass.
        /// </summary>
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("List of multicast groups")]
        public TkTelbezoMulticastGroupListBase groups;
    }
}
