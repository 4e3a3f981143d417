/*
 * Declares the attribute-described OLT messages for paths, domains, destinations and destination
 * learning limits. Most resources share one pattern: a Get/Set message keyed by an ID flagged for
 * everything but Response; a structure pairing an ID with a usage count; a Get message returning a
 * TkContinuousList of those pairs; and an Action message deleting a TkContinuousList of IDs.
 * Domains have two layouts. TkDomainLegacy carries inline selectors, rules and multicast paths,
 * while TkDomain carries table sizes and multicast path IDs, and TkDomainSelectors edits selector
 * values separately. TkDomainSelectorValue holds the file's only code, reading and writing a
 * 12-bit field inside its value.
 */
using System;
using AutoPacker;
using MeldeRo;
using VelvaLin;
using VelvaLin.Classification;

namespace VelvaLin.Domain
{
	/// <summary>
	/// Entry type for the TkAllPaths list, pairing a path ID with its usage count.
	/// </summary>
	[Comment("A path ID with its usage count")]
	public class TkPathUsage : TkAutoConstruct
	{
		[Comment("Path ID (OLT or host-defined)")]
		[MessageField(PackAttributes.All)]
		public ushort id;
		
		[Comment("Usage count (included only in the get response)")]
		[MessageField(PackAttributes.All)]
		public ushort usageCount;
	}

	/// <summary>
	/// Get message 377 whose only field is flagged Get and Response, so the request needs no key to
	/// list every path.
	/// </summary>
	[TkMessageClassifier(377, MessageTypes.Get)]
	[Comment("Retrieve all paths from the OLT")]
	public class TkAllPaths : TkMessage
	{
		[Comment("Path IDs with their usage counts")]
		[MessageField(PackAttributes.Get | PackAttributes.Response)]
		public TkContinuousList<TkPathUsage> paths;
	}

	[Comment("Delete paths from the OLT")]
	[TkMessageClassifier(378, MessageTypes.Action)]
	public class TkDeletePaths : TkMessage
	{
		/// <summary>
		/// Besides Set and Response, this list carries the LastContinuous flag. TkDeleteDomains and
		/// TkDeleteDestinations use the same field shape under their own message numbers.
		/// </summary>
		[Comment("Path IDs")]
		[MessageField(PackAttributes.Set | PackAttributes.Response | PackAttributes.LastContinuous)]
		public TkContinuousList<ushort> paths;
	}

	/// <summary>
	/// Used inline by TkDomainLegacy, TkDestinationLink and TkDomainSelectors.
	/// </summary>
	[Comment("A single selector value structure")]
	public class TkDomainSelectorValue : TkAutoConstruct
	{
		[Comment("Selector value")]
		[MessageField(PackAttributes.All)]
		public UInt64 value;

		/// <summary>
		/// Example: rightMask 12 ignores bits 0–11, so the compared part starts at bit 12, where
		/// the Cvid0 field begins.
		/// </summary>
		[Comment("Selector value right mask. This is the number of Selector Value bits to ignore from the right.")]
		[MessageField(PackAttributes.All)]
		public byte rightMask;
		
		/// <summary>
		/// Masks bits 12–23 and shifts them down. Example: value 0x123456 → 0x123456 &amp; 0xfff000
		/// = 0x123000 → &gt;&gt; 12 = 0x123.
		/// </summary>
		public ushort GetCvid0()
		{
			return (ushort)((value & 0xfff000) >> 12);
		}
		
		/// <summary>
		/// Replaces bits 12–23 with the low 12 bits of val and leaves every other bit of value
		/// untouched.
		/// </summary>
		public void SetCvid0(ushort val)
		{
			// Clears the old field first; without this, the OR below would merge old and new bits.
			value &= ~(UInt64)0xfff000;
			// The mask drops any bits of val above bit 11. Example: val 0x1ABC → 0x1ABC000 &
			// 0xfff000 = 0xABC000, so Get returns 0xABC.
			value |= ((UInt64)val << 12) & 0xfff000;
		}
	}

	/// <summary>
	/// Legacy form that embeds the rules with each path, up to 8 per path. TkDomainMulticastLink
	/// instead refers to paths by ID only.
	/// </summary>
	[Comment("A multicast path plus the configuration that goes with it")]
	public class TkDomainLegacyMulticastPath : TkAutoConstruct
	{
		[Comment("The path ID")]
		[MessageField(PackAttributes.All)]
		public ushort pathId;

