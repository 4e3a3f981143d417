/*
 * Get or Set request for one domain, keyed by domainId. It describes the domain's selectors,
 * flags, downstream and upstream rule lists and multicast links. The selectors array follows its
 * own count directly. The counts for both rule lists and the links are grouped in the header, and
 * their arrays come after usageCount at the end. Both SetLength overloads forward to
 * ICanGetSetLengthHelper with this instance.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfDomainGetSet : AutoPackMessage, IGetMessage, ISetMessage, ICanSetCountAndArrayLength
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetDomain);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetDomain);
    }

    public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
    {
        ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
    }

    public void SetLength(string countFieldName, int newLength)
    {
        ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
    }

    [MessageField(MessageFieldAttribute.sUInt16|MessageFieldAttribute.Label)]
    public ushort domainId;
    [MessageField(MessageFieldAttribute.Byte)]
    public DomainSelectorType selectorType;
    /// <summary>
    /// Counts the selectors array declared directly after it.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte|MessageFieldAttribute.PayloadCount)]
    public byte selectorCount;
    [MessageField(MessageFieldAttribute.Struct)]
    public DomainSelector[] selectors = new DomainSelector[0];
    [MessageField(MessageFieldAttribute.Byte)]
    public DomainFlags flags;
    /// <summary>
    /// With the two counts after it, this is one of three byte-wide counts for downstreamRules,
    /// upstreamRules and links, declared in that same order. Each starts at zero, matching the
    /// empty arrays below.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte downstreamRuleCount;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte upstreamRuleCount;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte linkCount;
    /// <summary>
    /// Flagged IdentifierUser and placed between the counts and the arrays they describe.
    /// </summary>
    [MessageField(MessageFieldAttribute.sUInt16 | MessageFieldAttribute.IdentifierUser)]
    public ushort usageCount;

    [MessageField(MessageFieldAttribute.Array)]
    public OltRule[] downstreamRules = new OltRule[0];
    [MessageField(MessageFieldAttribute.Array)]
    public OltRule[] upstreamRules = new OltRule[0];
    [MessageField(MessageFieldAttribute.Array)]
    public DomainMulticastLink[] links = new DomainMulticastLink[0];
}
}
