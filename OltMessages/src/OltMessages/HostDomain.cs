/*
 * Declares AutoPacker message and payload types for domains: a version-two domain carrying
 * multicast links made of PathId lists, a domain's selectors, rule paths with their rules,
 * deletion of a list of domain ids, and a listing of all domains with usage counts. Messages that
 * implement the Get, Set, Add or Delete interfaces get their type and id only when the matching
 * SetTo method is called, so one must run before the message is used; HostifDeleteDomains and
 * HostIfGetAllDomains set theirs in the constructor instead. Count fields sit before the arrays
 * they describe and are flagged NotInLength.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// Same layout as DomainMulticastLink, but every field is tagged State instead of Initial and
    /// the paths are PathId values; it has no Equals override.
    /// </summary>
    public class DomainV2MulticastLink : AutoPackable
    {
        [MessageField(PackAttributes.State)]
        public DomainLinkAllocationOption option;

        [MessageField(PackAttributes.State | PackAttributes.NotInLength)]
        public byte floodingPathCount;

        [MessageField(PackAttributes.State | PackAttributes.NotInLength)]
        public byte ipmcPathCount;

        [MessageField(PackAttributes.State)]
        public PathId[] floodingPaths = new PathId[0];

        [MessageField(PackAttributes.State)]
        public PathId[] ipmcPaths = new PathId[0];

        public DomainV2MulticastLink()
        {
        }

        /// <summary>
        /// A null array throws when its Length is read, and a count above 255 wraps in the byte
        /// cast.
        /// </summary>
        public DomainV2MulticastLink(DomainLinkAllocationOption option, PathId[] floodingPaths, PathId[] ipmcPaths)
        {
            this.option = option;
            this.floodingPathCount = (byte)floodingPaths.Length;
            this.floodingPaths = floodingPaths;
            this.ipmcPathCount = (byte)ipmcPaths.Length;
            this.ipmcPaths = ipmcPaths;
        }
    }

    public class HostIfDomainV2 : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.State)]
        public DomainFlags flags;

        [MessageField(PackAttributes.State)]
        public byte downstreamRuleTableSize;

        [MessageField(PackAttributes.State)]
        public byte upstreamRuleTableSize;

        [MessageField(PackAttributes.State)]
        public byte multicastRuleTableSize;

        /// <summary>
        /// Nothing in this class sets linkCount from links, so whoever fills links must also set
        /// this count.
        /// </summary>
        [MessageField(PackAttributes.State | PackAttributes.NotInLength)]
        public byte linkCount;

        /// <summary>
        /// Only usageCount is tagged Ancillary; id is the Key and the rest are State.
        /// </summary>
        [MessageField(PackAttributes.Ancillary)]
        public ushort usageCount;

        [MessageField(PackAttributes.Key)]
        public DomainId id = new DomainId();

        [MessageField(PackAttributes.State)]
        public DomainV2MulticastLink[] links = new DomainV2MulticastLink[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetDomainV2);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetDomainV2);
        }
    }

    public class HostIfDomainSelectors : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
    {
        /// <summary>
        /// A ushort count, so up to 65535 selectors can be described, unlike the byte counts used
        /// for paths; callers set it to match selectors.
        /// </summary>
        [MessageField(PackAttributes.State | PackAttributes.NotInLength)]
        public ushort selectorCount;

        [MessageField(PackAttributes.Key)]
        public DomainId id = new DomainId();

        [MessageField(PackAttributes.State)]
        public DomainSelector[] selectors = new DomainSelector[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetDomainSelectors);
        }

        public void SetToAddMessage()
        {
            SetType(MessageTypes.Add, MessageIds.AddDomainSelectors);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete, MessageIds.DeleteDomainSelectors);
        }
    }

    public class OltRulePath : AutoPackable
    {
        [MessageField(PackAttributes.Initial)]
        public ushort pathIdOffset;

        [MessageField(PackAttributes.Initial | PackAttributes.NotInLength)]
        public byte ruleCount;

        [MessageField(PackAttributes.Initial)]
        public OltRule[] rules = new OltRule[0];
    }

    public class OltMulticastLinkRules : AutoPackable
    {
        /// <summary>
        /// linkOffset is tagged State while the remaining fields of this type are tagged Initial.
        /// </summary>
        [MessageField(PackAttributes.State)]
        public ushort linkOffset;

        [MessageField(PackAttributes.Initial | PackAttributes.NotInLength)]
        public byte floodingPathCount;

        [MessageField(PackAttributes.Initial | PackAttributes.NotInLength)]
        public byte ipmcPathCount;

        [MessageField(PackAttributes.Initial)]
        public OltRulePath[] floodingPaths = new OltRulePath[0];

        [MessageField(PackAttributes.Initial)]
        public OltRulePath[] ipmcPaths = new OltRulePath[0];
    }

    public class HostifDeleteDomains : AutoPackMessage
    {
        /// <summary>
        /// This count carries only NotInLength, without State, unlike the ids array it describes.
        /// </summary>
        [MessageField(PackAttributes.NotInLength)]
        public ushort idCount;

        [MessageField(PackAttributes.State)]
        public DomainId[] ids = new DomainId[0];

        public HostifDeleteDomains()
        {
            SetType(MessageTypes.Delete, MessageIds.DeleteDomains);
        }
    }

    public class DomainInfo : AutoPackable
    {
        [MessageField(PackAttributes.State)]
        public ushort usageCount;

        [MessageField(PackAttributes.State)]
        public DomainId id = new DomainId();
    }

    public class HostIfGetAllDomains : AutoPackMessage
    {
        /// <summary>
        /// No count field precedes this array, and it is flagged ContinueOnlyIfDataLeft together
        /// with Ancillary.
        /// </summary>
        [MessageField(PackAttributes.ContinueOnlyIfDataLeft | PackAttributes.Ancillary)]
        public DomainInfo[] info = new DomainInfo[0];

        public HostIfGetAllDomains()
        {
            SetType(MessageTypes.Get, MessageIds.GetAllDomains);
        }
    }
}