		[MessageField(PackAttributes.All)]
		[Comment("Downstream classification rules")]
		[TkMaxLength(8)]
		public readonly TkCountListU8<TkOltRuleEntry> rules;
	}
	
	[Comment("Provisioning for a single multicast link in a domain")]	
	public class TkDomainLegacyMulticastLink : TkAutoConstruct
	{
		[MessageField(PackAttributes.All)]
		[Comment("Link allocation option")]
		public TkDomainLinkAllocOption allocOption;
		
		/// <summary>
		/// Up to 4 flooding paths and 4 IPMC paths per link, each with up to 8 rules, which is at
		/// most 64 rules per link.
		/// </summary>
		[MessageField(PackAttributes.All)]
		[Comment("Flooding paths and rules")]
		[TkMaxLength(4)]
		public readonly TkCountListU8<TkDomainLegacyMulticastPath> floodingPaths;

		[MessageField(PackAttributes.All)]
		[Comment("IPMC paths and rules")]
		[TkMaxLength(4)]
		public readonly TkCountListU8<TkDomainLegacyMulticastPath> ipmcPaths;
	}

	/// <summary>
	/// Messages 379 (Get) and 380 (Set). id is the key; the other fields use the SetGet flag set
	/// except usageCount.
	/// </summary>
	[TkMessageClassifier(379, MessageTypes.Get)]
	[TkMessageClassifier(380, MessageTypes.Set)]
	[Comment("Manage user-defined domains")]
	public class TkDomainLegacy : TkMessage
	{
		[Comment("Domain ID (user-defined)")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public UInt16 id;
		
		[Comment("Selector type")]
		[MessageField(PackAttributes.SetGet)]
		public TkDomainSelector selectorType;
		
		/// <summary>
		/// Not readonly, unlike the rule lists below, so the whole list can be replaced as well as
		/// edited.
		/// </summary>
		[Comment("Selector values")]
		[MessageField(PackAttributes.SetGet)]
		[TkMaxLength(255)]
		public TkCountListU8<TkDomainSelectorValue> selectorValues;
		
		[Comment("Domain flags")]
		[MessageField(PackAttributes.SetGet)]
		public TkDomainFlags flags;

		[Comment("Downstream domain filter rules")]
		[MessageField(PackAttributes.SetGet)]
		[TkMaxLength(16)]
		public readonly TkCountListU8<TkOltRuleEntry> downstreamRules;

		[Comment("Upstream domain filter rules")]
		[MessageField(PackAttributes.SetGet)]
		[TkMaxLength(16)]
		public readonly TkCountListU8<TkOltRuleEntry> upstreamRules;

		/// <summary>
		/// Up to 4 links, each with up to 8 embedded paths, which is at most 32 multicast paths per
		/// legacy domain.
		/// </summary>
		[Comment("Multicast link provisioning")]
		[MessageField(PackAttributes.SetGet)]
		[TkMaxLength(4)]
		public TkCountListU8<TkDomainLegacyMulticastLink> multicastLinks;

		/// <summary>
		/// Flagged Get only, not Set or Response.
		/// </summary>
		[Comment("Usage count (included oly in the get response)")]
		[MessageField(PackAttributes.Get)]
		public ushort usageCount;
	}

	[Comment("Provisioning for a single multicast link in a domain")]
	public class TkDomainMulticastLink : TkAutoConstruct
	{
		[MessageField(PackAttributes.All)]
		[Comment("Link allocation option")]
		public TkDomainLinkAllocOption allocOption;
		
		[MessageField(PackAttributes.All)]
		[Comment("Flooding paths and rules")]
		[TkMaxLength(4)]
		public readonly TkCountListU8<UInt16> floodingPathIDs;

		[MessageField(PackAttributes.All)]
		[Comment("IPMC paths and rules")]
		[TkMaxLength(4)]
		public readonly TkCountListU8<UInt16> ipmcPathIDs;
	}

