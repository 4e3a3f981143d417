namespace Ixnedex.Host.Messages.Tip.Structures {
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;


/// <summary>
///  Rules for a single multicast link within a domain.
/// </summary>
public sealed class DomainRulesMulticastLink
 : PackableBase, ICustomType, IBytePackable,
   IPackable, IHasByteLength, ICloneable,
   IEquatable<@DomainRulesMulticastLink>
{
	/// <summary>
	/// Wire layout: LinkOffset (2 bytes), path count (1), each path, Reserved (1).
	/// </summary>
	private UInt16 @linkOffset;
	private BoundedList<@DomainRulesMulticastPath> @floodingPaths;
	private Byte @reserved;



	/// <summary>
	///  Initializes a new <see cref="DomainRulesMulticastLink"/> instance.
	/// </summary>
	public DomainRulesMulticastLink()
	 : base()
	{
		this.@linkOffset = 0;
		// Minimum -1 and maximum 4; the FloodingPaths setter only accepts lists with these same
		// bounds.
		this.@floodingPaths = new BoundedList<@DomainRulesMulticastPath>(-1, 4);
		this.@reserved = 0;
	}


	/// <summary>
	///  Initializes a new <see cref="DomainRulesMulticastLink"/> instance.
	/// </summary>
	/// <param name="linkOffset">
	///  The value for <see cref="LinkOffset"/>.
	/// </param>
	/// <param name="floodingPaths">
	///  The values to populate <see cref="FloodingPaths"/> with.
	/// </param>
	/// <param name="reserved">
	///  The value for <see cref="Reserved"/>.
	/// </param>
	public DomainRulesMulticastLink(
		UInt16 linkOffset,
		IEnumerable<@DomainRulesMulticastPath> floodingPaths,
		Byte reserved)
	 : this()
	{
		this.@LinkOffset = linkOffset;
		// AddRange goes through the bounded list, so more than 4 paths are subject to its limit.
		this.@FloodingPaths.AddRange(floodingPaths);
		this.@Reserved = reserved;
	}



	/// <summary>
	///  Link offset within the domain's list of multicast links.
	/// </summary>
	public UInt16 @LinkOffset {
		get {
			return this.@linkOffset;
		}
		set {
			this.@linkOffset = value;
		}
	}


	/// <summary>
	///  Number of elements in Flooding Paths.
	/// </summary>
	public Byte @FloodingPathsCount {
		get {
			// The count is cast unchecked to a byte; with the list capped at 4 this always fits.
			return unchecked((byte)(this.FloodingPaths.Count));
		}
	}


	/// <summary>
	///  Flooding paths and rules.
	/// </summary>
	public BoundedList<@DomainRulesMulticastPath> @FloodingPaths {
		get {
			return this.@floodingPaths;
		}
		set {
			if (value == null) {
				throw new ArgumentNullException();
			}
			// Bounds must match the current list so a replacement cannot widen or narrow the
			// limits on entries.
			if (value.MinimumEntries != this.floodingPaths.MinimumEntries
			 || value.MaximumEntries != this.floodingPaths.MaximumEntries)
			{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			}
			this.@floodingPaths = value;
		}
	}


	/// <summary>
	///  Reserved -- set to 0.
	/// </summary>
	public Byte @Reserved {
		get {
			return this.@reserved;
		}
		set {
			this.@reserved = value;
		}
	}



	/// <summary>
	///  Determines whether this instance is equal to another instance.
	/// </summary>
	/// <returns>
	///  True if the instances are equal, false if they are not.
	/// </returns>
	public Boolean Equals(@DomainRulesMulticastLink other) {
		if (other == null) {
			return false;
		}
		// Paths are compared entry by entry, not by list reference.
		return (this.LinkOffset.Equals(other.LinkOffset)
		     && this.FloodingPaths.EntriesEqual(other.FloodingPaths)
		     && this.Reserved.Equals(other.Reserved));
	}


	/// <inheritdoc/>
	public override void Pack(BinaryWriter writer) {
		writer.Write(this.@LinkOffset);
		// The count is written before the paths so Unpack knows how many to read.
		writer.Write(this.@FloodingPathsCount);
		for (Int32 i = 0; i < this.FloodingPaths.Count; ++i) {
			this.FloodingPaths[i].Pack(writer);
		}
		writer.Write(this.@Reserved);
	}


	/// <summary>
	///  Clones the current <see cref="DomainRulesMulticastLink"/> instance.
	/// </summary>
	/// <returns>
	///  The cloned <see cref="DomainRulesMulticastLink"/>.
	/// </returns>
	public new @DomainRulesMulticastLink Clone() {
		@DomainRulesMulticastLink clone = new DomainRulesMulticastLink();
		clone.@LinkOffset = this.@LinkOffset;
		// The list is cloned so the copy does not share the original list object.
		clone.@FloodingPaths = this.FloodingPaths.Clone();
		clone.@Reserved = this.@Reserved;
		return clone;
	}



	/// <summary>
	/// Fixed part is 4 bytes (2 offset, 1 count, 1 reserved) plus each path; one path with no rules
	/// gives 4 + 3 = 7.
	/// </summary>
	public Int32 GetByteLength() {
		Int32 length;
		length = 0;
		length += 2;
		++length;
		for (Int32 i = 0; i < this.FloodingPaths.Count; ++i) {
			length += this.FloodingPaths[i].GetByteLength();
		}
		++length;
		return length;
	}


	/// <inheritdoc/>
	public override void Unpack(BinaryReader reader) {
		this.@LinkOffset = reader.ReadUInt16();
		Byte @floodingPathsCount = reader.ReadByte();
		// Clearing first makes Unpack replace any existing paths rather than append to them.
		this.FloodingPaths.Clear();
		// Reads exactly the count read just before; a count above the list's maximum depends on
		// how the bounded list's Add handles overflow.
		while (this.FloodingPaths.Count < @floodingPathsCount) {
			Ixnedex.Host.Messages.Tip.Structures.DomainRulesMulticastPath modelInstance = new Ixnedex.Host.Messages.Tip.Structures.DomainRulesMulticastPath();
			modelInstance.Unpack(reader);
			this.FloodingPaths.Add(modelInstance);
		}
		this.@Reserved = reader.ReadByte();
	}



	Object ICloneable.Clone() {
		return this.Clone();
	}
}
}
