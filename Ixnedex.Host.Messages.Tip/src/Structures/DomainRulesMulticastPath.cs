namespace Ixnedex.Host.Messages.Tip.Structures {
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;


/// <summary>
///  Rules to be applied on packets coming from OLT to OLTUnits.
/// </summary>
public sealed class DomainRulesMulticastPath
 : PackableBase, ICustomType, IBytePackable,
   IPackable, IHasByteLength, ICloneable,
   IEquatable<@DomainRulesMulticastPath>
{
	/// <summary>
	/// Wire layout: PathOffset (2 bytes), rule count (1), then each rule; there is no trailing
	/// reserved byte.
	/// </summary>
	private UInt16 @pathOffset;
	private BoundedList<@OltRuleEntry> @rules;



	/// <summary>
	///  Initializes a new <see cref="DomainRulesMulticastPath"/> instance.
	/// </summary>
	public DomainRulesMulticastPath()
	 : base()
	{
		this.@pathOffset = 0;
		// Up to 8 rules; the Rules setter requires these same bounds.
		this.@rules = new BoundedList<@OltRuleEntry>(-1, 8);
	}


	/// <summary>
	///  Initializes a new <see cref="DomainRulesMulticastPath"/> instance.
	/// </summary>
	/// <param name="pathOffset">
	///  The value for <see cref="PathOffset"/>.
	/// </param>
	/// <param name="rules">
	///  The values to populate <see cref="Rules"/> with.
	/// </param>
	public DomainRulesMulticastPath(
		UInt16 pathOffset,
		IEnumerable<@OltRuleEntry> rules)
	 : this()
	{
		this.@PathOffset = pathOffset;
		this.@Rules.AddRange(rules);
	}



	/// <summary>
	///  Path offset within the link's list of multicast paths.
	/// </summary>
	public UInt16 @PathOffset {
		get {
			return this.@pathOffset;
		}
		set {
			this.@pathOffset = value;
		}
	}


	/// <summary>
	///  Number of elements in Rules.
	/// </summary>
	public Byte @RulesCount {
		get {
			// Unchecked byte cast; the cap of 8 keeps it in range.
			return unchecked((byte)(this.Rules.Count));
		}
	}


	/// <summary>
	///  Downstream classification rules.
	/// </summary>
	public BoundedList<@OltRuleEntry> @Rules {
		get {
			return this.@rules;
		}
		set {
			if (value == null) {
				throw new ArgumentNullException();
			}
			if (value.MinimumEntries != this.rules.MinimumEntries
			 || value.MaximumEntries != this.rules.MaximumEntries)
			{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			}
			this.@rules = value;
		}
	}



	/// <summary>
	///  Determines whether this instance is equal to another instance.
	/// </summary>
	/// <returns>
	///  True if the instances are equal, false if they are not.
	/// </returns>
	public Boolean Equals(@DomainRulesMulticastPath other) {
		if (other == null) {
			return false;
		}
		return (this.PathOffset.Equals(other.PathOffset)
		     && this.Rules.EntriesEqual(other.Rules));
	}


	/// <inheritdoc/>
	public override void Pack(BinaryWriter writer) {
		writer.Write(this.@PathOffset);
		// The count is written first so Unpack can read the matching number of rules.
		writer.Write(this.@RulesCount);
		for (Int32 i = 0; i < this.Rules.Count; ++i) {
			this.Rules[i].Pack(writer);
		}
	}


	/// <summary>
	///  Clones the current <see cref="DomainRulesMulticastPath"/> instance.
	/// </summary>
	/// <returns>
	///  The cloned <see cref="DomainRulesMulticastPath"/>.
	/// </returns>
	public new @DomainRulesMulticastPath Clone() {
		@DomainRulesMulticastPath clone = new DomainRulesMulticastPath();
		clone.@PathOffset = this.@PathOffset;
		// Clones the rule list so the copy is independent of the original list object.
		clone.@Rules = this.Rules.Clone();
		return clone;
	}



	/// <summary>
	/// A path with no rules is 3 bytes; each rule adds its own length.
	/// </summary>
	public Int32 GetByteLength() {
		Int32 length;
		length = 0;
		length += 2;
		++length;
		for (Int32 i = 0; i < this.Rules.Count; ++i) {
			length += this.Rules[i].GetByteLength();
		}
		return length;
	}


	/// <inheritdoc/>
	public override void Unpack(BinaryReader reader) {
		this.@PathOffset = reader.ReadUInt16();
		Byte @rulesCount = reader.ReadByte();
		// Existing rules are dropped so the unpacked state matches the bytes alone.
		this.Rules.Clear();
		while (this.Rules.Count < @rulesCount) {
			Ixnedex.Host.Messages.Tip.Structures.OltRuleEntry modelInstance = new Ixnedex.Host.Messages.Tip.Structures.OltRuleEntry();
			modelInstance.Unpack(reader);
			this.Rules.Add(modelInstance);
		}
	}



	Object ICloneable.Clone() {
		return this.Clone();
	}
}
}
