using System;
using System.Collections.Generic;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    #region Multicast switching mode
    /// <summary>
    /// Manage TELBEZO ONU port multicast parameters
    /// </summary>
    [Comment("Manage TELBEZO ONU port multicast parameters")]
    [TkMessageClassifier(306, MessageTypes.Get)]
    [TkMessageClassifier(307, MessageTypes.Set)]
    public class TkTelbezoOnuPortMulticastConfig : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Reserved -- set to 0
        /// </summary>
        [Comment("Reserved -- set to 0")]
        [MessageField(PackAttributes.Payload)]
        public byte reserved = 0;
        /// <summary>
        /// Whether or not to strip VLAN tags
        /// </summary>
        [Comment("Whether or not to strip VLAN tags")]
        [MessageField(PackAttributes.Payload)]
        public bool stripVlanTag = false;
    }
    /// <summary>
    /// Manage TELBEZO ONU multicast switching mode
    /// </summary>
    [Comment("Manage TELBEZO ONU multicast switching parameters")]
    [TkMessageClassifier(320, MessageTypes.Get)]
    [TkMessageClassifier(321, MessageTypes.Set)]
    public class TkTelbezoOnuMulticastSwitching : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr targetOnu;
        /// <summary>
        /// Multicast switching mode
        /// </summary>
        [Comment("Multicast switching mode")]
        [MessageField(PackAttributes.Payload)]
        public TkTelbezoOnuMulticastSwitchingMode mode;
    }
    #endregion

    #region Multicast VLAN tagging
    /// <summary>
    /// Clear all multicast VLANs on a ONU port
    /// </summary>
    [Comment("Clear all multicast VLANs on a ONU port")]
    [TkMessageClassifier(309, MessageTypes.Action)]
    public class TkTelbezoOnuPortClearMulticastVlan : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
    }
    /// <summary>
    /// Manage multicast VLANs on an ONU port
    /// </summary>
    [Comment("Manage multicast VLANs on an ONU port")]
    [TkMessageClassifier(276, MessageTypes.Get)]
    [TkMessageClassifier(277, MessageTypes.Add)]
    [TkMessageClassifier(278, MessageTypes.Delete)]
    public class TkCcOnuPortMulticastVlan : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Multicast VLAN tags
        /// </summary>
        [Comment("Multicast VLAN tags")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkContinuousList<TkVlanTag> vlanTags;
    }
    #endregion

    #region Multicast groups
    /// <summary>
    /// Clear all multicast groups from a port
    /// </summary>
    [Comment("Clear all multicast groups from a port")]
    [TkMessageClassifier(308, MessageTypes.Action)]
    public class TkTelbezoOnuClearMulticastGroups : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
    }
    /// <summary>
    /// Clear all multicast groups from an ONU
    /// </summary>
    [Comment("Clear all multicast groups from an ONU")]
    [TkMessageClassifier(322, MessageTypes.Action)]
    public class TkTelbezoOnuClearMulticastGroupsNi : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr targetOnu;
    }
    /// <summary>
    /// Base class for unpacking multicast labels
    /// </summary>
    [Comment("Base class for unpacking multicast labels")]
    [ClassifiedUnpack]
    public class TkTelbezoMulticastGroupBase : TkAutoConstruct
    {
        /// <summary>
        /// Length of the data to come
        /// </summary>
        [Comment("Length of the data to come")]
        [MessageField()]
        public byte length = 0;
        /// <summary>
        /// The type of this multicast label
        /// </summary>
        [Comment("The type of this multicast label")]
        [ClassifiedBy(typeof(TkTelbezoMulticastLabelClassifierAttribute))]
        [MessageField()]
        public TkTelbezoMulticastLabelType lblType;
        /// <summary>
        /// The user ID (VID)
        /// </summary>
        [Comment("The user ID (VID)")]
        [MessageField()]
        public UInt16 userVlan = 0;
    }
    /// <summary>
    /// Parameters for unknown multicast group labels
    /// </summary>
    [Comment("Parameters for unknown multicast group labels")]
    [TkTelbezoMulticastLabelClassifier()]
    public class TkTelbezoMulticastGroupUnknown: TkTelbezoMulticastGroupBase
    {
    }
    /// <summary>
    /// Multicast label that is just a user ID and MAC DA
    /// </summary>
    [Comment("Multicast label that is just a user ID and MAC DA")]
    [TkTelbezoMulticastLabelClassifier(TkTelbezoMulticastLabelType.IdDa)]
    public class TkTelbezoMulticastGroupDa : TkTelbezoMulticastGroupBase
    {
        /// <summary>
        /// MAC destination address
        /// </summary>
        [Comment("MAC destination address")]
        [MessageField(PackAttributes.Payload)]
        public TkMacAddr da;
    }
    /// <summary>
    /// Multicast label that is a user ID, MAC DA and VID
    /// </summary>
    [Comment("Multicast label that is a user ID, MAC DA and VID")]
    [TkTelbezoMulticastLabelClassifier(TkTelbezoMulticastLabelType.IdDaVid)]
    public class TkTelbezoMulticastGroupDaVid : TkTelbezoMulticastGroupBase
    {
        /// <summary>
        /// MAC destination address
        /// </summary>
        [Comment("MAC destination address")]
        [MessageField(PackAttributes.Payload)]
        public TkMacAddr da;
        /// <summary>
        /// VLAN ID
        /// </summary>
        [Comment("VLAN ID")]
        [MessageField(PackAttributes.Payload)]
        public UInt16 vid = 0;
    }
    /// <summary>
    /// Multicast label that is a user ID, MAC DA and MAC SA
    /// </summary>
    [Comment("Multicast label that is a user ID, MAC DA and MAC SA")]
    [TkTelbezoMulticastLabelClassifier(TkTelbezoMulticastLabelType.IdDaSa)]
    public class TkTelbezoMulticastGroupDaSa : TkTelbezoMulticastGroupBase
    {
        /// <summary>
        /// MAC destination address
        /// </summary>
        [Comment("MAC destination address")]
        [MessageField(PackAttributes.Payload)]
        public TkMacAddr da;
        /// <summary>
        /// MAC source address
        /// </summary>
        [Comment("MAC source address")]
        [MessageField(PackAttributes.Payload)]
        public TkMacAddr sa;
    }
    /// <summary>
    /// Get the list of multicast groups for an ONU port
    /// </summary>
    [Comment("Get the list of multicast groups for an ONU port")]
    [TkMessageClassifier(279, MessageTypes.Get)]
    public class TkTelbezoOnuPortGetMulticastGroups : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// List of multicast groups
        /// </summary>
        [Comment("List of multicast groups")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkContinuousList<TkTelbezoMulticastGroupBase> groups;
    }
    /// <summary>
    /// Get the list of multicast groups for an ONU
    /// </summary>
    [Comment("Get the list of multicast groups for an ONU")]
    [TkMessageClassifier(323, MessageTypes.Get)]
    public class TkTelbezoOnuPortGetMulticastGroupsNi : TkMessage
    {
        /// <summary>
        /// Target ONU MAC Address
        /// </summary>
        [Comment("Target ONU MAC Address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr targetOnu;
        /// <summary>
        /// List of multicast groups
        /// </summary>
        [Comment("List of multicast groups")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkContinuousList<TkTelbezoMulticastGroupBase> groups;
    }
    /// <summary>
    /// A generic holder for a user ID followed by a MAC DA
    /// </summary>
    [Comment("A generic holder for a user ID followed by a MAC DA")]
    public class TkTelbezoMulticastDa : TkAutoConstruct
    {
        /// <summary>
        /// User ID
        /// </summary>
        [Comment("User ID")]
        [MessageField()]
        public UInt16 userID = 0;
        /// <summary>
        /// MAC destination address
        /// </summary>
        [Comment("MAC destination address")]
        [MessageField()]
        public TkMacAddr da;
    }
    /// <summary>
    /// A holder for a user ID followed by a MAC DA and VLAN ID
    /// </summary>
    [Comment("A holder for a user ID followed by a MAC DA and VLAN ID")]
    public class TkTelbezoMulticastDaVid : TkAutoConstruct
    {
        /// <summary>
        /// User ID
        /// </summary>
        [Comment("User ID")]
        [MessageField()]
        public UInt16 userID = 0;
        /// <summary>
        /// MAC destination address
        /// </summary>
        [Comment("MAC destination address")]
        [MessageField()]
        public TkMacAddr da;
        /// <summary>
        /// VLAN ID
        /// </summary>
        [Comment("VLAN ID")]
        [MessageField()]
        public UInt16 vid = 0;
    }
    #endregion
}
