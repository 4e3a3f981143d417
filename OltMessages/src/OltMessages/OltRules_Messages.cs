/*
 * Defines packable request and reply messages that read, write or remove rule tables held for a
 * terminal port or link, for a domain, and for a destination, plus the nested record types that
 * make up those tables. A caller chooses the operation by calling one of a message's SetTo
 * methods, each of which only calls SetType with a message type and id, then fills the
 * MessageField members that AutoPacker packs. Domain rules nest links, whose flooding and ipmc
 * paths each carry rules. Destination rules nest links, whose paths each carry downstream and
 * upstream rules. Every array count is a byte sent ahead of its array.
 */
using System;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// Rules for one terminal port or link. The rule count is sent before the array and sizes it when
    /// a reply is read, but is not derived from it here.
    /// </summary>
    public class HostIfOltPortLinkRules : AutoPackMessage, IGetMessage, ISetMessage, IDeleteMessage
    {
        /// <summary>
        /// Each of the three SetTo methods only stamps a type and id through SetType, so query, set
        /// and delete all share one field layout.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.QUERY, MessageIds.GetOltPortOrLinkRules);
        }
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET, MessageIds.SetOltPortOrLinkRules);
        }
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DELETE, MessageIds.DeleteOltPortOrLinkRules);
        }
        /// <summary>
        /// Defaults to a tagged port label built from PortLabel.Default, so a fresh message has a
        /// non-null label. Because the field is declared as TaggedLabel, other label subtypes can
        /// be assigned.
        /// </summary>
        [MessageField(PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public TaggedLabel oltPortOrLink = new OltTaggedPortLabel(PortLabel.Default);
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT)]
        public OltRuleGlobalFlags flags;
        /// <summary>
        /// Held in a byte, so at most 255 rules can be described. A caller sending three rules sets
        /// this to 3 itself.
        /// </summary>
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.CountField)]
        public byte ruleCount;
        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public OltRule[] rules = new OltRule[0];
               
    }
    /// <summary>
    /// One path of a domain link, identified by its offset and carrying its own rules. Unlike the
    /// message classes, these fields carry only NETWORK_BYTE_ORDER, and the count is not marked
    /// CountField.
    /// </summary>
    public class OltDomainLinkPathRules : AutoPackable
    {
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public ushort pathOffset;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public byte ruleCount;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public OltRule[] rules = new OltRule[0];

        /// <summary>
        /// Leaves pathOffset and ruleCount at zero with an empty rules array, so the count and the
        /// array agree.
        /// </summary>
        public OltDomainLinkPathRules()
        {
        }
        /// <summary>
        /// Sets the count from the array; more than 255 rules wrap in the byte.
        /// </summary>
        public OltDomainLinkPathRules(ushort pathOffset, OltRule[] rules)
        {
            this.pathOffset = pathOffset;
            // Worked case: 300 rules gives (byte)300 = 44. A null array throws here, after
            // pathOffset has already been set.
            this.ruleCount = (byte)rules.Length;
            this.rules = rules;
        }
    }
            
    /// <summary>
    /// One link of a domain with two path groups, flooding and ipmc. Both counts come before both
    /// arrays in field order.
    /// </summary>
    public class DomainMulticastLinkRules : AutoPackable
    {
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public ushort linkOffset;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public byte floodingPathCount;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public byte ipmcPathCount;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public OltDomainLinkPathRules[] floodingPaths = new OltDomainLinkPathRules[0];
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public OltDomainLinkPathRules[] ipmcPaths = new OltDomainLinkPathRules[0];

        public DomainMulticastLinkRules() { }

        /// <summary>
        /// Both path counts are taken from the array lengths at construction; they are not updated
        /// if the arrays are later replaced.
        /// </summary>
        public DomainMulticastLinkRules(ushort linkOffset,
                                OltDomainLinkPathRules[] flooding,
                                OltDomainLinkPathRules[] ipmc)
        {
            this.linkOffset = linkOffset;
            // A null flooding or ipmc array throws a NullReferenceException partway through,
            // leaving linkOffset already assigned.
            this.floodingPathCount = (byte)flooding.Length;
            this.floodingPaths = flooding;
            this.ipmcPathCount = (byte)ipmc.Length;
            this.ipmcPaths = ipmc;
        }

    }

    /// <summary>
    /// Rules for a domain; each count must match the length of its array, which this class does not
    /// enforce.
    /// </summary>
    public class HostIfOltDomainRules : AutoPackMessage, IGetMessage, ISetMessage, IDeleteMessage
    {
        /// <summary>
        /// Domain rules use SET to write, whereas destination rules use ADD.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.QUERY, MessageIds.GetOltDomainRules);
        }
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DELETE, MessageIds.DeleteOltDomainRules);
        }
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET, MessageIds.SetOltDomainRules);
        }
        [MessageField(PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public ushort domainId;
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT)]
        public OltRuleGlobalFlags flags;
        /// <summary>
        /// The downstream, upstream and link counts are each a byte placed directly before the
        /// array they describe, so each list holds at most 255 entries.
        /// </summary>
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.CountField)]
        public byte downstreamRuleCount;
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public OltRule[] downstreamRules = new OltRule[0];
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.CountField)]
        public byte upstreamRuleCount;
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public OltRule[] upstreamRules = new OltRule[0];
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.CountField)]
        public byte linkCount;
        /// <summary>
        /// Each entry nests flooding and ipmc paths, each of which in turn holds rules.
        /// </summary>
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public DomainMulticastLinkRules[] links = new DomainMulticastLinkRules[0];

    }

    /// <summary>
    /// One link of a destination's rules, made up of per-path entries. Its fields are marked OUTPUT
    /// only.
    /// </summary>
    public class DestRulesLink : AutoPackable
    {
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.OUTPUT)]
        public ushort linkOffset;
        [MessageField(PackAttributes.OUTPUT | PackAttributes.CountField)]
        public byte pathCount;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.OUTPUT)]
        public DestRulesOffsetPath[] pathRules = new DestRulesOffsetPath[0];
        public DestRulesLink()
        {
        }
        public DestRulesLink(ushort linkOffset, DestRulesOffsetPath[] paths)
        {
            this.linkOffset = linkOffset;
            // The count is derived from the array here, with the same byte wrap above 255.
            this.pathCount = (byte)paths.Length;
            this.pathRules = paths;
        }
        /// <summary>
        /// Equal only when offset, count and each path match in order; a count larger than either
        /// array throws.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or differently typed argument fails this test and falls through to return
            // false.
            if (obj is DestRulesLink)
            {
                DestRulesLink passIn = obj as DestRulesLink;
                // The offset and count are compared before any path, so a mismatch there returns
                // false without touching the arrays.
                if (passIn.linkOffset == this.linkOffset && pathCount == passIn.pathCount)
                {
                    // Only the first pathCount entries are compared. Two links with count 1 and
                    // arrays of lengths 1 and 2 are equal if their first paths match.
                    for (int i = 0; i < pathCount; i++)
                    {
                        // Relies on DestRulesOffsetPath.Equals, so equality goes down to
                        // individual rules.
                        if (!pathRules[i].Equals(passIn.pathRules[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Hash stays by reference, so equal instances can hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// One path within a destination link, holding downstream rules and then upstream rules, each
    /// preceded by its byte count.
    /// </summary>
    public class DestRulesOffsetPath : AutoPackable
    {
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.OUTPUT)]
        public ushort pathOffset;
        [MessageField(PackAttributes.OUTPUT | PackAttributes.CountField)]
        public byte dnRuleCount;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.OUTPUT)]
        public OltRule[] dnRules = new OltRule[0];
        [MessageField(PackAttributes.OUTPUT | PackAttributes.CountField)]
        public byte upRuleCount;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.OUTPUT)]
        public OltRule[] upRules = new OltRule[0];
        public DestRulesOffsetPath()
        {
        }
        /// <summary>
        /// Both counts are taken from the array lengths, and a null array throws at its Length
        /// read.
        /// </summary>
        public DestRulesOffsetPath(ushort pathOffset, OltRule[] dnRules, OltRule[] upRules)
        {
            this.pathOffset = pathOffset;
            this.dnRuleCount = (byte)dnRules.Length;
            this.dnRules = dnRules;
            this.upRuleCount = (byte)upRules.Length;
            this.upRules = upRules;
        }
        /// <summary>
        /// Compares offset, both counts and each rule in order.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DestRulesOffsetPath)
            {
                DestRulesOffsetPath passIn = obj as DestRulesOffsetPath;
                // All three header values must match before any rule is compared. Up to
                // dnRuleCount and upRuleCount entries are then checked, using this instance's
                // counts for both sides.
                if (this.pathOffset == passIn.pathOffset && this.dnRuleCount == passIn.dnRuleCount && passIn.upRuleCount == this.upRuleCount)
                {
                    for (int i = 0; i < dnRuleCount; i++)
                    {
                        // Rule comparison uses OltRule's own Equals. Entries past the counts are
                        // ignored.
                        if (!dnRules[i].Equals(passIn.dnRules[i]))
                        {
                            return false;
                        }
                    }
                    for (int i = 0; i < upRuleCount; i++)
                    {
                        if (!upRules[i].Equals(passIn.upRules[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// As with DestRulesLink, hashing stays with the base implementation and does not follow
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Destination rules grouped by link and path.
    /// </summary>
    public class HostIfOltDestinationRules : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
    {
        /// <summary>
        /// Writing destination rules uses the ADD type, unlike the SET used by the port and domain
        /// messages.
        /// </summary>
        public void SetToAddMessage()
        {
            SetType(MessageTypes.ADD, MessageIds.AddOltDestinationRules);
        }
        public void SetToGetMessage()
        {
            SetType(MessageTypes.QUERY, MessageIds.GetOltDestinationRules);
        }
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DELETE, MessageIds.DeleteOltDestinationRules);
        }
        [MessageField(PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public DestinationId destId = new DestinationId();
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT)]
        public OltRuleGlobalFlags flags;
        /// <summary>
        /// Marked OUTPUT but not INPUT, while links carries both flags.
        /// </summary>
        [MessageField(PackAttributes.OUTPUT | PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.CountField)]
        public byte linkCount;
        [MessageField(PackAttributes.OUTPUT | PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER)]
        public DestRulesLink[] links = new DestRulesLink[0];


    }
}
