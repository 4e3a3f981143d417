/*
 * Port-label variant used when the Version classifier is Telbezo20Extended, adding a one-byte Port
 * and a four-byte Reserved after the common TargetMac and Version. The constructor fixes Version
 * to Telbezo20Extended, and the overridden Version setter refuses any other value. Pack writes the
 * common fields through the base and then Port and Reserved. Unpacking reads the common part in
 * the base and then calls UnpackClassifiedFields for the rest. Equality requires matching common
 * fields plus matching Port and Reserved.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

public partial class TelbezoOnuPortLabel20Extended : TelbezoOnuPortLabelBase,IEquatable<TelbezoOnuPortLabel20Extended>
{
	#region Private Storage
		private byte port;
	private UInt32 reserved;
	#endregion

	#region Constructors
	public TelbezoOnuPortLabel20Extended() : base()
	{
this.port = 0;
this.reserved = 0;
		// Writing base.Version runs the base setter, which stores the value; this class's own
		// Version setter never stores anything.
		base.Version = TelbezoVersionInfo.Telbezo20Extended;
	}

	public TelbezoOnuPortLabel20Extended(MacAddress targetMac,byte port, UInt32 reserved) : this()
	{
	  this.TargetMac = targetMac;
	  this.Port = port;
	  this.Reserved = reserved;
	}
	#endregion
	#region Shared Fields (Properties)
	public byte Port
	{
		get
		{
		  return this.port;
		}
		set
		{
		  if (value == this.Port) return;
		  this.port = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
		}
	}

	public UInt32 Reserved
	{
		get
		{
		  return this.reserved;
		}
		set
		{
		  if (value == this.Reserved) return;
		  this.reserved = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
		}
	}

	/// <summary>
	/// The classifier is fixed. Setting Telbezo20Extended does nothing and any other value throws.
	/// </summary>
	public override TelbezoVersionInfo Version
	{
		get
		{
		  return base.Version;
		}
		set
		{
		  // Because this setter never stores, UnpackCommonFields succeeds on this type only when
		  // the stream carries the Telbezo20Extended classifier. Any other byte throws here, and
		  // the base reports it as a Version MessageUnpackException.
		  if (value != TelbezoVersionInfo.Telbezo20Extended)
		  {
			throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo20Extended");
		  }
		}
	}

	#endregion

	#region Packable implementation
	public bool Equals(TelbezoOnuPortLabel20Extended other)
	{
	  if (((object)other) == null)
	  {
		return false;
	  }

	  // The base call runs TelbezoOnuPortLabelBase's own comparison of TargetMac and Version, not
	  // the override below, so the two methods do not recurse.
	  return base.Equals(other) && this.Port.Equals(other.Port) && this.Reserved.Equals(other.Reserved); ;
	}

    /// <summary>
    /// Equal only to TelbezoOnuPortLabel20Extended instances, or types derived from it, that have the
    /// same fields.
    /// </summary>
    public override bool Equals(TelbezoOnuPortLabelBase other)
	{
	  if (((object)other) == null)
	  {
		return false;
	  }

	  // For example, another 20Extended label is compared field by field, while a
	  // TelbezoOnuPortLabel21 with the same TargetMac gives false.
	  return typeof(TelbezoOnuPortLabel20Extended).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoOnuPortLabel20Extended)other); ;
	}

	public override void Pack(System.IO.BinaryWriter writer)
	{
	  // The base writes TargetMac and the Version byte first, matching the read order of
	  // UnpackCommonFields and StaticUnpack.
	  base.Pack(writer);
	  writer.Write(this.Port);
	writer.Write(this.Reserved);
	}

	public TelbezoOnuPortLabel20Extended CloneSpecific()
	{
	  TelbezoOnuPortLabel20Extended result = new TelbezoOnuPortLabel20Extended();
// TargetMac is cloned, and Version is not copied because the new instance's constructor already
// sets it.
result.TargetMac = this.TargetMac.Clone();
result.Port = this.Port;
result.Reserved = this.Reserved;
return result;

	}
	
/// <summary>
/// 1 byte for Port plus 4 bytes for Reserved makes 5; with the 7 common bytes, GetByteLength
/// returns 12.
/// </summary>
protected override int GetSpecificByteLength()
{
  int length = 0;
	length += 1;
length += 4;
	
  return length;
}
/// <summary>
/// Reads only the fields after the classifier, so the caller must already have consumed TargetMac
/// and Version, as Unpack and StaticUnpack do.
/// </summary>
protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
{
	
	try
	{
	  this.Port = reader.ReadByte();
	}
	catch(Exception)
	{
	  throw new MessageUnpackException("Port");
	}
	try
	{
	  this.Reserved = reader.ReadUInt32();
	}
	catch(Exception)
	{
	  throw new MessageUnpackException("Reserved");
	}
}

	/// <summary>
	/// Returns the typed copy from CloneSpecific to satisfy the base's abstract Clone.
	/// </summary>
	public override object Clone()
	{
	  return this.CloneSpecific();
	}
	#endregion
  }
}
