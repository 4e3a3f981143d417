/*
 * Describes an ONU capabilities record to the message framework as a fixed-size structure with
 * twelve fields. Each field has its own small descriptor class that reads or writes one property
 * of a TelbezoOnuCapsTlv passed in on every call. The field descriptors hold no state of their
 * own, so one instance can serve any number of records. Nine fields are bytes, two are 64-bit port
 * bitmaps, and one is the services enumeration. Values are passed through exactly as given, and no
 * field is checked against another.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Describes the capability record for display and editing. No length field is given, because
	/// the structure has a fixed size.
	/// </summary>
	internal class TelbezoOnuCapsTlvDescriptor : StructureDescriptor<TelbezoOnuCapsTlv>
	{
		/// <summary>
		/// Supplies only naming and category metadata. The field list comes from GetFields, not
		/// from this constructor.
		/// </summary>
		public TelbezoOnuCapsTlvDescriptor()
			: base(
				shortName: "TelbezoOnuCapsTlv",
				longName: "Telbezo Onu Caps Tlv",
				description: @"Parameters for TELBEZO ""get ONU capabilities"" TLV",
				category: Categories.Telbezo,
				lengthFieldInfo: null
			)
		{
		}

		/// <summary>
		/// The descriptors are listed in the same order as the wire layout in Pack and Unpack.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Each call returns a new array of twelve fresh descriptors. Each count sits next to
			// the value it relates to: GE count then GE map, FE count then FE map, upstream total
			// then upstream per-port maximum, and the same for downstream. Reordering, adding or
			// removing entries changes the sequence every caller of GetFields receives.
			return new IFieldDescriptor[]
			{
				new TelbezoOnuCapsTlv_ServicesFieldDescriptor(),

				new TelbezoOnuCapsTlv_NumGePortsFieldDescriptor(),
				new TelbezoOnuCapsTlv_GePortMapFieldDescriptor(),

				new TelbezoOnuCapsTlv_NumFePortsFieldDescriptor(),
				new TelbezoOnuCapsTlv_FePortMapFieldDescriptor(),

				new TelbezoOnuCapsTlv_NumPotsPortsFieldDescriptor(),
				new TelbezoOnuCapsTlv_NumE1PortsFieldDescriptor(),

				new TelbezoOnuCapsTlv_NumUpstreamQueuesFieldDescriptor(),
				new TelbezoOnuCapsTlv_NumQueuesPerPortUpMaxFieldDescriptor(),

				new TelbezoOnuCapsTlv_NumDownstreamQueuesFieldDescriptor(),
				new TelbezoOnuCapsTlv_NumQueuesPerPortDnMaxFieldDescriptor(),

				new TelbezoOnuCapsTlv_BatteryBackupFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Gets and sets the services value on the parent record. Setting it goes through the property,
	/// so it raises a change notification.
	/// </summary>
	internal class TelbezoOnuCapsTlv_ServicesFieldDescriptor : FieldDescriptor<TelbezoOnuServicesSupported, TelbezoOnuCapsTlv>
	{
		/// <summary>
		/// Binds the field names and description. The field's type, TelbezoOnuServicesSupported,
		/// comes from the generic argument.
		/// </summary>
		public TelbezoOnuCapsTlv_ServicesFieldDescriptor()
			: base(shortName: "Services", longName: "Services", description: "Services supported by this ONU")
		{
		}

		/// <summary>
		/// Returns the stored enum value unchanged. No lookup or conversion happens here.
		/// </summary>
		public override TelbezoOnuServicesSupported GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.Services;
		}

		public override void SetValue(TelbezoOnuCapsTlv parent, TelbezoOnuServicesSupported value)
		{
			parent.Services = value;
		}
	}

	/// <summary>
	/// Exposes the gigabit port count as an editable field.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumGePortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		/// <summary>
		/// A byte field, so any count from 0 to 255 can be held.
		/// </summary>
		public TelbezoOnuCapsTlv_NumGePortsFieldDescriptor()
			: base(shortName: "NumGePorts", longName: "Num Ge Ports", description: "Number of gigabit ethernet ports")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumGePorts;
		}

		/// <summary>
		/// Stores the count as given. Nothing here compares it with the number of bits set in
		/// GePortMap.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumGePorts = value;
		}
	}

	/// <summary>
	/// Exposes the 64-bit gigabit port bitmap, one bit per port.
	/// </summary>
	internal class TelbezoOnuCapsTlv_GePortMapFieldDescriptor : FieldDescriptor<ulong, TelbezoOnuCapsTlv>
	{
		/// <summary>
		/// A ulong field, so all 64 bits of the bitmap are carried.
		/// </summary>
		public TelbezoOnuCapsTlv_GePortMapFieldDescriptor()
			: base(shortName: "GePortMap", longName: "Ge Port Map", description: "Bitmap of ports that are gigabit ethernet ports")
		{
		}

		public override ulong GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.GePortMap;
		}

		/// <summary>
		/// Stores the whole bitmap unchanged. For example, a value of 5 (binary 101) has bits 0 and
		/// 2 set and every other bit clear.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, ulong value)
		{
			parent.GePortMap = value;
		}
	}

	/// <summary>
	/// Follows the same pattern as the gigabit count, for fast ethernet ports. Its value is
	/// independent of FePortMap.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumFePortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumFePortsFieldDescriptor()
			: base(shortName: "NumFePorts", longName: "Num Fe Ports", description: "Number of fast ethernet ports")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumFePorts;
		}

		/// <summary>
		/// Accepts any byte and stores it without checking it against FePortMap.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumFePorts = value;
		}
	}

	/// <summary>
	/// Exposes the 64-bit fast ethernet port bitmap.
	/// </summary>
	internal class TelbezoOnuCapsTlv_FePortMapFieldDescriptor : FieldDescriptor<ulong, TelbezoOnuCapsTlv>
	{
		/// <summary>
		/// A ulong bitmap like GePortMap, but read from and written to FePortMap.
		/// </summary>
		public TelbezoOnuCapsTlv_FePortMapFieldDescriptor()
			: base(shortName: "FePortMap", longName: "Fe Port Map", description: "Bitmap of ports that are fast ethernet ports")
		{
		}

		public override ulong GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.FePortMap;
		}

		/// <summary>
		/// Writes all 64 bits at once. Updating a single port bit means reading the value, changing
		/// that bit, and writing it back.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, ulong value)
		{
			parent.FePortMap = value;
		}
	}

	/// <summary>
	/// Holds a byte count of telephone ports. The structure has no matching bitmap for these ports.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumPotsPortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumPotsPortsFieldDescriptor()
			: base(shortName: "NumPotsPorts", longName: "Num Pots Ports", description: "Number of plain-old-telephone-service ports")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumPotsPorts;
		}

		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumPotsPorts = value;
		}
	}

	/// <summary>
	/// Holds a byte count of E1 ports. Like the POTS count, it has no companion bitmap.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumE1PortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumE1PortsFieldDescriptor()
			: base(shortName: "NumE1Ports", longName: "Num E1 Ports", description: "Number of E1 (TDM) ports")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumE1Ports;
		}

		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumE1Ports = value;
		}
	}

	/// <summary>
	/// Holds the total number of upstream queues, from 0 to 255.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumUpstreamQueuesFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumUpstreamQueuesFieldDescriptor()
			: base(shortName: "NumUpstreamQueues", longName: "Num Upstream Queues", description: "Number of upstream queues")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumUpstreamQueues;
		}

		/// <summary>
		/// Stores the total as given. Nothing here relates it to the per-port upstream maximum.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumUpstreamQueues = value;
		}
	}

	/// <summary>
	/// Exposes the upstream per-port queue limit. It is separate from the total count of upstream
	/// queues.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumQueuesPerPortUpMaxFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumQueuesPerPortUpMaxFieldDescriptor()
			: base(shortName: "NumQueuesPerPortUpMax", longName: "Num Queues Per Port Up Max", description: "Max number of queues per port upstream")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumQueuesPerPortUpMax;
		}

		/// <summary>
		/// Stores the per-port maximum even if it is larger than NumUpstreamQueues, because the two
		/// values are never compared.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumQueuesPerPortUpMax = value;
		}
	}

	/// <summary>
	/// The downstream counterpart of the upstream total, with the same 0 to 255 range.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumDownstreamQueuesFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumDownstreamQueuesFieldDescriptor()
			: base(shortName: "NumDownstreamQueues", longName: "Num Downstream Queues", description: "Number of downstream queues")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumDownstreamQueues;
		}

		/// <summary>
		/// Stores the downstream total without checking it against NumQueuesPerPortDnMax.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumDownstreamQueues = value;
		}
	}

	/// <summary>
	/// Exposes the downstream per-port queue limit.
	/// </summary>
	internal class TelbezoOnuCapsTlv_NumQueuesPerPortDnMaxFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_NumQueuesPerPortDnMaxFieldDescriptor()
			: base(shortName: "NumQueuesPerPortDnMax", longName: "Num Queues Per Port Dn Max", description: "Max number of queues per port downstream")
		{
		}

		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.NumQueuesPerPortDnMax;
		}

		/// <summary>
		/// Stores the downstream per-port limit as given. No check ties it to the downstream total.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.NumQueuesPerPortDnMax = value;
		}
	}

	/// <summary>
	/// Exposed as a raw byte rather than a boolean, so any value from 0 to 255 can be set and
	/// shown.
	/// </summary>
	internal class TelbezoOnuCapsTlv_BatteryBackupFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapsTlv>
	{
		public TelbezoOnuCapsTlv_BatteryBackupFieldDescriptor()
			: base(shortName: "BatteryBackup", longName: "Battery Backup", description: "Supports battery backup")
		{
		}

		/// <summary>
		/// Returns the stored byte as it is. A value such as 2 is passed through, not folded to 1.
		/// </summary>
		public override byte GetValue(TelbezoOnuCapsTlv parent)
		{
			return parent.BatteryBackup;
		}

		/// <summary>
		/// Stores any byte. There is no rule that only 0 or 1 may be written.
		/// </summary>
		public override void SetValue(TelbezoOnuCapsTlv parent, byte value)
		{
			parent.BatteryBackup = value;
		}
	}
}
