/*
 * Declares the add (0x118) and delete (0x119) message for multicast groups on one TELBEZO ONU
 * port.
 */
using System.Collections.Generic;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Add/Delete ONU port multicast groups
    /// </summary>
    [TkMessageClassifier(0x118, MessageTypes.AddMessageBits)]
    [TkMessageClassifier(0x119, MessageTypes.DeleteMessageBits)]
    [Comment("Manage the list of multicast groups for an ONU port")]
    public class TkTelbezoOnuPortMulticastGroups : TkMessage
    {
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.LocationLabel)]
        public TkTelbezoOnuPortLabel targetPort;

        /// <summary>
        /// Typed as the base list class; the concrete list (DA, DA and VID, DA and SA, or unknown)
        /// is chosen from its lblType through the classifier attributes.
        /// </summary>
        [Comment("List of multicast groups")]
        [MessageField(PackAttributes.AlwaysInclude)]
        public TkTelbezoMulticastGroupListBase groups;
    }
}
