/*
 * Describes the TelbezoMxuSnmpParamsIPv4 structure to the message framework one field at a time.
 * The structure descriptor hands out seven field descriptors in a fixed order. Each field
 * descriptor is a thin accessor that reads or writes one property on a parent instance passed in
 * by the caller. The field descriptors keep no state of their own, so one instance can serve any
 * number of parents. The three byte-list fields also report list limits through GetListInfo.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Xml.Serialization;
	using Ixnedex.Host.MessageFramework;
	using Utilities;

	internal class TelbezoMxuSnmpParamsIPv4Descriptor :
		StructureDescriptor<TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4Descriptor() :
			base(@"TelbezoMxuSnmpParamsIPv4", 
			@"TELBEZO MxU SNMP Params IPv4",
			@"",
			Categories.Misc,
			null)
			{
			}
			
		/// <summary>
		/// A new array and new descriptor instances are built on every call, so callers should not
		/// rely on reference identity across calls.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
			{
			// The array length must equal the number of slots filled below, or the returned
			// sequence would contain null entries.
			IFieldDescriptor[] fields = new IFieldDescriptor[7];
			fields[0] = new TelbezoMxuSnmpParamsIPv4_SnmpVersionFieldDescriptor();
			fields[1] = new TelbezoMxuSnmpParamsIPv4_TrapHostIPFieldDescriptor();
			fields[2] = new TelbezoMxuSnmpParamsIPv4_TrapPortFieldDescriptor();
			fields[3] = new TelbezoMxuSnmpParamsIPv4_SnmpPortFieldDescriptor();
			fields[4] = new TelbezoMxuSnmpParamsIPv4_SecurityNameFieldDescriptor();
			fields[5] = new TelbezoMxuSnmpParamsIPv4_CommunityForReadFieldDescriptor();
			fields[6] = new TelbezoMxuSnmpParamsIPv4_CommunityForWriteFieldDescriptor();
			return fields;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_SnmpVersionFieldDescriptor :
		FieldDescriptor<byte, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_SnmpVersionFieldDescriptor() :
			base(@"SnmpVersion", 
			@"SNMP Version",
			@"SNMP Version")
			{
			}
			
		/// <summary>
		/// Returns the stored value directly, with no conversion or range check between parent and
		/// framework.
		/// </summary>
		public override byte GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.SnmpVersion;
			}
			
		/// <summary>
		/// No validation happens here, so any byte from 0 to 255 reaches the parent.
		/// </summary>
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			byte value)
			{
			parent.SnmpVersion = value;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_TrapHostIPFieldDescriptor :
		FieldDescriptor<IpAddress, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_TrapHostIPFieldDescriptor() :
			base(@"TrapHostIP", 
			@"Trap Host IP Address",
			@"Trap Host IP Address")
			{
			}
			
		public override IpAddress GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.TrapHostIP;
			}
			
		/// <summary>
		/// The address is assigned as given. Whether a null is accepted depends on the parent's
		/// property.
		/// </summary>
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			IpAddress value)
			{
			parent.TrapHostIP = value;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_TrapPortFieldDescriptor :
		FieldDescriptor<ushort, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_TrapPortFieldDescriptor() :
			base(@"TrapPort", 
			@"Trap Port",
			@"Trap Port")
			{
			}
			
		public override ushort GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.TrapPort;
			}
			
		/// <summary>
		/// Any ushort from 0 to 65535 passes through, including 0.
		/// </summary>
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			ushort value)
			{
			parent.TrapPort = value;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_SnmpPortFieldDescriptor :
		FieldDescriptor<ushort, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_SnmpPortFieldDescriptor() :
			base(@"SnmpPort", 
			@"SNMP Port",
			@"SNMP Port")
			{
			}
			
		public override ushort GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.SnmpPort;
			}
			
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			ushort value)
			{
			parent.SnmpPort = value;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_SecurityNameFieldDescriptor :
		FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_SecurityNameFieldDescriptor() :
			base(@"SecurityName", 
			@"Security Name",
			@"Security Name")
			{
			}
			
		/// <summary>
		/// Passes 32 for both of the first two list arguments, where an unbounded list passes null
		/// for them. The two community fields below repeat the same values.
		/// </summary>
		public override IListFieldInfo GetListInfo()
			{
			return new ListFieldInfo<byte>(32, 32, null, null);
			}
			
		public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.SecurityName;
			}
			
		/// <summary>
		/// The list reference is passed on unchanged. Whether it is kept or checked against the
		/// limits from GetListInfo is up to the parent's property setter.
		/// </summary>
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			BoundedList<byte> value)
			{
			parent.SecurityName = value;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_CommunityForReadFieldDescriptor :
		FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_CommunityForReadFieldDescriptor() :
			base(@"CommunityForRead", 
			@"Community For Read",
			@"Community For Read")
			{
			}
			
		public override IListFieldInfo GetListInfo()
			{
			return new ListFieldInfo<byte>(32, 32, null, null);
			}
			
		public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.CommunityForRead;
			}
			
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			BoundedList<byte> value)
			{
			parent.CommunityForRead = value;
			}
		}

	internal class TelbezoMxuSnmpParamsIPv4_CommunityForWriteFieldDescriptor :
		FieldDescriptor<BoundedList<byte>, TelbezoMxuSnmpParamsIPv4>
		{
		public TelbezoMxuSnmpParamsIPv4_CommunityForWriteFieldDescriptor() :
			base(@"CommunityForWrite", 
			@"Community For Write",
			@"Community For Write")
			{
			}
			
		public override IListFieldInfo GetListInfo()
			{
			return new ListFieldInfo<byte>(32, 32, null, null);
			}
			
		public override BoundedList<byte> GetValue(TelbezoMxuSnmpParamsIPv4 parent)
			{
			return parent.CommunityForWrite;
			}
			
		/// <summary>
		/// This is the same pass-through as the other list fields, and the limits from GetListInfo
		/// are not enforced in this method.
		/// </summary>
		public override void SetValue(TelbezoMxuSnmpParamsIPv4 parent,
			BoundedList<byte> value)
			{
			parent.CommunityForWrite = value;
			}
		}
}
