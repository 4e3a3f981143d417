/*
 * Declares the host-interface messages that configure destinations and destination learning,
 * together with the records a destination is built from. A HostIfDestination holds DestLink
 * entries; each DestLink has a MAC link, a DestinationSelector and DestPathRules, which in turn
 * hold downstream and upstream OltRule arrays. Each array that is preceded by a NO_PACK count
 * field can be resized in step with that count by ICanGetSetLengthHelper.SetLength, while the
 * convenience constructors derive the counts from the arrays they are given. The Equals overrides
 * compare these records field by field, descending from a link to its path rules and from those to
 * individual rules.
 */
using System;
using AutoPacker;

namespace OltMessages
{
    /// <summary>
    /// An IMMEDIATE message with the DeleteDestinationLearningControl id whose only payload is one
    /// destination id.
    /// </summary>
    public class HostIfDeleteDestinationLearningControl : AutoPackMessage
    {
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.DestinationId id = new Utilities.DestinationId();

        public HostIfDeleteDestinationLearningControl()
        {
            SetType(MessageTypes.IMMEDIATE_MESSAGE, MessageIds.DeleteDestinationLearningControl);
        }
    }

    /// <summary>
    /// destId is a bare ushort here rather than a DestinationId. The constructor sets no type, so
    /// SetToGetMessage or SetToSetMessage decides which id the shared field layout is sent under.
    /// </summary>
    public class HostIfDestinationLearningControl : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public ushort destId; // 2 bytes, 16 bits

        [MessageField(PackAttributes.DONT_RESPOND)]
        public ushort minEntries;  // 2 bytes, 16 bits
        [MessageField(PackAttributes.DONT_RESPOND)]
        public ushort maxEntries;  // 2 bytes, 16 bits
        [MessageField(PackAttributes.DONT_RESPOND)]
        public DestLearningOpts options;

