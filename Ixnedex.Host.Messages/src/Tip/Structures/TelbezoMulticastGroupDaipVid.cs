/*
 * Models one multicast group entry whose label type is fixed to IdDaipVid, adding a user ID, an IP
 * address and a VLAN ID to the Length and UserVlan held by TelbezoMulticastGroupBase. Pack writes
 * the base fields first and then these three. UnpackClassifiedFields reads the three back in that
 * same order, and GetSpecificByteLength reports their 8-byte share. The descriptor classes expose
 * the three added fields to the message framework by calling the properties, so the early exit on
 * equal values and the null rule on Ip also apply to generic edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TelbezoMulticastGroupDaipVid : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaipVid>
	{
		private ushort userId;
		private IpAddress ip;
		private ushort vid;
		
		public TelbezoMulticastGroupDaipVid()
        {
			userId = (ushort)0;
			ip = new IpAddress();
			vid = (ushort)0;
			// Sets the label through the base property, which bypasses this class's override; that
			// override only accepts IdDaipVid anyway.
			base.LblType = TelbezoMulticastLabelType.IdDaipVid;
		}
		
		public TelbezoMulticastGroupDaipVid(byte length, ushort userVlan, ushort userId, IpAddress ip, ushort vid) : this()
        {
			this.Length = length;
			this.UserVlan = userVlan;
			this.UserId = userId;
			this.Ip = ip;
			this.Vid = vid;
		}

		[Description("User ID")]
		[Category("Telbezo")]
		public ushort UserId
        {
			get { return userId; }
			set
			{
				if (value == this.UserId) return;
				userId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UserId"));    
			}
		}
		
		[Description("IP Address")]
		[Category("Telbezo")]
		public IpAddress Ip
        {
			get { return ip; }
			set
			{
				// Equal values exit early with no PropertyChanged event; a null address is refused
				// after that check.
				if (value == this.Ip) return;
				if (value == null) throw new ArgumentNullException();
				ip = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ip"));    
			}
		}
		
		[Description("VLAN ID")]
		[Category("Telbezo")]
		public ushort Vid
        {
			get { return vid; }
			set
			{
				if (value == this.Vid) return;
				vid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));    
			}
		}
		
		[Description("TELBEZO Multicast label type\"DaIpVid\"")]
		public override TelbezoMulticastLabelType LblType
        {
			get { return base.LblType; }
			// Assigning IdDaipVid is accepted and changes nothing; any other label type throws, so
			// the type cannot drift away from this class.
			set
            {
				if (value != TelbezoMulticastLabelType.IdDaipVid)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaipVid");
			}
		}
		
		public bool Equals(TelbezoMulticastGroupDaipVid other)
		{
			if (other == null) return false;
			if (base.Equals(other)
				&& UserId.Equals(other.UserId)
				&& Ip.Equals(other.Ip)
				&& Vid.Equals(other.Vid)) return true;
			return false;
		}
		
		public override bool Equals(TelbezoMulticastGroupBase other)
		{
			// IsAssignableFrom accepts this type and any subclass; any other group kind, or null,
			// compares unequal.
			if ((other == null) || (!typeof(TelbezoMulticastGroupDaipVid).IsAssignableFrom(other.GetType()))) return false;
			return this.Equals((TelbezoMulticastGroupDaipVid)other);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter writes each ushort as 2 little-endian bytes, and the order UserId, Ip,
			// Vid matches the reads in UnpackClassifiedFields.
			writer.Write(this.UserId);
			this.Ip.Pack(writer);
			writer.Write(this.Vid);
		}
		
		public TelbezoMulticastGroupDaipVid CloneSpecific()
		{
			// LblType comes from the constructor, and Ip is cloned so the copy does not share the
			// IpAddress reference.
			TelbezoMulticastGroupDaipVid ret = new TelbezoMulticastGroupDaipVid();
			ret.Length = this.Length;
			ret.UserVlan = this.UserVlan;
			ret.UserId = this.UserId;
			ret.Ip = this.Ip.Clone();
			ret.Vid = this.Vid;
			return ret;
		}
        
        protected override int GetSpecificByteLength()
        {
        int ret = 0;
        // Worked total: UserId 2 + Ip 4 + Vid 2 = 8 bytes beyond the base part.
        ret += 2;
        ret += 4;
        ret += 2;
        return ret;
        }
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			// Each read is wrapped, so a short stream or a failing setter surfaces as a
			// MessageUnpackException naming the field; Ip is filled in place.
			try { this.UserId = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("UserId"); }
			try { this.Ip.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Ip"); }
			try { this.Vid = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Vid"); }
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
    
	internal class TelbezoMulticastGroupDaipVidDescriptor : StructureDescriptor<TelbezoMulticastGroupDaipVid>
	{
		public TelbezoMulticastGroupDaipVidDescriptor() : 
                base("TelbezoMulticastGroupDaipVid", "Telbezo Multicast Group Daip Vid", "Telbezo Multicast Group Daip Vid", Categories.Telbezo, null)
        {
            
		}
		            
		public override IEnumerable<IFieldDescriptor> GetFields() 
        {
			// Lists only the three added fields; Length and UserVlan get no descriptors here.
			return new IFieldDescriptor[] {
				new TelbezoMulticastGroupDaipVid_UserIdFieldDescriptor(),
				new TelbezoMulticastGroupDaipVid_IpFieldDescriptor(),
				new TelbezoMulticastGroupDaipVid_VidFieldDescriptor()
			};
		}
	}
	internal class TelbezoMulticastGroupDaipVid_UserIdFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastGroupDaipVid>
	{
		public TelbezoMulticastGroupDaipVid_UserIdFieldDescriptor()
			: base("UserId", "User Id", "User ID")
        {
		}
		
		public override ushort GetValue(TelbezoMulticastGroupDaipVid parent) 
        {
			return parent.UserId;
		}
		
		public override void SetValue(TelbezoMulticastGroupDaipVid parent, ushort value) 
        {
			parent.UserId = value;
		}
	}
	internal class TelbezoMulticastGroupDaipVid_IpFieldDescriptor : FieldDescriptor<IpAddress, TelbezoMulticastGroupDaipVid>
	{
		public TelbezoMulticastGroupDaipVid_IpFieldDescriptor()
			: base("Ip", "Ip", "IP Address")
        {
		}
		
		public override IpAddress GetValue(TelbezoMulticastGroupDaipVid parent) 
        {
			return parent.Ip;
		}
		
		public override void SetValue(TelbezoMulticastGroupDaipVid parent, IpAddress value) 
        {
			parent.Ip = value;
		}
	}
	internal class TelbezoMulticastGroupDaipVid_VidFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastGroupDaipVid>
	{
		public TelbezoMulticastGroupDaipVid_VidFieldDescriptor()
			: base("Vid", "Vid", "VLAN ID")
        {
		}
		
		public override ushort GetValue(TelbezoMulticastGroupDaipVid parent) 
        {
			return parent.Vid;
		}
		
		public override void SetValue(TelbezoMulticastGroupDaipVid parent, ushort value) 
        {
			parent.Vid = value;
		}
	}
}