	/// <summary>
	/// Messages 548 (Get) and 549 (Set). Rule lists are replaced by three table sizes, and
	/// multicast links reference paths by ID, so paths are managed separately from the domain.
	/// </summary>
	[TkMessageClassifier(548, MessageTypes.Get)]
	[TkMessageClassifier(549, MessageTypes.Set)]
	[Comment("Manage user-defined domains")]
	public class TkDomain : TkMessage
	{
		[Comment("Domain ID (user-defined)")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public UInt16 id;
		
		[Comment("Domain flags")]
		[MessageField(PackAttributes.SetGet)]
		public TkDomainFlags flags;

		/// <summary>
		/// The byte type allows 0–255; the stated range is a rule for callers to keep. The same
		/// holds for the two table sizes below.
		/// </summary>
		[Comment("Downstream domain filter rules table size (4..64)")]
		[MessageField(PackAttributes.SetGet)]
		public byte downstreamTableSize;

		[Comment("Upstream domain filter rules table size (4..64)")]
		[MessageField(PackAttributes.SetGet)]
		public byte upstreamTableSize;

		[Comment("Multicast domain filter rules table size (4..64)")]
		[MessageField(PackAttributes.SetGet)]
		public byte multicastTableSize;
		
		[Comment("Multicast link provisioning")]
		[MessageField(PackAttributes.SetGet)]
		[TkMaxLength(4)]
		public TkCountListU8<TkDomainMulticastLink> multicastLinks;

		[Comment("Usage count (included oly in the get response)")]
		[MessageField(PackAttributes.Get)]
		public ushort usageCount;
	}

	/// <summary>
	/// Entry type for the TkAllDomains list.
	/// </summary>
	[Comment("A domain ID with its usage count")]
	public class TkDomainUsage : TkAutoConstruct
	{
		[Comment("Domain ID (user-defined)")]
		[MessageField(PackAttributes.All)]
		public UInt16 id;

		[Comment("Usage count")]
		[MessageField(PackAttributes.All)]
		public ushort usageCount;
    }

	[TkMessageClassifier(381, MessageTypes.Get)]
	[Comment("Retrieve all domains from the OLT")]
	public class TkAllDomains : TkMessage
	{
		[Comment("Domain IDs with their usage counts")]
		[MessageField(PackAttributes.Get | PackAttributes.Response)]		
		public TkContinuousList<TkDomainUsage> domains;
	}

	/// <summary>
	/// Action message 382; the listed IDs are the only payload.
	/// </summary>
	[Comment("Delete domains from the OLT")]
	[TkMessageClassifier(382, MessageTypes.Action)]
	public class TkDeleteDomains : TkMessage
	{
		[Comment("Domain IDs")]
		[MessageField(PackAttributes.Set | PackAttributes.Response | PackAttributes.LastContinuous)]
		public TkContinuousList<UInt16> domains;
	}

	/// <summary>
	/// Each direction pairs a table size with its own rule list, each list capped at 64 entries by
	/// TkMaxLength.
	/// </summary>
	[Comment("A destination path plus the rules that go with it")]
	public class TkDestinationPath : TkAutoConstruct
	{
		[Comment("The path ID")]
		[MessageField(PackAttributes.All)]
		public ushort pathId;

		[Comment("Downstream table size")]
		[MessageField(PackAttributes.All)]
		public byte downTableSize;
		
		[MessageField(PackAttributes.All)]
		[Comment("Downstream classification rules")]
		[TkMaxLength(64)]
		public readonly TkCountListU8<TkOltRuleEntry> downRules;
		
		[Comment("Upstream table size")]
		[MessageField(PackAttributes.All)]
		public byte upTableSize;
		
		[Comment("Upstream classification rules")]
		[MessageField(PackAttributes.All)]
		[TkMaxLength(64)]
		public readonly TkCountListU8<TkOltRuleEntry> upRules;
	}

	/// <summary>
	/// Identifies a link by MAC address plus an inline selector value, then lists the paths under
	/// it.
	/// </summary>
	[Comment("A link plus that paths that live under it")]
	public class TkDestinationLink : TkAutoConstruct
	{
		[Comment("Logical link label")]
		[MessageField(PackAttributes.All)]
		public TkMacAddr link;
		
		[Comment("Selector value")]
		[MessageField(PackAttributes.All)]
		public TkDomainSelectorValue selectorValue;
		
		[Comment("The set of paths with associated rules")]
		[MessageField(PackAttributes.All)]
		[TkMaxLength(8)]
		public TkCountListU8<TkDestinationPath> paths;
	}

