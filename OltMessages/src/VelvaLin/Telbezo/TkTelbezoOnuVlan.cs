using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Generic VLAN mode parameters structure
    /// </summary>
    [Comment("Generic VLAN mode parameters structure")]
    [ClassifiedUnpack]
    public class TkTelbezoOnuPortVlanTlv : TkAutoConstruct
    {
        /// <summary>
        /// VLAN mode selector
        /// </summary>
        [Comment("VLAN mode selector")]
        [ClassifiedBy(typeof(TkTelbezoOnuPortVlanClassifierAttribute))]
        [MessageField()]
        public TkTelbezoOnuPortVlanMode mode;
    }
    /// <summary>
    /// Parameters for transparent port VLAN mode
    /// </summary>
    [Comment("Parameters for transparent port VLAN mode")]
    [TkTelbezoOnuPortVlanClassifier(TkTelbezoOnuPortVlanMode.Transparent)]
    public class TkTelbezoOnuPortVlanTransparent : TkTelbezoOnuPortVlanTlv
    {
    }
    /// <summary>
    /// Parameters for tag port VLAN mode
    /// </summary>
    [Comment("Parameters for tag port VLAN mode")]
    [TkTelbezoOnuPortVlanClassifier(TkTelbezoOnuPortVlanMode.Tag)]
    public class TkTelbezoOnuPortVlanTag : TkTelbezoOnuPortVlanTlv
    {
        /// <summary>
        /// VLAN EtherType
        /// </summary>
        [Comment("VLAN EtherType")]
        [MessageField()]
        public UInt16 vlanEtherType = 0;
        /// <summary>
        /// VLAN tag
        /// </summary>
        [Comment("VLAN tag")]
        [MessageField()]
        public TkVlanTag vlanTag;
    }
    /// <summary>
    /// A single VLAN tag translation
    /// </summary>
    [Comment("A single VLAN tag translation")]
    public class TkTelbezoOnuPortVlanTranslation : TkAutoConstruct
    {
        /// <summary>
        /// Old VLAN EtherType
        /// </summary>
        [Comment("Old VLAN EtherType")]
        [MessageField()]
        public UInt16 vlanEtherTypeOld = 0;
        /// <summary>
        /// Old VLAN tag
        /// </summary>
        [Comment("Old VLAN tag")]
        [MessageField()]
        public TkVlanTag vlanTagOld;
        /// <summary>
        /// New VLAN EtherType
        /// </summary>
        [Comment("New VLAN EtherType")]
        [MessageField()]
        public UInt16 vlanEtherTypeNew = 0;
        /// <summary>
        /// New VLAN tag
        /// </summary>
        [Comment("New VLAN tag")]
        [MessageField()]
        public TkVlanTag vlanTagNew;
    }
    /// <summary>
    /// Parameters for translate port VLAN mode
    /// </summary>
    [Comment("Parameters for translate port VLAN mode")]
    [TkTelbezoOnuPortVlanClassifier(TkTelbezoOnuPortVlanMode.Translate)]
    public class TkTelbezoOnuPortVlanTranslate : TkTelbezoOnuPortVlanTlv
    {
        /// <summary>
        /// Default VLAN EtherType
        /// </summary>
        [Comment("Default VLAN EtherType")]
        [MessageField()]
        public UInt16 defaultEtherType = 0;
        /// <summary>
        /// Default VLAN tag
        /// </summary>
        [Comment("Default VLAN tag")]
        [MessageField()]
        public TkVlanTag defaultTag;
        /// <summary>
        /// VLAN translations
        /// </summary>
        [Comment("VLAN translations")]
        [MessageField()]
        public readonly TkContinuousList<TkTelbezoOnuPortVlanTranslation> translations;
    }

    /// <summary>
    /// Parameters for unknown port VLAN modes
    /// </summary>
    [Comment("Parameters for unknown port VLAN modes")]
    [TkTelbezoOnuPortVlanClassifier]
    public class TkTelbezoOnuPortVlanUnknown : TkTelbezoOnuPortVlanTlv
    {
    }

    /// <summary>
    /// Manage ONU port VLAN configuration
    /// </summary>
    [Comment("Manage ONU port VLAN configuration")]
    [TkMessageClassifier(272, MessageTypes.Get)]
    [TkMessageClassifier(273, MessageTypes.Set)]
    public class TkTelbezoOnuPortVlan : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Port VLAN configuration
        /// </summary>
        [Comment("Port VLAN configuration")]
        [MessageField(PackAttributes.Payload)]
        public TkTelbezoOnuPortVlanTlv config;
    }
}
