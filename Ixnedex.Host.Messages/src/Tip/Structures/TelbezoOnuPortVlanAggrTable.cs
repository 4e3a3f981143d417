/*
 * Models one ONU port VLAN aggregation table: a service EtherType, a service VLAN tag and a
 * bounded list of aggregation VLANs, each raising change events when set. Pack and Unpack share a
 * fixed order: the VLAN count comes first, then the EtherType, the tag and the entries. The count
 * is never stored; it is taken from the list when writing and bounds the read loop when reading.
 * The descriptor classes expose these four wire fields to the message framework through the
 * table's properties, with the count read-only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TelbezoOnuPortVlanAggrTable : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TelbezoOnuPortVlanAggrTable>
	{
		private ushort sEtherType;
		private VlanTag sVlanTag;
		/// <summary>
		/// Created once here, which fixes its bounds. The Vlans setter only accepts lists with the
		/// same minimum and maximum.
		/// </summary>
		private BoundedList<TelbezoAggregationVlan> vlans;
		public TelbezoOnuPortVlanAggrTable()
		{
			this.sEtherType = ((ushort)(0));
			this.sVlanTag = new VlanTag();
			this.vlans = new BoundedList<TelbezoAggregationVlan>();
		}
		public TelbezoOnuPortVlanAggrTable(ushort sEtherType, VlanTag sVlanTag, IEnumerable<TelbezoAggregationVlan> vlans) : this()
		{
			this.SEtherType = sEtherType;
			this.SVlanTag = sVlanTag;
			this.Vlans.AddRange(vlans);
		}
		public TelbezoOnuPortVlanAggrTable(ushort sEtherType, VlanTag sVlanTag, params TelbezoAggregationVlan[] vlans) : this()
		{
			this.SEtherType = sEtherType;
			this.SVlanTag = sVlanTag;
			this.Vlans.AddRange(vlans);
		}
		public ushort VlansCount
		{
			get
			{
				// Derived from the list on each read and narrowed to 16 bits for the wire.
				return ((ushort)(this.Vlans.Count));
			}
		}
		public ushort SEtherType
		{
			get
			{
				return this.sEtherType;
			}
			set
			{
				if (value == this.SEtherType)
				{
					return;
				}
				this.sEtherType = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SEtherType"));
			}
		}
		public VlanTag SVlanTag
		{
			get
			{
				return this.sVlanTag;
			}
			set
			{
				// A replacement equal to the current tag is ignored before the null check. Any
				// other null value throws.
				if (value == this.SVlanTag)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.sVlanTag = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SVlanTag"));
			}
		}
		public BoundedList<TelbezoAggregationVlan> Vlans
		{
			get
			{
				return this.vlans;
			}
			set
			{
				if (value == this.Vlans)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// The bounds check keeps the limits of the original list, so replacing the list
				// cannot widen or narrow how many VLANs are allowed.
				if (((value.MinimumEntries != this.vlans.MinimumEntries) 
							|| (value.MaximumEntries != this.vlans.MaximumEntries)))
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.vlans = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
			}
		}
		public bool Equals(TelbezoOnuPortVlanAggrTable other)
		{
			if ((other == null))
			{
				return false;
			}
			return (this.SEtherType.Equals(other.SEtherType) && this.SVlanTag.Equals(other.SVlanTag) && this.Vlans.EntriesEqual(other.Vlans));
		}
		public override void Pack(BinaryWriter writer)
		{
			// The count leads the record here, unlike the domain selector messages, where the ID
			// comes first. Unpack reads in exactly this order.
			writer.Write(this.VlansCount);
			writer.Write(this.SEtherType);
			this.SVlanTag.Pack(writer);
			for (int i = 0; (i < this.Vlans.Count); i = (i + 1))
			{
				this.Vlans[i].Pack(writer);
			}
		}
		public TelbezoOnuPortVlanAggrTable Clone()
		{
			TelbezoOnuPortVlanAggrTable request = new TelbezoOnuPortVlanAggrTable();
			request.SEtherType = this.SEtherType;
			// The tag and list are cloned instead of shared, so editing the copy leaves this table
			// unchanged.
			request.SVlanTag = this.SVlanTag.Clone();
			request.Vlans = this.Vlans.Clone();
			return request;
		}
		public int GetByteLength()
		{
			int length = 0;
			length = (length + 2);
			length = (length + 2);
			length = (length + 2);
			// The total is 2 bytes for the count, 2 for the EtherType, 2 for the tag and 4 per
			// VLAN. For example, 3 VLANs give 6 + 12 = 18 bytes.
			length = (length + (4 * this.Vlans.Count));
			return length;
		}
		public override void Unpack(BinaryReader reader)
		{
			ushort rawVlansCount = 0;
			try
			{
				// The count is read first and held locally, because the list is only filled after
				// the EtherType and tag have been read.
				rawVlansCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VlansCount");
			}
			try
			{
				this.SEtherType = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SEtherType");
			}
			try
			{
				// The existing tag object is filled in place. A failure here is reported as
				// "SVlanTag" with no inner path.
				this.SVlanTag.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SVlanTag");
			}
			try
			{
				// Clearing first drops entries from any earlier read. Failures in an item are
				// reported under "Vlans" followed by the item's own path.
				this.Vlans.Clear();
				while ((this.Vlans.Count < rawVlansCount))
				{
					TelbezoAggregationVlan item = new TelbezoAggregationVlan();
					item.Unpack(reader);
					this.Vlans.Add(item);
				}
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Vlans", e.FailurePath);
			}
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
	
	/// <summary>
	/// Lists the wire fields in Pack order for the framework. The descriptor's name, display name
	/// and description are all the type name.
	/// </summary>
	internal class TelbezoOnuPortVlanAggrTableDescriptor : StructureDescriptor<TelbezoOnuPortVlanAggrTable>
	{
		
		public TelbezoOnuPortVlanAggrTableDescriptor() : 
				base("TelbezoOnuPortVlanAggrTable", "TelbezoOnuPortVlanAggrTable", "TelbezoOnuPortVlanAggrTable", Categories.Telbezo, null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
					new TelbezoOnuPortVlanAggrTable_VlansCountFieldDescriptor(),
					new TelbezoOnuPortVlanAggrTable_SEtherTypeFieldDescriptor(),
					new TelbezoOnuPortVlanAggrTable_SVlanTagFieldDescriptor(),
					new TelbezoOnuPortVlanAggrTable_VlansFieldDescriptor()};
		}
	}
	
	internal class TelbezoOnuPortVlanAggrTable_VlansCountFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanAggrTable>
	{
		
		public TelbezoOnuPortVlanAggrTable_VlansCountFieldDescriptor() : 
				base("VlansCount", "VLANs Count", "Number of elements in VLANs")
		{
		}
		
		public override bool CanSetValue
		{
			get
			{
				// The count is derived from the list, so it cannot be set directly; it changes
				// only when VLANs are added or removed.
				return false;
			}
		}
		
		public override ushort GetValue(TelbezoOnuPortVlanAggrTable parent)
		{
			return parent.VlansCount;
		}
	}
	
	internal class TelbezoOnuPortVlanAggrTable_SEtherTypeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanAggrTable>
	{
		
		public TelbezoOnuPortVlanAggrTable_SEtherTypeFieldDescriptor() : 
				base("SEtherType", "S-EtherType", "Service Ether Type")
		{
		}
		
		public override ushort GetValue(TelbezoOnuPortVlanAggrTable parent)
		{
			return parent.SEtherType;
		}
		
		public override void SetValue(TelbezoOnuPortVlanAggrTable parent, ushort value)
		{
			parent.SEtherType = value;
		}
	}
	
	internal class TelbezoOnuPortVlanAggrTable_SVlanTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanAggrTable>
	{
		
		public TelbezoOnuPortVlanAggrTable_SVlanTagFieldDescriptor() : 
				base("SVlanTag", "S-VLAN Tag", "Service VLAN Tag")
		{
		}
		
		public override VlanTag GetValue(TelbezoOnuPortVlanAggrTable parent)
		{
			return parent.SVlanTag;
		}
		
		public override void SetValue(TelbezoOnuPortVlanAggrTable parent, VlanTag value)
		{
			parent.SVlanTag = value;
		}
	}
	
	internal class TelbezoOnuPortVlanAggrTable_VlansFieldDescriptor : FieldDescriptor<BoundedList<TelbezoAggregationVlan>, TelbezoOnuPortVlanAggrTable>
	{
		
		public TelbezoOnuPortVlanAggrTable_VlansFieldDescriptor() : 
				base("Vlans", "VLANs", "")
		{
		}
		public override IListFieldInfo GetListInfo()
		{
			// Links the list to the VlansCount field, which gives the framework the field that
			// holds the list's length.
			return new ListFieldInfo<TelbezoAggregationVlan>(null, null, new TelbezoOnuPortVlanAggrTable_VlansCountFieldDescriptor(), null);
		}
		
		public override BoundedList<TelbezoAggregationVlan> GetValue(TelbezoOnuPortVlanAggrTable parent)
		{
			return parent.Vlans;
		}
		
		public override void SetValue(TelbezoOnuPortVlanAggrTable parent, BoundedList<TelbezoAggregationVlan> value)
		{
			parent.Vlans = value;
		}
	}
}
