#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
#endregion
namespace Ixnedex.Host.Messages.Oam.Structures
{

#region Field Descriptor Classes
	/// <summary>
	/// The VLAN list has no bounds, so editors may add or remove any number of tags.
	/// </summary>
	internal class TelbezoMulticastVlanProvDelete_MulticastVlansFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>, TelbezoMulticastVlanProvDelete>
	{
		public TelbezoMulticastVlanProvDelete_MulticastVlansFieldDescriptor()
			: base("MulticastVlans", "Multicast VLANs", "")
		{
		}
		public override IListFieldInfo GetListInfo()
		{
			// This structure is specified to be variable in length, and thus the
			// ListInfo will have the min and max entries set to null
			return new ListFieldInfo<VlanTag>(
				null,
				null,
				null
				);
		}
		public override BoundedList<VlanTag> GetValue(TelbezoMulticastVlanProvDelete parent)
		{
			return parent.MulticastVlans;
		}
		public override void SetValue(TelbezoMulticastVlanProvDelete parent, BoundedList<VlanTag> value)
		{
			parent.MulticastVlans = value;
		}
	}
#endregion

#region TelbezoMulticastVlanProvDelete Class
	/// <summary>
	/// Multicast VLAN delete operation. The payload is a bare run of VLAN tags with no count,
	/// ending where the message ends.
	/// </summary>
	public class TelbezoMulticastVlanProvDelete : TelbezoMulticastVlanProv, IEquatable<TelbezoMulticastVlanProvDelete>
	{
		private BoundedList<VlanTag> multicastVlans;
		
		// TelbezoMulticastVlanProvDelete class constructors
		public TelbezoMulticastVlanProvDelete() : base()
		{
			// No bounds, so the list may be empty; an empty list packs to nothing after the base
			// header.
			multicastVlans = new BoundedList<VlanTag>();
			// Stored through base because the overridden setter only validates.
			base.Operation = TelbezoMulticastVlanOperation.Delete;
		}
		public TelbezoMulticastVlanProvDelete(IEnumerable<VlanTag> multicastVlans) : this()
		{
			// A null sequence is passed on to AddRange unchecked.
			MulticastVlans.AddRange(multicastVlans);
		}
		public TelbezoMulticastVlanProvDelete(params VlanTag[] multicastVlans) : this()
		{
			MulticastVlans.AddRange(multicastVlans);
		}
		
		// These properties are here mainly for XML Serialization/Deserialization support
		public BoundedList<VlanTag> MulticastVlans
		{
			get { return multicastVlans; }
			set
			{
				if (ReferenceEquals(value, MulticastVlans))
					return;
				if (value == null)
					throw new ArgumentNullException();
				// This is to ensure that any clients that have already bound to the MulticastVlans field still remain bound
				if (value.MinimumEntries != multicastVlans.MinimumEntries || value.MaximumEntries != multicastVlans.MaximumEntries)
					throw new ArgumentException(@"MinimumEntries and MaximumEntries must match current value");
				multicastVlans = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlans"));
			}
		}
		// There should be no way to change the Operation value once it has been set
		public override TelbezoMulticastVlanOperation Operation
		{
			get
			{
				return base.Operation;
			}
			set
			{
				// Only Delete is accepted, and it is not stored.
				if(value != TelbezoMulticastVlanOperation.Delete)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Delete");
			}
		}
		
		// IEquatable
		public bool Equals(TelbezoMulticastVlanProvDelete other)
		{
			if (ReferenceEquals(other, null))
				return false;
			if(!base.Equals(other))
				return false;
			return MulticastVlans.EntriesEqual(other.MulticastVlans);
		}
		public override bool Equals(TelbezoMulticastVlanProv other)
		{
			return !ReferenceEquals(other, null) && typeof(TelbezoMulticastVlanProvDelete).IsAssignableFrom(other.GetType()) && Equals((TelbezoMulticastVlanProvDelete) other);
		}
		
		// PackableBase
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Tags are written back to back with no count prefix; the reader relies on the end of
			// the stream to stop.
			for (int i = 0; i < MulticastVlans.Count; ++i)
			{
				MulticastVlans[i].Pack(writer);
			}
		}
		
		// Create a compile-time safe clone
		// The Clone function should always call this function
		public TelbezoMulticastVlanProvDelete CloneSpecific()
		{
			TelbezoMulticastVlanProvDelete clone = new TelbezoMulticastVlanProvDelete();
			// The list is cloned rather than shared with the original.
			clone.MulticastVlans = MulticastVlans.Clone();
			return clone;
		}
		
		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			// Assumes each VlanTag packs to 2 bytes; three tags give 6 bytes.
			retVal += 2 * MulticastVlans.Count; // MulticastVlans
			                     
			return retVal;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// This field goes until the end of the message.  Grab the object one at a time
			// until we no longer have any bytes left to grab.
			try
			{
				// Clearing first means unpacking into a reused object replaces the old tags
				// instead of appending to them.
				MulticastVlans.Clear();
				// Stops only at the end of the underlying stream, so any data after this structure
				// would be read as more tags.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					VlanTag temp_MulticastVlans = new VlanTag();
                            temp_MulticastVlans.Unpack(reader);
					MulticastVlans.Add(temp_MulticastVlans);
				}
			}
			catch (Exception)
			{
				// Any failure, including a trailing odd byte, is reported as a MulticastVlans
				// unpack error.
				throw new MessageUnpackException("MulticastVlans");
			}
                    
		}
		
		// ICloneable
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	#endregion

}
