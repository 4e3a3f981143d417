/*
 * Holds the two fields of a destination static-entry request, a 16-bit destination ID and a MAC
 * address, and moves them to and from a binary stream. The property setters raise change
 * notifications only when the value actually differs. Pack writes DestID and then Mac, and Unpack
 * must read them in that same order. Unpack wraps any read failure in a MessageUnpackException
 * that names the field, and GetByteLength reports the fixed 8-byte wire size.
 */
namespace Ixnedex.Host.Messages.Tip
{
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
public partial class AddDestinationStaticEntryRequestBase : PackableNotifyBase,IEquatable<AddDestinationStaticEntryRequestBase>
{
	#region Private Storage
		private UInt16 destID;
	private MacAddress mac;
	#endregion

	#region Constructors
	public AddDestinationStaticEntryRequestBase() : base()
	{
this.destID = 0;
// Mac starts as a fresh MacAddress, so Pack, Unpack and Equals can use it straight away without a
// null check.
this.mac = new MacAddress();	}

	/// <summary>
	/// Assigns through the properties after this() has set the defaults, so passing a DestID of 0
	/// raises no change event for it.
	/// </summary>
	public AddDestinationStaticEntryRequestBase(UInt16 destID, MacAddress mac) : this()
	{
	  this.DestID = destID;
	  this.Mac = mac;
	}
	#endregion
	#region Shared Fields (Properties)
	public UInt16 DestID
	{
		get
		{
		  return this.destID;
		}
		set
		{
		  // The equality test comes first, so assigning the current value again raises no
		  // PropertyChanged event.
		  if (value == this.DestID) return;
		  this.destID = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
		}
	}

	public MacAddress Mac
	{
		get
		{
		  return this.mac;
		}
		set
		{
		  if (value == this.Mac) return;
		  if (value == null)
		  {
			throw new ArgumentNullException();
		  }
		  this.mac = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
		}
	}

	#endregion

	#region Packable implementation
	public bool Equals(AddDestinationStaticEntryRequestBase other)
	{
	  if (((object)other) == null)
	  {
		return false;
	  }

	  return this.DestID.Equals(other.DestID) && this.Mac.Equals(other.Mac);
	}

	public override void Pack(System.IO.BinaryWriter writer)
	{
	  
		writer.Write(this.DestID);
	this.Mac.Pack(writer);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
	  try
		{
		this.DestID = reader.ReadUInt16();
		}
		catch(Exception)
		{
		throw new MessageUnpackException("DestID");
		}
	try
	{
	// Mac.Unpack fills the existing MacAddress in place and the Mac setter is not called, so this
	// class raises no Mac change event while unpacking.
	this.Mac.Unpack(reader);
}
		catch(Exception)
		{
		  throw new MessageUnpackException("Mac");
		}
	}

	public virtual int GetByteLength()
	{
	  int length = 0;
	// Two bytes for the UInt16 DestID, as written by BinaryWriter.Write(UInt16).
	length += 2;
// Six bytes for the MAC address, for 8 bytes in total.
length += 6;

	  return length;
	}
	#endregion
  }
}
