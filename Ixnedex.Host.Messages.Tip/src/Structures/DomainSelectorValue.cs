namespace Ixnedex.Host.Messages.Tip.Structures {
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;


/// <summary>
///  VLANID or SLAID value of domain selector.
/// </summary>
public sealed class DomainSelectorValue
 : PackableBase, ICustomType, IBytePackable,
   IPackable, IHasByteLength, ICloneable,
   IEquatable<@DomainSelectorValue>
{
	/// <summary>
	/// Wire layout: Value (8 bytes) then RightMask (1 byte), 9 bytes total.
	/// </summary>
	private UInt64 @value;
	private Byte @rightMask;



	/// <summary>
	///  Initializes a new <see cref="DomainSelectorValue"/> instance.
	/// </summary>
	public DomainSelectorValue()
	 : base()
	{
		this.@value = 0;
		this.@rightMask = 0;
	}


	/// <summary>
	///  Initializes a new <see cref="DomainSelectorValue"/> instance.
	/// </summary>
	/// <param name="value">
	///  The value for <see cref="Value"/>.
	/// </param>
	/// <param name="rightMask">
	///  The value for <see cref="RightMask"/>.
	/// </param>
	public DomainSelectorValue(
		UInt64 value,
		Byte rightMask)
	 : this()
	{
		this.@Value = value;
		this.@RightMask = rightMask;
	}



	/// <summary>
	///  Domain selector value.
	/// </summary>
	public UInt64 @Value {
		get {
			return this.@value;
		}
		set {
			this.@value = value;
		}
	}


	/// <summary>
	///  Right mask of value field specifying the beginning bit of vlanId or slaId.
	/// </summary>
	public Byte @RightMask {
		get {
			return this.@rightMask;
		}
		set {
			this.@rightMask = value;
		}
	}



	/// <summary>
	///  Determines whether this instance is equal to another instance.
	/// </summary>
	/// <returns>
	///  True if the instances are equal, false if they are not.
	/// </returns>
	public Boolean Equals(@DomainSelectorValue other) {
		if (other == null) {
			return false;
		}
		return (this.Value.Equals(other.Value)
		     && this.RightMask.Equals(other.RightMask));
	}


	/// <inheritdoc/>
	public override void Pack(BinaryWriter writer) {
		// BinaryWriter writes the UInt64 little-endian, so Value's least significant byte comes
		// first.
		writer.Write(this.@Value);
		writer.Write(this.@RightMask);
	}


	/// <summary>
	///  Clones the current <see cref="DomainSelectorValue"/> instance.
	/// </summary>
	/// <returns>
	///  The cloned <see cref="DomainSelectorValue"/>.
	/// </returns>
	public new @DomainSelectorValue Clone() {
		@DomainSelectorValue clone = new DomainSelectorValue();
		clone.@Value = this.@Value;
		clone.@RightMask = this.@RightMask;
		return clone;
	}



	/// <summary>
	/// Always 9 bytes: 8 for Value plus 1 for RightMask.
	/// </summary>
	public Int32 GetByteLength() {
		Int32 length;
		length = 0;
		length += 8;
		++length;
		return length;
	}


	/// <inheritdoc/>
	public override void Unpack(BinaryReader reader) {
		this.@Value = reader.ReadUInt64();
		this.@RightMask = reader.ReadByte();
	}



	Object ICloneable.Clone() {
		return this.Clone();
	}
}
}
