#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures {
//Generated
#pragma warning disable
using System;


/// <summary>
/// Parameters for TELBEZO "get ONU firmware version" TLV
/// </summary>
public sealed partial class TelbezoOnuFirmwareVersionParams : PackableBase, ICustomType, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuFirmwareVersionParams>
{
	#region Fields

	private BoundedList<byte> version;

	#endregion

	/// <summary>
	/// Default constructor
	/// </summary>
	public TelbezoOnuFirmwareVersionParams()
	{
		// The version list has no explicit bounds, but the one-byte count written by Pack still
		// limits what can be sent.
		version = new BoundedList<byte>() ;
	}

	/// <summary>
	/// Constructor to intialize all fields
	/// </summary>
	public TelbezoOnuFirmwareVersionParams(IEnumerable<byte> version) : this()
	{
		Version.AddRange(version);
	}

	#region Properties

	/// <summary>
	/// Number of elements in Version
	/// </summary>
	public byte VersionCount
	{
		// The cast truncates: a version longer than 255 bytes would write a wrapped count while
		// Pack still writes every byte.
		get{ return (byte)Version.Count;}
	}

	/// <summary>
	/// Firmware version (ASCII)
	/// </summary>
	public Ixnedex.Host.MessageFramework.BoundedList<byte> Version
	{
		get{ return version;}
		set
		{
			if(value == null)
			{
				throw new ArgumentNullException();
			}

			if(value.MinimumEntries != version.MinimumEntries || value.MaximumEntries != version.MaximumEntries)
			{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			}

			version = value;
		}
	}
	#endregion

	#region IEquatable Functions

	/// <summary>
	/// Equality test against another TelbezoOnuFirmwareVersionParams
	/// </summary>
	public bool Equals(TelbezoOnuFirmwareVersionParams other)
	{
		if(other == null)
		{
			return false; // default(TelbezoOnuFirmwareVersionParams) is a reference to a null structure; if our potential equal is null, it's not equal
		}

		if(!Version.EntriesEqual(other.Version)) return false;

		return true;
	}
	#endregion
}

}

namespace Ixnedex.Host.Messages.Tip.Structures
{
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

public sealed partial class TelbezoOnuFirmwareVersionParams
{
		#region 'Pack' Function

	/// <summary>
	/// Pack this object into a binary stream
	/// </summary>
	public override void Pack(BinaryWriter writer)
	{
		
		// Layout is a one-byte length followed by that many raw version bytes. For example, a
		// version of "1.2" packs as 03 31 2E 32.
		writer.Write(VersionCount);
		for(int i = 0; i < Version.Count; i++)
		{
			writer.Write(Version[i]);
		}
	}
	#endregion
	
	#region Clone Functions
	/// <summary>
	/// Clone this object
	/// </summary>
	public TelbezoOnuFirmwareVersionParams Clone()
	{
		TelbezoOnuFirmwareVersionParams newObj = new TelbezoOnuFirmwareVersionParams();
		
		// The list is cloned, so the new object does not share its bytes with this one.
		newObj.Version = this.Version.Clone();
		return newObj;	
	}

	object ICloneable.Clone()
	{
		return this.Clone();
	}
	#endregion


	#region 'GetByteLength' Function

	/// <summary>
	/// Get the byte length of this object if it were to be packed.
	/// </summary>
	/// <returns></returns>
	public int GetByteLength()
	{
		int size = 0;
		
		size += 1;
			// Each version byte adds one, so "1.2" gives 1 + 3 = 4 bytes in total.
			size += 1*Version.Count;
		return size;
	}

	#endregion
	#region 'Unpack' Function

	/// <summary>
	/// Fill this object from a binary stream.
	/// </summary>
	public override void Unpack(BinaryReader reader)
	{
		
		byte curVersionCount = reader.ReadByte();
		// Any previous version is cleared first. A count of 0 leaves Version empty and reads
		// nothing further.
		Version.Clear();
		while(Version.Count < curVersionCount)
		{
			byte item = reader.ReadByte();
			Version.Add(item);
		}
	}

	#endregion
}
}