        [MessageField(PackAttributes.FOLLOWING_UNPACK_VERIFY)]
        public ushort curEntries;

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_MESSAGE, MessageIds.SetDestinationLearningControl);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_MESSAGE, MessageIds.GetDestinationLearningControl);
        }

        public HostIfDestinationLearningControl()
            : base()
        {
        }
    }

    /// <summary>
    /// neverPackedCount is the NO_PACK count for destIds, so SetLength(msg, "neverPackedCount", n)
    /// keeps the two in step. Assigning destIds directly leaves the count unchanged.
    /// </summary>
    public class HostIfDeleteDestinations : AutoPackMessage
    {
        [MessageField(PackAttributes.NO_PACK)]
        public ushort neverPackedCount = 0;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.DestinationId[] destIds = new Utilities.DestinationId[0];

        public HostIfDeleteDestinations()
        {
            SetType(AutoPacker.MessageTypes.IMMEDIATE_MESSAGE, MessageIds.DeleteDestinations);
        }
    }

    /// <summary>
    /// One entry of HostIfGetAllDestinations, made of a destination id and a 16-bit usage value. id
    /// has no initializer, so it stays null until assigned.
    /// </summary>
    public class DestUsage : AutoPackable
    {
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.DestinationId id;

        [MessageField(PackAttributes.DONT_RESPOND)]
        public ushort usage; // 2 bytes, 16 bits

        public DestUsage()
            : base()
        { }
    }

    /// <summary>
    /// Here the dests array is tagged LENGTH_SIZE_IS_ARRAY_LENGTH instead of being paired with a
    /// separate NO_PACK count field.
    /// </summary>
    public class HostIfGetAllDestinations : AutoPackMessage
    {
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.LENGTH_SIZE_IS_ARRAY_LENGTH)]
        public DestUsage[] dests = new DestUsage[0];

        public HostIfGetAllDestinations()
        {
            SetType(AutoPacker.MessageTypes.GET_MESSAGE, MessageIds.GetAllDestinations);
        }

    }

    /// <summary>
    /// Holds the rules for one path: for each direction there is a table size and a NO_PACK rule
    /// count, and each count is followed directly by its rule array, as
    /// ICanGetSetLengthHelper.SetLength expects.
    /// </summary>
    public class DestPathRules : AutoPackable
    {
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.PathId pathId = new Utilities.PathId();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public byte dnTableSize;
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public byte dnRuleCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public OltMessages.OltRule[] dnRules = new OltRule[0];
        [MessageField(PackAttributes.DONT_RESPOND)]
        public byte upTableSize;
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public byte upRuleCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public OltMessages.OltRule[] upRules = new OltRule[0];

        public DestPathRules()
            : base()
        { }

        /// <summary>
        /// Counts are taken from the array lengths and cast to byte, so they wrap above 255; for
        /// example, 300 rules give a count of 44. The table sizes are stored exactly as passed.
        /// </summary>
        public DestPathRules(Utilities.PathId pathId, byte dnTableSize, OltRule[] dnRules, byte upTableSize, OltRule[] upRules)
        {
            this.pathId = pathId;
            this.dnRuleCount = (byte)dnRules.Length;
            this.dnRules = dnRules;
            this.upRuleCount = (byte)upRules.Length;
            this.upRules = upRules;
            this.dnTableSize = dnTableSize;
            this.upTableSize = upTableSize;
        }

        /// <summary>
        /// Returns true only for another DestPathRules with the same pathId (by PathId's ==
        /// operator), the same counts and table sizes, and rules that match pairwise by
        /// OltRule.Equals up to each count. Rules past the counts are not examined.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DestPathRules)
            {
                DestPathRules objRules = obj as DestPathRules;
                if (this.pathId == objRules.pathId &&
                    this.dnRuleCount == objRules.dnRuleCount &&
                    objRules.upRuleCount == this.upRuleCount &&
                    this.dnTableSize == objRules.dnTableSize &&
                    objRules.upTableSize == this.upTableSize)
                {
                    for (int dnRuleIndex = 0; dnRuleIndex < this.dnRuleCount; dnRuleIndex++)
                    {
                        if (!this.dnRules[dnRuleIndex].Equals(objRules.dnRules[dnRuleIndex]))
                        {
                            return false;
                        }
                    }
                    for (int upRuleInd = 0; upRuleInd < this.upRuleCount; upRuleInd++)
                    {
                        if (!this.upRules[upRuleInd].Equals(objRules.upRules[upRuleInd]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class DestinationSelector : AutoPackable
    {
        [MessageField(PackAttributes.DONT_RESPOND)]
        public ulong selector; // 8 bytes
        [MessageField(PackAttributes.DONT_RESPOND)]
        public byte mask;

        public DestinationSelector()
            : base()
        { }

        public DestinationSelector(ulong selector, byte mask)
        {
            this.selector = selector;
            this.mask = mask;
        }

        /// <summary>
        /// Two selectors are equal when both the 64-bit selector and the mask byte match; any other
        /// object type yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DestinationSelector)
            {
                DestinationSelector objSelector = obj as DestinationSelector;
                return this.selector == objSelector.selector &&
                       this.mask == objSelector.mask;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class DestLink : AutoPackable
    {
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.MacAddress link = new Utilities.MacAddress();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public DestinationSelector selector = new DestinationSelector();
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public byte pathCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public DestPathRules[] pathRules = new DestPathRules[0];

        public DestLink()
            : base()
        {
        }
        /// <summary>
        /// pathCount comes from paths.Length cast to byte, as in DestPathRules, so it wraps above
        /// 255.
        /// </summary>
        public DestLink(Utilities.MacAddress link, DestinationSelector selector, DestPathRules[] paths)
        {
            this.link = link;
            this.pathCount = (byte)paths.Length;
            this.pathRules = paths;
            this.selector = selector;
        }

        /// <summary>
        /// Compares the link with MacAddress's == operator and checks that the path counts match,
        /// then calls DestPathRules.Equals on each path in order and stops at the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DestLink)
            {
                DestLink destObj = obj as DestLink;
                if (destObj.link == this.link &&
                    this.pathCount == destObj.pathCount)
                {
                    for (int pathInd = 0; pathInd < this.pathCount; pathInd++)
                    {
                        if (!this.pathRules[pathInd].Equals(destObj.pathRules[pathInd]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// The top-level destination message holds a destination id, a domain id and a NO_PACK
    /// linkCount directly before links. SetLength(msg, "linkCount", 3) on a fresh instance sets
    /// linkCount to 3 and grows links to three new DestLink objects.
    /// </summary>
    public class HostIfDestination : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.DomainId domainId = new Utilities.DomainId();
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public byte linkCount = 0;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public DestLink[] links = new DestLink[0];

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_MESSAGE, MessageIds.SetDestination);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_MESSAGE, MessageIds.GetDestination);
        }

        public HostIfDestination()
            : base()
        {
        }
    }
}
