/*
 * Models a multicast group label made of a MAC destination address and a VLAN ID, layered on the
 * shared fields of TelbezoMulticastGroupBase. Pack writes the base fields first, then Da, then Vid
 * as a two-byte value. UnpackClassifiedFields reads Da and Vid back in that same order, so the two
 * methods must stay aligned. The label type is fixed to IdDaVid. The descriptor classes let
 * generic tooling read and write Da and Vid by name through the typed properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Multicast Group if multicast switching
    /// </summary>
    /// <remarks></remarks>
    public partial class TelbezoMulticastGroupDaVid : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaVid>
	{
		/// <summary>
		/// MAC destination address
		/// </summary>
		/// <remarks></remarks>
		private MacAddress da;
		
		/// <summary>
		/// VLAN ID
		/// </summary>
		/// <remarks></remarks>
		private ushort vid;
		
		public TelbezoMulticastGroupDaVid()
		{
			da = new MacAddress();
			vid = 0;
			
			// The overriding LblType setter only validates and never stores, so writing through
			// base here is what actually records IdDaVid.
			base.LblType = TelbezoMulticastLabelType.IdDaVid;
		}
		public TelbezoMulticastGroupDaVid(byte length, ushort userVlan, MacAddress da, ushort vid) : this()
		{
			// Length and UserVlan belong to the base class; Da goes through its setter, so a null
			// address throws ArgumentNullException.
			Length = length;
			UserVlan = userVlan;
			
			Da = da;
			Vid = vid;
		}
		
		/// <summary>
		/// MAC destination address
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public MacAddress Da
		{
			get
			{
				return da;
			}
			
			set
			{
				// An equal value returns early, so no PropertyChanged event fires for a no-op
				// assignment.
				if (value == Da)
					return;
				if (value == null)
					throw new ArgumentNullException();
				da = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Da"));
			}
		}
		
		/// <summary>
		/// VLAN ID
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public ushort Vid
		{
			get
			{
				return vid;
			}
			
			set
			{
				if (value == Vid)
					return;
				vid = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
			}
		}
		
		/// <summary>
		/// Identifies what multicast label method is used in this multicast group (listed in the _classifier field)
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks>This value cannot be changed from the default.</remarks>
		public override TelbezoMulticastLabelType LblType
		{
			get
			{
				return base.LblType;
			}
			
			set
			{
				// Assigning IdDaVid is accepted but does nothing; any other type throws.
				if (value != TelbezoMulticastLabelType.IdDaVid)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaVid");
			}
		}
		
		public bool Equals(TelbezoMulticastGroupDaVid other)
		{
			if (other is null)
				return false;
			// Equality requires the base fields, Da and Vid to all match.
			if (base.Equals(other) && Da.Equals(other.Da))
				return Vid.Equals(other.Vid);
			return false;
		}
		
		public override bool Equals(TelbezoMulticastGroupBase other)
		{
			if (other is null)
				return false;
			
			// IsAssignableFrom also accepts subclasses of this type; a base instance of another
			// label kind returns false without casting.
			return typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(other.GetType()) && Equals((TelbezoMulticastGroupDaVid) other);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			
			Da.Pack(writer);
			// BinaryWriter writes the ushort little-endian, for example Vid 100 becomes bytes 0x64
			// 0x00.
			writer.Write(Vid);
		}
		public new TelbezoMulticastGroupDaVid CloneSpecific()
		{
			TelbezoMulticastGroupDaVid telbezoMulticastGroup = new TelbezoMulticastGroupDaVid();
			
			telbezoMulticastGroup.Length = Length;
			telbezoMulticastGroup.UserVlan = UserVlan;
			
			// Da is cloned so the copy shares no address object. LblType needs no copy because the
			// constructor already sets it.
			telbezoMulticastGroup.Da = Da.Clone();
			telbezoMulticastGroup.Vid = Vid;
			
			return telbezoMulticastGroup;
		}
		protected override int GetSpecificByteLength()
		{
			int ret = 0;
			
			ret += 6;
			// The total is 6 for Da plus 2 for the UInt16, giving 8 bytes beyond the base fields.
			ret += System.Runtime.InteropServices.Marshal.SizeOf(default(UInt16));
			
			return ret;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Da.Unpack(reader);
			}
			catch (Exception)
			{
				// The inner exception is dropped, so the failure path names only "Da".
				throw new MessageUnpackException("Da");
			}
			try
			{
				// A truncated stream throws EndOfStreamException, which is reported as a "Vid"
				// unpack failure.
				Vid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Vid");
			}
		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	
	internal class TelbezoMulticastGroupDaVidDescriptor : StructureDescriptor<TelbezoMulticastGroupDaVid>
	{
		public TelbezoMulticastGroupDaVidDescriptor() : base("TelbezoMulticastGroupDaVid", "Telbezo Multicast Group Da Vid", "Multicast label that is a user ID, MAC DA and VID", Categories.Telbezo, null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {new TelbezoMulticastGroupDaVid_DaFieldDescriptor(), new TelbezoMulticastGroupDaVid_VidFieldDescriptor()};
		}
	}
	
	/// <summary>
	/// Field Da
	/// </summary>
	/// <remarks></remarks>
	internal class TelbezoMulticastGroupDaVid_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDaVid>
	{
		public TelbezoMulticastGroupDaVid_DaFieldDescriptor() : base("Da", "Da", "MAC destination address")
		{
		}
		public override MacAddress GetValue(TelbezoMulticastGroupDaVid parent)
		{
			return parent.Da;
		}
		public override void SetValue(TelbezoMulticastGroupDaVid parent, MacAddress value)
		{
			parent.Da = value;
		}
	}
	
	/// <summary>
	/// Field Vid
	/// </summary>
	/// <remarks></remarks>
	internal class TelbezoMulticastGroupDaVid_VidFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastGroupDaVid>
	{
		public TelbezoMulticastGroupDaVid_VidFieldDescriptor() : base("Vid", "Vid", "VLAN ID")
		{
		}
		public override ushort GetValue(TelbezoMulticastGroupDaVid parent)
		{
			return parent.Vid;
		}
		public override void SetValue(TelbezoMulticastGroupDaVid parent, ushort value)
		{
			parent.Vid = value;
		}
	}
}
