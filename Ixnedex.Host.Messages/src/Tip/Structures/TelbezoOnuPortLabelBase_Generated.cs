/*
 * Abstract base for port-label structures that share a TargetMac MAC address and a one-byte
 * Version classifier; each subclass defines the bytes that follow the classifier. Pack writes
 * TargetMac and then the Version byte, and subclasses append their own fields. Unpack on an
 * existing instance reads the common fields and then calls the subclass's UnpackClassifiedFields.
 * StaticUnpack instead reads the common fields into locals, picks the concrete subclass from the
 * Version byte and lets that instance read the rest. GetByteLength adds the 7 common bytes to the
 * subclass's GetSpecificByteLength.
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

public abstract partial class TelbezoOnuPortLabelBase : PackableNotifyBase, ICustomType,IEquatable<TelbezoOnuPortLabelBase>
{
	#region Private Storage
	private MacAddress targetMac;
	private TelbezoVersionInfo version;
	#endregion

	#region Abstract Members
	protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
	public abstract object Clone();
	protected abstract int GetSpecificByteLength();
	#endregion

	#region Constructors
	public TelbezoOnuPortLabelBase() : base()
	{
this.targetMac = new MacAddress();
// Default version is Telbezo20; each subclass constructor sets its own classifier.
this.version = TelbezoVersionInfo.Telbezo20;
	}
	#endregion
	#region Shared Fields (Properties)
	public MacAddress TargetMac
	{
		get
		{
		  return this.targetMac;
		}
		set
		{
		  if (value == this.TargetMac) return;
		  if (value == null)
		  {
			throw new ArgumentNullException();
		  }
		  this.targetMac = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
		}
	}

	/// <summary>
	/// Virtual so that a subclass can lock its classifier, as TelbezoOnuPortLabel20Extended does.
	/// </summary>
	public virtual TelbezoVersionInfo Version
	{
		get
		{
		  return this.version;
		}
		set
		{
		  if (value == this.Version) return;
		  this.version = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("Version"));
		}
	}

	#endregion

	#region Packable implementation
	public virtual bool Equals(TelbezoOnuPortLabelBase other)
	{
	  if (((object)other) == null)
	  {
		return false;
	  }

	  // Compares only the common fields; subclasses add their own fields and can narrow which
	  // types count as equal.
	  return this.TargetMac.Equals(other.TargetMac) && this.Version.Equals
	  (other.Version); ;
	}

	public override void Pack(System.IO.BinaryWriter writer)
	{
	  this.TargetMac.Pack(writer);
		// Written as a single byte, so only enum values from 0 to 255 survive the round trip
		// through the cast.
		writer.Write((byte)this.Version);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
      // The instance must already be the variant that matches the stream's classifier, because a
      // subclass whose Version setter rejects other values fails inside UnpackCommonFields.
      this.UnpackCommonFields(ref reader);
	  this.UnpackClassifiedFields(reader);
	}

    protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
    {
      try
	  {
	this.TargetMac.Unpack(reader);
}
		catch(Exception)
		{
		  throw new MessageUnpackException("TargetMac");
		}
	try
	{
	// Any exception, whether from the read or from a Version setter that rejects the value, is
	// reported as a Version unpack failure.
	this.Version = (TelbezoVersionInfo) reader.ReadByte();
		}
		catch(Exception)
		{
		throw new MessageUnpackException("Version");
		}
	}

	public static TelbezoOnuPortLabelBase StaticUnpack(System.IO.BinaryReader reader)
	{

	  // Reads into a fresh local MacAddress because the concrete type is not known until the
	  // classifier byte has been read.
	  MacAddress targetMac = new MacAddress();
	  try
	  {
	    targetMac.Unpack(reader);
	  }
	  catch(Exception)
	  {
	    throw new MessageUnpackException("TargetMac");
	  }
	  TelbezoVersionInfo version = TelbezoVersionInfo.Telbezo20;
	  try
		{
		version = (TelbezoVersionInfo) reader.ReadByte();
		}
		catch(Exception)
		{
		  throw new MessageUnpackException("Version");
		}

	  if (version == TelbezoVersionInfo.Telbezo21)
	  {
	    TelbezoOnuPortLabel21 result = new TelbezoOnuPortLabel21();
	    result.TargetMac = targetMac;
	    result.Version = version;
	    result.UnpackClassifiedFields(reader);
	    return result;
	  }
	  // Zero is compared as a raw byte, and it selects the plain Telbezo20 variant.
	  if ((byte)version == 0x0)
	  {
	    TelbezoOnuPortLabel20 result = new TelbezoOnuPortLabel20();
	    result.TargetMac = targetMac;
	    result.Version = version;
	    result.UnpackClassifiedFields(reader);
	    return result;
	  }
	  // Example: this classifier creates a TelbezoOnuPortLabel20Extended, hands it the MAC just
	  // read, and then reads its 5 bytes of Port and Reserved.
	  if (version == TelbezoVersionInfo.Telbezo20Extended)
	  {
	    TelbezoOnuPortLabel20Extended result = new TelbezoOnuPortLabel20Extended();
	    result.TargetMac = targetMac;
	    // Here the value read equals the fixed classifier, so the locking setter of
	    // TelbezoOnuPortLabel20Extended accepts it.
	    result.Version = version;
	    result.UnpackClassifiedFields(reader);
	    return result;
	  }

	  // Any other classifier byte stops with NotSupportedException rather than
	  // MessageUnpackException, leaving the stream just past the Version byte.
	  throw new NotSupportedException(string.Format("Could not unpack TelbezoOnuPortLabelBaseinvalid classifier encountered ({0})", version));
	}

	protected int GetCommonByteLength()
	{
	  int length = 0;
	length += 6;
length += 1;

	  return length;
	}
	
public int GetByteLength()
{
// For example, TelbezoOnuPortLabel20Extended gives 7 + 5 = 12 bytes.
return this.GetCommonByteLength() + this.GetSpecificByteLength();
}
	#endregion
  }
}
