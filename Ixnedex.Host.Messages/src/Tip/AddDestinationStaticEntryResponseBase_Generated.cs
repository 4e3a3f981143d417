/*
 * Carries the single 16-bit destination ID of a destination static-entry response and serializes
 * it as two bytes. The DestID setter notifies listeners only on a real change. Unpack turns any
 * read failure, such as a stream that ends early, into a MessageUnpackException that names DestID.
 * Equals compares DestID alone, because it is the only field.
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
public partial class AddDestinationStaticEntryResponseBase : PackableNotifyBase,IEquatable<AddDestinationStaticEntryResponseBase>
{
	#region Private Storage
		private UInt16 destID;
	#endregion

	#region Constructors
	public AddDestinationStaticEntryResponseBase() : base()
	{
this.destID = 0;	}

	public AddDestinationStaticEntryResponseBase(UInt16 destID) : this()
	{
	  this.DestID = destID;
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
		  if (value == this.DestID) return;
		  this.destID = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
		}
	}

	#endregion

	#region Packable implementation
	public bool Equals(AddDestinationStaticEntryResponseBase other)
	{
	  if (((object)other) == null)
	  {
		return false;
	  }

	  return this.DestID.Equals(other.DestID); ;
	}

	public override void Pack(System.IO.BinaryWriter writer)
	{
	  
		writer.Write(this.DestID);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
	  try
		{
		// Assigning through the property means a value that differs from the current one raises
		// PropertyChanged during unpacking.
		this.DestID = reader.ReadUInt16();
		}
		catch(Exception)
		{
		throw new MessageUnpackException("DestID");
		}
	}

	public virtual int GetByteLength()
	{
	  int length = 0;
	// Only the two bytes of DestID, with nothing else on the wire.
	length += 2;

	  return length;
	}
	#endregion
  }
}
