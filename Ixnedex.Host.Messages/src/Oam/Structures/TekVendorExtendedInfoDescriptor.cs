/*
 * Lists, in a fixed order, the nineteen fields of TekVendorExtendedInfo that the message framework
 * can read and write by name. GetFields builds a new array of field descriptors on each call. Each
 * descriptor pairs a value getter and setter with a getter and setter for a matching presence flag
 * on the parent, and reports FieldOptions.HasField alongside those presence accessors. Two
 * byte-list fields also report list information through GetListInfo. The descriptors hold no state
 * of their own; every call reads or writes the parent passed in.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Describes the whole TekVendorExtendedInfo structure, passing its name, a spaced display
	/// name, an empty description, the Misc category and a null final argument to the base.
	/// </summary>
	internal class TekVendorExtendedInfoDescriptor : StructureDescriptor<TekVendorExtendedInfo> 
	{
		public TekVendorExtendedInfoDescriptor(): base("TekVendorExtendedInfo", "Tek Vendor Extended Info", "", Categories.Misc, null)
		{
		}

		public  override IEnumerable<IFieldDescriptor> GetFields() 
		{
			// The array order is the order in which the fields are handed out; new descriptor
			// instances are built on every call.
			return new IFieldDescriptor[] {
				new TekVendorExtendedInfo_FirmwareVersionFieldDescriptor(), 
				new TekVendorExtendedInfo_OuiFieldDescriptor(), 
				new TekVendorExtendedInfo_ProductIDFieldDescriptor(), 
				new TekVendorExtendedInfo_VersionFieldDescriptor(), 
				new TekVendorExtendedInfo_ExtendedIDFieldDescriptor(), 
				new TekVendorExtendedInfo_BaseMacFieldDescriptor(), 
				new TekVendorExtendedInfo_MaxLinksFieldDescriptor(), 
				new TekVendorExtendedInfo_NumPortsFieldDescriptor(), 
				new TekVendorExtendedInfo_NumAssignableUpstreamQueuesFieldDescriptor(), 
				new TekVendorExtendedInfo_MaxQueuesPerLinkUpstreamFieldDescriptor(), 
				new TekVendorExtendedInfo_QueueIncrementUpstreamFieldDescriptor(), 
				new TekVendorExtendedInfo_NumAssignableDownstreamQueuesFieldDescriptor(), 
				new TekVendorExtendedInfo_MaxQueuesPerLinkDownstreamFieldDescriptor(), 
				new TekVendorExtendedInfo_QueueIncrementDownstreamFieldDescriptor(), 
				new TekVendorExtendedInfo_UpstreamBufferAvailableFieldDescriptor(), 
				new TekVendorExtendedInfo_DownstreamBufferAvailableFieldDescriptor(), 
				new TekVendorExtendedInfo_JedecManufacturerIDFieldDescriptor(), 
				new TekVendorExtendedInfo_ChipIDFieldDescriptor(), 
				new TekVendorExtendedInfo_ChipVersionFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Describes FirmwareVersion, a 16-bit unsigned value, under the display name "Firmware
	/// Version".
	/// </summary>
	internal class TekVendorExtendedInfo_FirmwareVersionFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_FirmwareVersionFieldDescriptor(): base("FirmwareVersion", "Firmware Version", "")
		{
		}

		public override FieldOptions Options 
		{
			// HasField goes with the GetHasValue and SetHasValue overrides below, which read and
			// write this field's presence flag.
			get { return FieldOptions.HasField; }
		}

		/// <summary>
		/// GetValue and SetValue take the parent as an argument, so one descriptor instance can
		/// serve any TekVendorExtendedInfo.
		/// </summary>
		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			// The getter does not consult the presence flag; value and flag are read through
			// separate calls.
			return parent.FirmwareVersion;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			parent.FirmwareVersion = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasFirmwareVersion;
		}
		
		/// <summary>
		/// Only the flag is passed on here; SetValue and SetHasValue are separate calls, and
		/// nothing in this descriptor links them.
		/// </summary>
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasFirmwareVersion = hasValue;
		}
	}


	/// <summary>
	/// Describes Oui as a byte list rather than a number, shown under the display name "OUI".
	/// </summary>
	internal class TekVendorExtendedInfo_OuiFieldDescriptor : FieldDescriptor<BoundedList<byte>, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_OuiFieldDescriptor(): base("Oui", "OUI", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public override IListFieldInfo GetListInfo()
		{
			// Passes 3 for both of the first two list arguments, unlike the null, null, null used
			// for the open-ended TekVarDescriptorEnd.Unknown list.
			return new ListFieldInfo<byte>(3, 3, null);
		}
		
		/// <summary>
		/// Only Oui and ExtendedID override GetListInfo in this file; the other seventeen fields
		/// are scalar or MacAddress typed.
		/// </summary>
		public  override BoundedList<byte> GetValue(TekVendorExtendedInfo parent)
		{
			return parent.Oui;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, BoundedList<byte> value)
		{
			// The descriptor does no length check of its own; the list object goes to the parent's
			// Oui setter as it is.
			parent.Oui = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasOui;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasOui = hasValue;
		}
	}


	/// <summary>
	/// Describes ProductID, a 16-bit unsigned value from 0 to 65535.
	/// </summary>
	internal class TekVendorExtendedInfo_ProductIDFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_ProductIDFieldDescriptor(): base("ProductID", "Product ID", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			return parent.ProductID;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			// Zero is stored like any other value; whether the field counts as present is held
			// separately in HasProductID.
			parent.ProductID = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			// Reads HasProductID straight from the parent, the same way every descriptor here
			// reads its own flag.
			return parent.HasProductID;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasProductID = hasValue;
		}
	}


	/// <summary>
	/// Describes Version, a 16-bit field separate from FirmwareVersion; each has its own presence
	/// flag.
	/// </summary>
	internal class TekVendorExtendedInfo_VersionFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_VersionFieldDescriptor(): base("Version", "Version", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			return parent.Version;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			parent.Version = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasVersion;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			// Writes HasVersion only; the Version value set through SetValue is a separate
			// property.
			parent.HasVersion = hasValue;
		}
	}


	/// <summary>
	/// Describes ExtendedID, the second byte-list field, under the display name "Extended ID".
	/// </summary>
	internal class TekVendorExtendedInfo_ExtendedIDFieldDescriptor : FieldDescriptor<BoundedList<byte>, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_ExtendedIDFieldDescriptor(): base("ExtendedID", "Extended ID", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public override IListFieldInfo GetListInfo()
		{
			// Passes 64 for both of the first two list arguments, the same pattern Oui uses with
			// 3.
			return new ListFieldInfo<byte>(64, 64, null);
		}
		
		public  override BoundedList<byte> GetValue(TekVendorExtendedInfo parent)
		{
			return parent.ExtendedID;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, BoundedList<byte> value)
		{
			// As with Oui, the list object is handed to the parent's ExtendedID setter unchanged,
			// so any length check happens there.
			parent.ExtendedID = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasExtendedID;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			// Setting the flag to false does not clear the list through this descriptor; only the
			// flag is passed on.
			parent.HasExtendedID = hasValue;
		}
	}


	/// <summary>
	/// Describes BaseMac, typed as MacAddress, under the display name "Base MAC".
	/// </summary>
	internal class TekVendorExtendedInfo_BaseMacFieldDescriptor : FieldDescriptor<MacAddress, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_BaseMacFieldDescriptor(): base("BaseMac", "Base MAC", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override MacAddress GetValue(TekVendorExtendedInfo parent)
		{
			return parent.BaseMac;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, MacAddress value)
		{
			// The value goes straight to the parent property with no conversion.
			parent.BaseMac = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasBaseMac;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasBaseMac = hasValue;
		}
	}


	/// <summary>
	/// Describes MaxLinks as one byte, so only 0 to 255 can be held through this descriptor.
	/// </summary>
	internal class TekVendorExtendedInfo_MaxLinksFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_MaxLinksFieldDescriptor(): base("MaxLinks", "Max Links", "")
		{
		}

		/// <summary>
		/// Same HasField option as every field in this list; none of the nineteen descriptors omits
		/// it.
		/// </summary>
		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.MaxLinks;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			// Being a byte, a caller holding a larger int must cast; an unchecked cast of 300
			// keeps only the low byte, 44.
			parent.MaxLinks = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasMaxLinks;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasMaxLinks = hasValue;
		}
	}


	/// <summary>
	/// Describes NumPorts, also a single byte with the range 0 to 255.
	/// </summary>
	internal class TekVendorExtendedInfo_NumPortsFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_NumPortsFieldDescriptor(): base("NumPorts", "Num Ports", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.NumPorts;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			parent.NumPorts = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasNumPorts;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasNumPorts = hasValue;
		}
	}


	/// <summary>
	/// First of three byte fields for the upstream queues; the downstream set below mirrors them
	/// field for field in the same order.
	/// </summary>
	internal class TekVendorExtendedInfo_NumAssignableUpstreamQueuesFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_NumAssignableUpstreamQueuesFieldDescriptor(): base("NumAssignableUpstreamQueues", "Num Assignable Upstream Queues", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.NumAssignableUpstreamQueues;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			parent.NumAssignableUpstreamQueues = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasNumAssignableUpstreamQueues;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasNumAssignableUpstreamQueues = hasValue;
		}
	}


	/// <summary>
	/// Describes MaxQueuesPerLinkUpstream, a byte with its own presence flag.
	/// </summary>
	internal class TekVendorExtendedInfo_MaxQueuesPerLinkUpstreamFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_MaxQueuesPerLinkUpstreamFieldDescriptor(): base("MaxQueuesPerLinkUpstream", "Max Queues Per Link Upstream", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.MaxQueuesPerLinkUpstream;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			parent.MaxQueuesPerLinkUpstream = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasMaxQueuesPerLinkUpstream;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasMaxQueuesPerLinkUpstream = hasValue;
		}
	}


	/// <summary>
	/// Describes QueueIncrementUpstream, the last of the upstream queue fields.
	/// </summary>
	internal class TekVendorExtendedInfo_QueueIncrementUpstreamFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_QueueIncrementUpstreamFieldDescriptor(): base("QueueIncrementUpstream", "Queue Increment Upstream", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.QueueIncrementUpstream;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			// Any byte from 0 to 255 is passed through unchanged; this descriptor adds no bounds
			// of its own.
			parent.QueueIncrementUpstream = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasQueueIncrementUpstream;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasQueueIncrementUpstream = hasValue;
		}
	}


	/// <summary>
	/// Describes NumAssignableDownstreamQueues, the downstream counterpart of
	/// NumAssignableUpstreamQueues.
	/// </summary>
	internal class TekVendorExtendedInfo_NumAssignableDownstreamQueuesFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_NumAssignableDownstreamQueuesFieldDescriptor(): base("NumAssignableDownstreamQueues", "Num Assignable Downstream Queues", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.NumAssignableDownstreamQueues;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			parent.NumAssignableDownstreamQueues = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasNumAssignableDownstreamQueues;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasNumAssignableDownstreamQueues = hasValue;
		}
	}


	/// <summary>
	/// Describes MaxQueuesPerLinkDownstream, a byte like its upstream counterpart.
	/// </summary>
	internal class TekVendorExtendedInfo_MaxQueuesPerLinkDownstreamFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_MaxQueuesPerLinkDownstreamFieldDescriptor(): base("MaxQueuesPerLinkDownstream", "Max Queues Per Link Downstream", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.MaxQueuesPerLinkDownstream;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			parent.MaxQueuesPerLinkDownstream = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasMaxQueuesPerLinkDownstream;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasMaxQueuesPerLinkDownstream = hasValue;
		}
	}


	/// <summary>
	/// Describes QueueIncrementDownstream, closing the downstream queue fields.
	/// </summary>
	internal class TekVendorExtendedInfo_QueueIncrementDownstreamFieldDescriptor : FieldDescriptor<byte, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_QueueIncrementDownstreamFieldDescriptor(): base("QueueIncrementDownstream", "Queue Increment Downstream", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override byte GetValue(TekVendorExtendedInfo parent)
		{
			return parent.QueueIncrementDownstream;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, byte value)
		{
			parent.QueueIncrementDownstream = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasQueueIncrementDownstream;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasQueueIncrementDownstream = hasValue;
		}
	}


	/// <summary>
	/// Describes UpstreamBufferAvailable as a 16-bit value, wider than the byte-sized queue fields
	/// before it.
	/// </summary>
	internal class TekVendorExtendedInfo_UpstreamBufferAvailableFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_UpstreamBufferAvailableFieldDescriptor(): base("UpstreamBufferAvailable", "Upstream Buffer Available", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			return parent.UpstreamBufferAvailable;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			// A ushort holds 0 to 65535, so UpstreamBufferAvailable cannot go past that through
			// this descriptor.
			parent.UpstreamBufferAvailable = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasUpstreamBufferAvailable;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasUpstreamBufferAvailable = hasValue;
		}
	}


	/// <summary>
	/// Describes DownstreamBufferAvailable, the downstream partner of UpstreamBufferAvailable with
	/// the same 16-bit range.
	/// </summary>
	internal class TekVendorExtendedInfo_DownstreamBufferAvailableFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_DownstreamBufferAvailableFieldDescriptor(): base("DownstreamBufferAvailable", "Downstream Buffer Available", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			return parent.DownstreamBufferAvailable;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			parent.DownstreamBufferAvailable = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasDownstreamBufferAvailable;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasDownstreamBufferAvailable = hasValue;
		}
	}


	/// <summary>
	/// Describes JedecManufacturerID as a 16-bit value, shown as "JEDEC Manufacturer ID".
	/// </summary>
	internal class TekVendorExtendedInfo_JedecManufacturerIDFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_JedecManufacturerIDFieldDescriptor(): base("JedecManufacturerID", "JEDEC Manufacturer ID", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			return parent.JedecManufacturerID;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			parent.JedecManufacturerID = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasJedecManufacturerID;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasJedecManufacturerID = hasValue;
		}
	}


	/// <summary>
	/// Describes ChipID, a 16-bit value with its own presence flag.
	/// </summary>
	internal class TekVendorExtendedInfo_ChipIDFieldDescriptor : FieldDescriptor<ushort, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_ChipIDFieldDescriptor(): base("ChipID", "Chip ID", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override ushort GetValue(TekVendorExtendedInfo parent)
		{
			return parent.ChipID;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, ushort value)
		{
			parent.ChipID = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasChipID;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			parent.HasChipID = hasValue;
		}
	}


	/// <summary>
	/// Describes ChipVersion, the last field in the list and the only one typed as a 32-bit uint.
	/// </summary>
	internal class TekVendorExtendedInfo_ChipVersionFieldDescriptor : FieldDescriptor<uint, TekVendorExtendedInfo>
	{
		public TekVendorExtendedInfo_ChipVersionFieldDescriptor(): base("ChipVersion", "Chip Version", "")
		{
		}

		public override FieldOptions Options 
		{
			get { return FieldOptions.HasField; }
		}

		public  override uint GetValue(TekVendorExtendedInfo parent)
		{
			return parent.ChipVersion;
		}
		
		public  override void SetValue(TekVendorExtendedInfo parent, uint value)
		{
			// Accepts any uint from 0 to 4294967295; no range is checked here.
			parent.ChipVersion = value;
		}
		
		public  override bool GetHasValue(TekVendorExtendedInfo parent)
		{
			return parent.HasChipVersion;
		}
		
		public  override void SetHasValue(TekVendorExtendedInfo parent, bool hasValue)
		{
			// Writes HasChipVersion, the last presence flag among the nineteen fields.
			parent.HasChipVersion = hasValue;
		}
	}

}
