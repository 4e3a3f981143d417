/*
 * Defines the IGMP parameter message: a fixed run of unsigned fields, 16-bit except the two 32-bit
 * bandwidth fields, all marked little-endian, then an IP address and an optional trailing options
 * word built from HxIgmpOptionBits. A new message starts as a get request with every field at its
 * default. SetToSetMessage turns the same instance into a set request without touching any values.
 * ApplyDefaults holds the only table of default values, and DefaultValues and the constructor both
 * reach it. IgmpFrameType and IgmpStatsFlags are declared alongside but are not referenced by the
 * message class.
 */
using System;
using Utilities;
using AutoPacker;
#pragma warning disable 1591
namespace OltMessages
{
    /// <summary>
    /// Bit flags for the trailing options word; values may be OR'd together.
    /// </summary>
    [Flags]
    public enum HxIgmpOptionBits : ushort
    {
        HxIgmpOptNone             = 0,      /* No options */
        /// <summary>
        /// Each option is its own bit, so turning on IGMP checksum validation and dropping
        /// unmanaged IGMP gives 1 | 4 = 5.
        /// </summary>
        HxIgmpOptValidateIgmpCsum = 1 << 0, /* Validate IGMP checksum */
        HxIgmpOptValidateIpCsum   = 1 << 1, /* Validate IP checksum */
        HxIgmpOptDropUnmanagedIgmp= 1 << 2, /* Drop IGMP traffic if a specific line on a VLAN is not being managed */
    }

    /// <summary>
    /// Values run from 0 to 6 with no gaps, and AllOtherTypes is the last.
    /// </summary>
    public enum IgmpFrameType
    {
        ReceivedReport = 0,
        ReceivedQuery = 1,
        ReceivedLeave = 2,
        GeneratedReport = 3,
        GeneratedQuery = 4,
        GeneratedLeave = 5,
        AllOtherTypes = 6,
    }

    [Flags]
    public enum IgmpStatsFlags : uint
    {
        None = 0,
        /// <summary>
        /// Reset is bit 0 (value 1), so None and Reset are the only two values this type names.
        /// </summary>
        Reset = 1 << 0,
    }

    /// <summary>
    /// One class serves as both the get and the set request; the message id set by the last SetTo
    /// call decides which one it is.
    /// </summary>
    public class IgmpManagementMessage : AutoPackMessage, IGetMessage, ISetMessage, INoLabel
    {
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 maxIgmpGroups;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 RobustnessCount;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 QueryInterval;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 QueryResponseTimeout;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 QueryMessageMaxImumResponseTime;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 StartupQueryCount;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 StartupQueryInterval;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 LastMemberQueryCount;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 LastMemberQueryInterval;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 LastMemberQueryMessageMaxRespTime;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 RetransmitCount;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 ReTransmitInterval;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 VLANTag;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 NumberOfQueues;

        /// <summary>
        /// These two are the only 32-bit fields, so each takes four bytes where the others take
        /// two.
        /// </summary>
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt32 IgmpSlaMinBandwidth;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt32 IgmpSlaMaxBandwidth;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 DelaySensitive;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 MaxBurstSize;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public IpAddress IpAddress;

        /// <summary>
        /// Read only if at least two bytes remain, so replies that end before it still parse and
        /// flags keeps its prior value.
        /// </summary>
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        [MessageContinueOnlyIfDataLeft(2)]
        public HxIgmpOptionBits flags;

        /// <summary>
        /// Returns a new instance on each access, so changing it leaves later results unaffected.
        /// </summary>
        public static IgmpManagementMessage DefaultValues
        {
            get
            {
                // The constructor has already made this a get request and filled in the defaults.
                IgmpManagementMessage ret = new IgmpManagementMessage();
                ret.ApplyDefaults();
                return ret;
            }
        }

        /// <summary>
        /// Overwrites every field, including any values already read or set.
        /// </summary>
        public void ApplyDefaults()
        {
            IgmpManagementMessage msg = this;

            //set the default values
            msg.maxIgmpGroups = 0;
            msg.RobustnessCount = 2;
            msg.QueryInterval = 12500;
            msg.QueryResponseTimeout = 1001;
            msg.QueryMessageMaxImumResponseTime = 100;
            msg.StartupQueryCount = 2;
            msg.StartupQueryInterval = 3125;
            msg.LastMemberQueryCount = 2;
            msg.LastMemberQueryInterval = 110;
            msg.LastMemberQueryMessageMaxRespTime = 10;
            msg.RetransmitCount = 0;
            msg.ReTransmitInterval = 1000;
            msg.VLANTag = 0;
            msg.NumberOfQueues = 4;
            // By default the minimum and maximum bandwidth are equal.
            msg.IgmpSlaMinBandwidth = 100000;
            msg.IgmpSlaMaxBandwidth = 100000;
            msg.DelaySensitive = 0;
            msg.MaxBurstSize = 2;
            // The type and the field share the name IpAddress, and C# resolves new IpAddress to
            // the type here.
            msg.IpAddress = new IpAddress(0);
            // With the default, no option bits are set, so none of the checksum checks or drops
            // are on.
            msg.flags = HxIgmpOptionBits.HxIgmpOptNone;
        }

        public IgmpManagementMessage()
        {
            // Type is set first; ApplyDefaults touches only the field values.
            SetToGetMessage();
            ApplyDefaults();
        }

        #region ISetMessage Members

        public void SetToGetMessage()
        {
            // Both requests use the same unsigned little-endian type flags, so the field layout
            // stays the same whichever id is chosen.
            SetType(MessageTypes.Unsigned | MessageTypes.UseLE, MessageIds.GetIGMPParameters);
        }

        /// <summary>
        /// Only the message id differs from SetToGetMessage; every field value is left as it was.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.Unsigned | MessageTypes.UseLE, MessageIds.SetIGMPParameters);
        }
        #endregion
    }
}
