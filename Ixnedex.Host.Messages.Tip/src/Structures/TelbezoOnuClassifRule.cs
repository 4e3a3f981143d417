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
/// A single TELBEZO ONU classification rule
/// </summary>
public sealed partial class TelbezoOnuClassifRule : PackableBase, ICustomType, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuClassifRule>
{
	#region Fields

	private byte precedence;
	private byte destQueue;
	private byte set8021dPri;
	private BoundedList<TelbezoOnuClassifClause> clauses;

	#endregion

	/// <summary>
	/// Default constructor
	/// </summary>
	public TelbezoOnuClassifRule()
	{
		precedence = 0;
		destQueue = 0;
		set8021dPri = 0;
		// No minimum is set and at most 8 clauses are allowed. The Clauses setter relies on these
		// bounds to refuse lists with different limits.
		clauses = new BoundedList<TelbezoOnuClassifClause>(-1 , 8) ;
	}

	/// <summary>
	/// Constructor to intialize all fields
	/// </summary>
	public TelbezoOnuClassifRule(byte precedence, byte destQueue, byte set8021dPri, IEnumerable<TelbezoOnuClassifClause> clauses) : this()
	{
		Precedence = precedence;
		DestQueue = destQueue;
		Set8021dPri = set8021dPri;
		Clauses.AddRange(clauses);
	}

	#region Properties

	/// <summary>
	/// Rule precedence
	/// </summary>
	public byte Precedence
	{
		get{ return precedence;}
		set{ precedence = value;}
	}

	/// <summary>
	/// Destination queue
	/// </summary>
	public byte DestQueue
	{
		get{ return destQueue;}
		set{ destQueue = value;}
	}

	/// <summary>
	/// Should always be set to 0xFF
	/// </summary>
	public byte Set8021dPri
	{
		get{ return set8021dPri;}
		set{ set8021dPri = value;}
	}

	/// <summary>
	/// Number of elements in Clauses
	/// </summary>
	public byte ClausesCount
	{
		// The cast to byte is safe because the list is capped at 8 entries.
		get{ return (byte)Clauses.Count;}
	}

	/// <summary>
	/// Rule clauses
	/// </summary>
	public Ixnedex.Host.MessageFramework.BoundedList<TelbezoOnuClassifClause> Clauses
	{
		get{ return clauses;}
		set
		{
			if(value == null)
			{
				throw new ArgumentNullException();
			}

			// Replacing the list is only allowed with identical bounds, so the 8-clause cap cannot
			// be bypassed by assigning a new list.
			if(value.MinimumEntries != clauses.MinimumEntries || value.MaximumEntries != clauses.MaximumEntries)
			{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			}

			clauses = value;
		}
	}
	#endregion

	#region IEquatable Functions

	/// <summary>
	/// Equality test against another TelbezoOnuClassifRule
	/// </summary>
	public bool Equals(TelbezoOnuClassifRule other)
	{
		if(other == null)
		{
			return false; // default(TelbezoOnuClassifRule) is a reference to a null structure; if our potential equal is null, it's not equal
		}

		if(!Precedence.Equals(other.Precedence)) return false;

		if(!DestQueue.Equals(other.DestQueue)) return false;

		if(!Set8021dPri.Equals(other.Set8021dPri)) return false;

		if(!Clauses.EntriesEqual(other.Clauses)) return false;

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

public sealed partial class TelbezoOnuClassifRule
{
		#region 'Pack' Function

	/// <summary>
	/// Pack this object into a binary stream
	/// </summary>
	public override void Pack(BinaryWriter writer)
	{
		
		writer.Write(Precedence);
		writer.Write(DestQueue);
		writer.Write(Set8021dPri);
		// The count byte goes ahead of the clauses, and Unpack reads it back to know how many
		// clauses follow.
		writer.Write(ClausesCount);
		for(int i = 0; i < Clauses.Count; i++)
		{
			Clauses[i].Pack(writer);
		}
	}
	#endregion
	
	#region Clone Functions
	/// <summary>
	/// Clone this object
	/// </summary>
	public TelbezoOnuClassifRule Clone()
	{
		TelbezoOnuClassifRule newObj = new TelbezoOnuClassifRule();
		
		newObj.Precedence = this.Precedence;
		newObj.DestQueue = this.DestQueue;
		newObj.Set8021dPri = this.Set8021dPri;
		// The clause list is cloned rather than shared, so editing the copy's clauses leaves this
		// rule untouched.
		newObj.Clauses = this.Clauses.Clone();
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
		
		// Four one-byte header fields come first: precedence, queue, 802.1D priority and clause
		// count. With no clauses the packed size is therefore 4.
		size += 1;
			size += 1;
			size += 1;
			size += 1;
		for(int i = 0; i < Clauses.Count; i++)
		{
			size += Clauses[i].GetByteLength();
		}
		return size;
	}

	#endregion
	#region 'Unpack' Function

	/// <summary>
	/// Fill this object from a binary stream.
	/// </summary>
	public override void Unpack(BinaryReader reader)
	{
		
		Precedence = reader.ReadByte();
		DestQueue = reader.ReadByte();
		Set8021dPri = reader.ReadByte();
		byte curClausesCount = reader.ReadByte();
		// The list is cleared first, so unpacking into a used object replaces its clauses instead
		// of appending to them.
		Clauses.Clear();
		// The loop runs until the stated count is reached. A count above 8 depends on what
		// BoundedList.Add does when the list is full.
		while(Clauses.Count < curClausesCount)
		{
			TelbezoOnuClassifClause item = new TelbezoOnuClassifClause();
			item.Unpack(reader);
			Clauses.Add(item);
		}
	}

	#endregion
}
}
