using System;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Field descriptor class for the Id field on the SetDomainVersion2Request and SetDomainVersion2Response messages.
	/// </summary>
	internal class SetDomainVersion2_IDField_IdFieldDescriptor : FieldDescriptor<ushort, SetDomainVersion2RequestBase, SetDomainVersion2ResponseBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_IDField_IdFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_IDField_IdFieldDescriptor() : base("Id", "ID", "Domain ID (user-defined)") { }

		/// <summary>
		/// One descriptor serves both the request and the response, because Id is present in each.
		/// </summary>
		public override ushort GetValue(SetDomainVersion2RequestBase parent) { return parent.Id; }
		public override void SetValue(SetDomainVersion2RequestBase parent, ushort value) { parent.Id = value; }
		public override ushort GetValue(SetDomainVersion2ResponseBase parent) { return parent.Id; }
		public override void SetValue(SetDomainVersion2ResponseBase parent, ushort value) { parent.Id = value; }
	}

	/// <summary>
	/// Field descriptor class for the Flags field on the SetDomainVersion2Request message.
	/// </summary>
	internal class SetDomainVersion2_Request_FlagsFieldDescriptor : FieldDescriptor<DomainFlags, SetDomainVersion2RequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_Request_FlagsFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_Request_FlagsFieldDescriptor() : base("Flags", "Flags", "Domain flags") { }

		public override DomainFlags GetValue(SetDomainVersion2RequestBase parent) { return parent.Flags; }
		public override void SetValue(SetDomainVersion2RequestBase parent, DomainFlags value) { parent.Flags = value; }
	}

	/// <summary>
	/// Field descriptor class for the DownstreamTableSize field on the SetDomainVersion2Request message.
	/// </summary>
	internal class SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor : FieldDescriptor<byte, SetDomainVersion2RequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor() : base("DownstreamTableSize", "Downstream Table Size", "Downstream domain filter rules table size (4..64)") { }

		/// <summary>
		/// The setter stores any byte. The 4..64 range in the description is not enforced by the
		/// shown setter.
		/// </summary>
		public override byte GetValue(SetDomainVersion2RequestBase parent) { return parent.DownstreamTableSize; }
		public override void SetValue(SetDomainVersion2RequestBase parent, byte value) { parent.DownstreamTableSize = value; }
	}

	/// <summary>
	/// Field descriptor class for the UpstreamTableSize field on the SetDomainVersion2Request message.
	/// </summary>
	internal class SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor : FieldDescriptor<byte, SetDomainVersion2RequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor() : base("UpstreamTableSize", "Upstream Table Size", "Upstream domain filter rules table size (4..64)") { }

		public override byte GetValue(SetDomainVersion2RequestBase parent) { return parent.UpstreamTableSize; }
		public override void SetValue(SetDomainVersion2RequestBase parent, byte value) { parent.UpstreamTableSize = value; }
	}

	/// <summary>
	/// Field descriptor class for the MulticastTableSize field on the SetDomainVersion2Request message.
	/// </summary>
	internal class SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor : FieldDescriptor<byte, SetDomainVersion2RequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor() : base("MulticastTableSize", "Multicast Table Size", "Multicast domain filter rules table size (4..64)") { }

		public override byte GetValue(SetDomainVersion2RequestBase parent) { return parent.MulticastTableSize; }
		public override void SetValue(SetDomainVersion2RequestBase parent, byte value) { parent.MulticastTableSize = value; }
	}

	/// <summary>
	/// Field descriptor class for the MulticastLinksCount field on the SetDomainVersion2Request message.
	/// </summary>
	internal class SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor : FieldDescriptor<byte, SetDomainVersion2RequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor() : base("MulticastLinksCount", "Multicast Links Count", "Number of elements in Multicast Links") { }

		/// <summary>
		/// Read-only, because the count is always derived from the MulticastLinks list.
		/// </summary>
		public override Boolean CanSetValue { get { return false; } }
		public override byte GetValue(SetDomainVersion2RequestBase parent) { return parent.MulticastLinksCount; }
	}

	/// <summary>
	/// Field descriptor class for the MulticastLinks field on the SetDomainVersion2Request message.
	/// </summary>
	internal class SetDomainVersion2_Request_MulticastLinksFieldDescriptor : FieldDescriptor<BoundedList<DomainMulticastLink>, SetDomainVersion2RequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2_Request_MulticastLinksFieldDescriptor class.
		/// </summary>
		public SetDomainVersion2_Request_MulticastLinksFieldDescriptor() : base("MulticastLinks", "Multicast Links", "Multicast link provisioning") { }


		/// <summary>
		/// The maximum of 4 matches the bound given to the list in SetDomainVersion2RequestBase.
		/// The count descriptor links the list to its length field.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<DomainMulticastLink>(null, 4, new SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor(), null); }
		public override BoundedList<DomainMulticastLink> GetValue(SetDomainVersion2RequestBase parent) { return parent.MulticastLinks; }
		/// <summary>
		/// Goes through the MulticastLinks setter, so a list with different bounds throws
		/// ArgumentException.
		/// </summary>
		public override void SetValue(SetDomainVersion2RequestBase parent, BoundedList<DomainMulticastLink> value) { parent.MulticastLinks = value; }
	}
}
