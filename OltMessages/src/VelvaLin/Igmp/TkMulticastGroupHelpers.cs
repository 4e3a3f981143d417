using System;
using MeldeRo;
using AutoPacker;
using System.Collections.Generic;
using Utilities;
using OltMessages.HostUtilities;

namespace VelvaLin.Igmp
{
    //  The distribution of attributes TkMulticastGroupLabel and usage is a little atypical.
    //  Normally, a multicast group can have schema attributes.  However, it seemed too awkward
    //  to have many different types of multicast groups (user-defined) and not know what to do
    //  with a particular instance.  Therefore, the provisioning schema defines only one instance
    //  and the enumeration issues classes with attributes.  This is a little different than a
    //  frame where the provisioning schema defines the layout, and a frame instance instantiates
    //  the definition.
    //  Another issue involves the fact that the message indexing/manipulation classes do not yet
    //  support multiple TkMulticastGroupLabel instances within a single message.
    //  Also, this label is somewhat archaic in the fact that the group can now contain more
    //  than just IPv4 addresses.

    /// <summary>
    /// Classifies multicast group fields by their type mask
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkMulticastGroupClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Holds the TkMulticastGroupType value that picks this field's subclass when unpacking.
        /// </summary>
        public TkMulticastGroupClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        /// <summary>
        /// With no value, this marks the fallback class for mask values that have no matching
        /// subclass.
        /// </summary>
        public TkMulticastGroupClassifierAttribute()
        {
        }
    }

    /// <summary>
    /// Each field is a type mask followed by that type's data; the unpacker picks the subclass from
    /// the mask.
    /// </summary>
    [Comment("Base structure for fields within multicast group labels")]
    [ClassifiedUnpack]
    public class TkMulticastGroupFieldBase:TkAutoConstruct
    {
        /// <summary>
        /// Reading stops at TkMulticastGroupType.End, so a well-formed label ends with that marker.
        /// </summary>
        [MessageField(PackAttributes.List)]
        [Comment("Mask defining which fields are present in the label")]
        [ClassifiedBy(typeof(TkMulticastGroupClassifierAttribute))]
        [ClassifiedListStop(TkMulticastGroupType.End)]
        public TkMulticastGroupType mask;
    }

    /// <summary>
    /// Carries only the mask, so any data that goes with an unknown type is not read.
    /// </summary>
    [Comment("Unknown type of multicast group field")]
    [TkMulticastGroupClassifier()]
    public class TkMulticastGroupFieldUnknown : TkMulticastGroupFieldBase
    {
    }


    [Comment("Multicast group field -- domain ID")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.DomainID)]
    public class TkMulticastGroupFieldDomain : TkMulticastGroupFieldBase
    {
        /// <summary>
        /// Sixteen bits, the same width as domainId in per-domain IGMP provisioning.
        /// </summary>
        [MessageField(PackAttributes.List)]
        [Comment("The domain ID")]
        public UInt16 domainID;
    }

    [Comment("Multicast group field -- VLAN ID")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.Vid)]
    public class TkMulticastGroupFieldVid : TkMulticastGroupFieldBase
    {
        /// <summary>
        /// Stored as sixteen bits.
        /// </summary>
        [MessageField(PackAttributes.List)]
        [Comment("The VLAn ID")]
        public UInt16 vid;
    }

    [Comment("Multicast group field -- IPv4 Source Address")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.IPv4SA)]
    public class TkMulticastGroupFieldIPv4SA : TkMulticastGroupFieldBase
    {
        /// <summary>
        /// Each address subclass holds one address for its masked type.
        /// </summary>
        [MessageField(PackAttributes.List)]
        [Comment("The source address")]
        public TkIpV4Addr sa;
    }

    [Comment("Multicast group field -- IPv4 Destination Address")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.IPv4DA)]
    public class TkMulticastGroupFieldIPv4DA : TkMulticastGroupFieldBase
    {
        [MessageField(PackAttributes.List)]
        [Comment("The destination address")]
        public TkIpV4Addr da;
    }

    [Comment("Multicast group field -- IPv6 Source Address")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.IPv6SA)]
    public class TkMulticastGroupFieldIPv6SA : TkMulticastGroupFieldBase
    {
        /// <summary>
        /// The IPv6 subclasses are separate from IPv4, so one label can hold both.
        /// </summary>
        [MessageField(PackAttributes.List)]
        [Comment("The source address")]
        public TkIpV6Addr sa;
    }

    [Comment("Multicast group field -- IPv6 Destination Address")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.IPv6DA)]
    public class TkMulticastGroupFieldIPv6DA : TkMulticastGroupFieldBase
    {
        [MessageField(PackAttributes.List)]
        [Comment("The destination address")]
        public TkIpV6Addr da;
    }

    [Comment("Multicast group field -- MAC Destination Address")]
    [TkMulticastGroupClassifier(TkMulticastGroupType.MacDA)]
    public class TkMulticastGroupFieldMacDA : TkMulticastGroupFieldBase
    {
        [MessageField(PackAttributes.List)]
        [Comment("The destination address")]
        public TkMacAddr da;
    }
}