	/// <summary>
	/// Messages 405 (Get) and 406 (Set), keyed by destId. Per the TkMaxLength values, up to 8 links
	/// with up to 8 paths each gives at most 64 paths per destination.
	/// </summary>
	[TkMessageClassifier(405, MessageTypes.Get)]
	[TkMessageClassifier(406, MessageTypes.Set)]
	[Comment("Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port")]
	public class TkDestination : TkMessage
	{
		[Comment("Destination ID (user-defined)")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public UInt16 destId;
		
		[Comment("Domain ID (must correspond to an existing domain)")]
		[MessageField(PackAttributes.Set  | PackAttributes.Get)]
		public UInt16 domainId;
		
		[Comment("The set of links (must all terminate at the same ONU port)")]
		[MessageField(PackAttributes.Set  | PackAttributes.Get)]
		[TkMaxLength(8)]
		public TkCountListU8<TkDestinationLink> links;

		[Comment("Usage count (included oly in the get response)")]
		[MessageField(PackAttributes.Get)]
		public ushort usageCount;
	}

	/// <summary>
	/// Messages 409 (Get) and 410 (Set), keyed by destId. This message keeps its own limits and
	/// options apart from TkDestination.
	/// </summary>
	[TkMessageClassifier(409, MessageTypes.Get)]
	[TkMessageClassifier(410, MessageTypes.Set)]
	[Comment("Specifies L2 learning limits for a Destination")]
	public class TkDestinationLearningControl : TkMessage
	{
		[Comment("Destination ID (must correspond to an existing destination)")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public UInt16 destId;
		
		[Comment("Minimum (guaranteed) learning entries, 0 to turn learning off")]
		[MessageField(PackAttributes.Set  | PackAttributes.Get)]
		public UInt16 minLearningEntries;

		/// <summary>
		/// Example: min 100 with max 200 fits the stated rule. Min 0 turns learning off and pairs
		/// with max 0.
		/// </summary>
		[Comment("Maximum (if available) learning entries, should be 0 if min is 0, > min otherwise")]
		[MessageField(PackAttributes.Set  | PackAttributes.Get)]
		public UInt16 maxLearningEntries;

		[Comment("Learning options")]
		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		public TkDestinationLearningOptions options;
	}

	/// <summary>
	/// Action message 493, carrying only the destination key.
	/// </summary>
	[Comment("Deletes learning config for a destination")]
	[TkMessageClassifier(493, MessageTypes.Action)]
	public class TkDestinationLearningDelete : TkMessage
	{
		[Comment("Destination ID (must correspond to an existing destination)")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public UInt16 destID;
	}
	
	[Comment("A destination ID with its usage count")]
	public class TkDestinationUsage : TkAutoConstruct
	{
		[Comment("Destination ID (user-defined)")]
		[MessageField(PackAttributes.All)]
		public UInt16 id;

		[Comment("Usage count")]
		[MessageField(PackAttributes.All)]
		public ushort usageCount;
	}
	
	/// <summary>
	/// Get message 407, listing destination IDs with usage counts, like TkAllDomains.
	/// </summary>
	[TkMessageClassifier(407, MessageTypes.Get)]
	[Comment("Retrieve all destinations from the OLT")]
	public class TkAllDestinations : TkMessage
	{
		[Comment("Destination IDs with their usage counts")]
		[MessageField(PackAttributes.Get | PackAttributes.Response)]
		public TkContinuousList<TkDestinationUsage> dests;
	}

	/// <summary>
	/// Action message 408, deleting the listed destination IDs.
	/// </summary>
	[TkMessageClassifier(408, MessageTypes.Action)]
	[Comment("Delete destinations from the OLT")]
	public class TkDeleteDestinations : TkMessage
	{
		[Comment("Destination IDs")]
		[MessageField(PackAttributes.Set | PackAttributes.Response | PackAttributes.LastContinuous)]
		public TkContinuousList<UInt16> dests;
	}

	/// <summary>
	/// One class serves three message numbers: 497 Get, 498 Add and 499 Remove. domainID is the
	/// key. The list type differs from TkDomainLegacy.selectorValues and carries no TkMaxLength.
	/// </summary>
	[TkMessageClassifier(497, MessageTypes.Get)]
	[TkMessageClassifier(498, MessageTypes.Add)]
	[TkMessageClassifier(499, MessageTypes.Remove)]
	[Comment("Manage domain selector values independently")]
	public class TkDomainSelectors : TkMessage
	{
		[Comment("Domain ID (user-defined)")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public UInt16 domainID;

		[Comment("Selector values")]
		[MessageField(PackAttributes.Set|PackAttributes.Get)]
		public TkCountListU16<TkDomainSelectorValue> selectorValues;
	}
}
