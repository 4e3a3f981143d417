/*
 * Carries the FCFS pool size, the FCFS alarm set and clear values and a bounded list of
 * OltIgmpVlan entries, shared by the IGMP VLAN provisioning Get response and Set request. Pack
 * writes the three 32-bit values, a one-byte entry count and then each entry in turn. Unpack reads
 * the same order and rebuilds the list from the count. Scalar setters raise PropertyChanged only
 * on a change, and the Vlans setter accepts only a list with the same entry bounds as the current
 * one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetIgmpVlanProvisioningResponseBase : PackableNotifyBase, IEquatable<GetIgmpVlanProvisioningResponseBase>
	{
		//Members
		private uint fcfsPoolSizeKbps;
		private uint fcfsAlarmSet;
		private uint fcfsAlarmClear;
		/// <summary>
		/// Created in the default constructor and replaced only through the Vlans setter, which
		/// keeps it non-null and keeps its MinimumEntries and MaximumEntries unchanged.
		/// </summary>
		private BoundedList<OltIgmpVlan> vlans;
		
		public GetIgmpVlanProvisioningResponseBase()
		{
			fcfsPoolSizeKbps = 0;
			fcfsAlarmSet = 0;
			fcfsAlarmClear = 0;
			vlans = new BoundedList<OltIgmpVlan>();
		}
		
		public GetIgmpVlanProvisioningResponseBase(uint fcfsPoolSizeKbps, uint fcfsAlarmSet, uint fcfsAlarmClear, IEnumerable<Structures.OltIgmpVlan> vlans)
			: this()
		{
			this.FcfsPoolSizeKbps = fcfsPoolSizeKbps;
			this.FcfsAlarmSet = fcfsAlarmSet;
			this.FcfsAlarmClear = fcfsAlarmClear;
			// Entries are appended to the empty list that this() created.
			this.Vlans.AddRange(vlans);
		}

		public GetIgmpVlanProvisioningResponseBase(uint fcfsPoolSizeKbps, uint fcfsAlarmSet, uint fcfsAlarmClear, params Structures.OltIgmpVlan[] vlans)
			: this()
		{
			this.FcfsPoolSizeKbps = fcfsPoolSizeKbps;
			this.FcfsAlarmSet = fcfsAlarmSet;
			this.FcfsAlarmClear = fcfsAlarmClear;
			this.Vlans.AddRange(vlans);
		}
		
		
		/// <summary>
		/// Total FCFS Pool Size (in Kpbs)
		/// </summary>
		public uint FcfsPoolSizeKbps 
		{ 
			get {
				return fcfsPoolSizeKbps;
			} 
			set {
				if (value == this.FcfsPoolSizeKbps) {
				    return;
				}
				
				fcfsPoolSizeKbps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FcfsPoolSizeKbps"));
			} 
		}
		
		/// <summary>
		/// FCFS bandwidth SET alarm of no. of bytes over a period of provisioning window length
		/// </summary>
		public uint FcfsAlarmSet 
		{ 
			get {
				return fcfsAlarmSet;
			} 
			set {
				if (value == this.FcfsAlarmSet) {
				    return;
				}
				
				fcfsAlarmSet = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FcfsAlarmSet"));
			} 
		}
		
		/// <summary>
		/// FCFS bandwidth CLEAR alarm of no. of bytes over a period of provisioning window length
		/// </summary>
		public uint FcfsAlarmClear 
		{ 
			get {
				return fcfsAlarmClear;
			} 
			set {
				if (value == this.FcfsAlarmClear) {
				    return;
				}
				
				fcfsAlarmClear = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FcfsAlarmClear"));
			} 
		}

		/// <summary>
		/// Count of VLANs that are provisioned for IGMP
		/// </summary>
		public byte VlansCount
		{
			// Derived from the list on each read rather than stored, so it cannot drift from
			// Vlans. Pack writes it as the one-byte count ahead of the entries.
			get { return (byte)Vlans.Count; }
		}
		
		/// <summary>
		/// Collection of VLANs that are provisioned for IGMP
		/// </summary>
		public BoundedList<Structures.OltIgmpVlan> Vlans
		{ 
			get {
				return vlans;
			} 
			set {
				// Assigning the current list does nothing. Otherwise null throws
				// ArgumentNullException, and a list whose MinimumEntries or MaximumEntries differ
				// throws ArgumentException, leaving the old list in place.
				if (value == Vlans){
					return;
				}
				if (value == null){
					throw new System.ArgumentNullException();
				}
				if((value.MinimumEntries != vlans.MinimumEntries)
					|| (value.MaximumEntries != vlans.MaximumEntries)){
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				
				vlans = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
			} 
		}
		
		#region IEquatable<GetIgmpVlanProvisioningResponseBase> Members
		public bool Equals(GetIgmpVlanProvisioningResponseBase other)
		{
			if (other == null) {
			    return false;
			}
			
			return
				this.FcfsPoolSizeKbps.Equals(other.FcfsPoolSizeKbps)
				&& this.FcfsAlarmSet.Equals(other.FcfsAlarmSet)
				&& this.FcfsAlarmClear.Equals(other.FcfsAlarmClear)
				&& this.Vlans.EntriesEqual(other.Vlans);
		}
		#endregion
		
		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
			// write 
			writer.Write(this.FcfsPoolSizeKbps);
			writer.Write(this.FcfsAlarmSet);
			writer.Write(this.FcfsAlarmClear);
			// The count comes before the entries so Unpack knows how many to read. For example,
			// two VLANs give 4 + 4 + 4 + 1 header bytes followed by both packed entries.
			writer.Write(VlansCount);
			for (int i = 0; i < this.Vlans.Count; i++){
				this.Vlans[i].Pack(writer);
			}
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// read 
			try {
				this.FcfsPoolSizeKbps = reader.ReadUInt32();
			} catch (Exception) {
				throw new MessageUnpackException("FcfsPoolSizeKbps");
			}
			try {
				this.FcfsAlarmSet = reader.ReadUInt32();
			} catch (Exception) {
				throw new MessageUnpackException("FcfsAlarmSet");
			}
			try {
				this.FcfsAlarmClear = reader.ReadUInt32();
			} catch (Exception) {
				throw new MessageUnpackException("FcfsAlarmClear");
			}
			
			byte vlansCount = 0;
			try {
				vlansCount = reader.ReadByte();
			} catch (Exception) {
			    throw new MessageUnpackException("VlansCount");
			}
			
			try 
			{
				// Clearing first makes Unpack replace any entries already present instead of
				// appending to them. The loop then unpacks entries until the list holds the count
				// just read.
				Vlans.Clear();
				while(Vlans.Count < vlansCount)
				{
					Structures.OltIgmpVlan tmp = new Structures.OltIgmpVlan();
					tmp.Unpack(reader);
					Vlans.Add(tmp);
				}
			} catch (MessageUnpackException exc) {
		 		throw new MessageUnpackException("Vlans", exc.FailurePath);
			}
		}
		
		/// <summary>
		/// Counts 13 header bytes plus a fixed 24 bytes per entry. Two entries give 4 + 4 + 4 + 1 +
		/// 48 = 61. This must agree with what Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// account for items
			length += 
				4;      // FcfsPoolSizeKbps : UInt32 = 4
				
			length += 
				4;      // FcfsAlarmSet : UInt32 = 4
				
			length += 
				4;      // FcfsAlarmClear : UInt32 = 4
				
			// Length of Count of Vlans	
			length +=
				1;		// VlansCount field length
			
			// Length of Vlans entries	
			length +=  
				  (24 * Vlans.Count);
			// return length
			return length;
		}
		#endregion
	}
}
