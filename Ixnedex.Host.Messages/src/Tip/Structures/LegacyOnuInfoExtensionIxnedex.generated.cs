/*
 * Describes several ONU-related wire structures to a field and enum descriptor framework, and
 * defines one packable structure, IPv4DhcpStaticBinding. Each descriptor class gives a field or
 * enum a name, display label and help text, and exposes getters and setters so generic code can
 * read and write values without knowing the concrete type. IPv4DhcpStaticBinding holds an IPv4
 * address and three MAC addresses and raises PropertyChanged when one is replaced. It packs them
 * as a fixed 22-byte record, and its descriptor lists the four fields in the same order that Pack
 * and Unpack use.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Exposes the optional LaserCaps byte of LegacyOnuInfoExtensionIxnedex and shows it in hex.
	/// GetHasValue and SetHasValue map to HasLaserCaps, so whether the field is present is tracked
	/// apart from its value.
	/// </summary>
	internal class LegacyOnuInfoExtensionIxnedex_LaserCapsFieldDescriptor : FieldDescriptor<byte, LegacyOnuInfoExtensionIxnedex>
	{
		public LegacyOnuInfoExtensionIxnedex_LaserCapsFieldDescriptor() : base(
			"LaserCaps", "Laser Caps", "Laser Capabilities")
		{
		}

		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Hex;
			}
		}

		public override FieldOptions Options
		{
			get
			{
				return FieldOptions.Optional;
			}
		}

		public override byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
		{
			return parent.LaserCaps;
		}

		public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, byte value)
		{
			parent.LaserCaps = value;
		}

		public override bool GetHasValue(LegacyOnuInfoExtensionIxnedex parent)
		{
			return parent.HasLaserCaps;
		}

		public override void SetHasValue(LegacyOnuInfoExtensionIxnedex parent, bool hasValue)
		{
			parent.HasLaserCaps = hasValue;
		}
	}

	/// <summary>
	/// Extension codes are 16-bit values; only the Ixnedex entry (0x0001) is defined here.
	/// </summary>
	internal class LegacyOnuInfoExtensionsDescriptor : EnumDescriptor<LegacyOnuInfoExtensions, ushort>
	{
		public LegacyOnuInfoExtensionsDescriptor() : base(
			"LegacyOnuInfoExtensions", "Legacy ONU Info Extensions", "Types of extensions supported for legacy ONU info", Categories.OnuManagement, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			return new EnumEntryDescriptor<ushort>[]
			{
				new EnumEntryDescriptor<ushort>("Ixnedex", "Ixnedex", "Ixnedex extensions supported", 0x0001)};
		}
	}

	/// <summary>
	/// Each entry occupies a distinct single bit from 0x2 to 0x80, and bit 0x1 has no entry. Read
	/// as a bit set, a byte of 0x0A would mark RateSelect (0x2) and SoftRateSelect (0x8).
	/// </summary>
	internal class LaserInfoEnhancedOptionsDescriptor : EnumDescriptor<LaserInfoEnhancedOptions, byte>
	{
		public LaserInfoEnhancedOptionsDescriptor() : base(
			"LaserInfoEnhancedOptions", "Laser Info Enhanced Options", "Laser info: optional digital diagnostic fatures implemented in the transceiver", Categories.OltLowLevel, true)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("RateSelect", "Rate Select", "Optional Rate Select control implemented per SFF-8431", 0x2),
				new EnumEntryDescriptor<byte>("AppSelect", "App Select", "Optional Application Select control implemented per SFF-8079", 0x4),
				new EnumEntryDescriptor<byte>("SoftRateSelect", "Soft Rate Select", "Optional soft RATE_SELECT control and monitoring implemented", 0x8),
				new EnumEntryDescriptor<byte>("SoftRxLoS", "Soft Rx Lo S", "Optional soft RX_LOS monitoring implemented", 0x10),
				new EnumEntryDescriptor<byte>("SoftTxFault", "Soft Tx Fault", "Optional soft TX_FAULT monitoring implemented", 0x20),
				new EnumEntryDescriptor<byte>("SoftTxDisable", "Soft Tx Disable", "Optional soft TX_DISABLE control and monitoring implemented", 0x40),
				new EnumEntryDescriptor<byte>("AlarmWarningFlags", "Alarm Warning Flags", "Optional alarm/warning flags implemented for all monitored quantities", 0x80)};
		}
	}

	/// <summary>
	/// Each field starts as a default object, and the setters reject a null replacement with
	/// ArgumentNullException. This lets Pack, Clone and Equals use the parts directly.
	/// </summary>
	public class IPv4DhcpStaticBinding : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<IPv4DhcpStaticBinding>
	{
		private IpAddress ip;
		private MacAddress clientMac;
		private MacAddress linkMac;
		private MacAddress forwardingMac;

		public IPv4DhcpStaticBinding()
		{
			ip = new IpAddress();
			clientMac = new MacAddress();
			linkMac = new MacAddress();
			forwardingMac = new MacAddress();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so every field has a default before the
		/// setters replace it; passing null for any argument throws.
		/// </summary>
		public IPv4DhcpStaticBinding(IpAddress ip, MacAddress clientMac, MacAddress linkMac, MacAddress forwardingMac) : this()
		{
			Ip = ip;
			ClientMac = clientMac;
			LinkMac = linkMac;
			ForwardingMac = forwardingMac;
		}

		public IpAddress Ip
		{
			get
			{
				return ip;
			}
			set
			{
				// Assigning a value that is == to the current one does nothing and raises no
				// PropertyChanged event.
				if(value == Ip) return;
				if(value == null) throw new ArgumentNullException();
				ip = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
			}
		}

		public MacAddress ClientMac
		{
			get
			{
				return clientMac;
			}
			set
			{
				if(value == ClientMac) return;
				if(value == null) throw new ArgumentNullException();
				clientMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
			}
		}

		public MacAddress LinkMac
		{
			get
			{
				return linkMac;
			}
			set
			{
				if(value == LinkMac) return;
				if(value == null) throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		public MacAddress ForwardingMac
		{
			get
			{
				return forwardingMac;
			}
			set
			{
				if(value == ForwardingMac) return;
				if(value == null) throw new ArgumentNullException();
				forwardingMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ForwardingMac"));
			}
		}

		public bool Equals(IPv4DhcpStaticBinding other)
		{
			if(ReferenceEquals(other, null)) return false;
			// Compares all four parts in order and stops at the first mismatch; the conditional on
			// Ip and ClientMac behaves the same as a plain &&.
			return ((!Ip.Equals(other.Ip)) ? false : ClientMac.Equals(other.ClientMac)) && LinkMac.Equals(other.LinkMac) && ForwardingMac.Equals(other.ForwardingMac);
		}

		/// <summary>
		/// Writes the IP, then the client, link and forwarding MACs; Unpack reads them back in this
		/// same order.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Ip.Pack(writer);
			ClientMac.Pack(writer);
			LinkMac.Pack(writer);
			ForwardingMac.Pack(writer);
		}

		/// <summary>
		/// Each part is replaced by the result of its own Clone() rather than shared with this
		/// instance.
		/// </summary>
		new public IPv4DhcpStaticBinding Clone()
		{
			var result = new IPv4DhcpStaticBinding();
			result.Ip = Ip.Clone();
			result.ClientMac = ClientMac.Clone();
			result.LinkMac = LinkMac.Clone();
			result.ForwardingMac = ForwardingMac.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Fixed size matching Pack: 4 bytes of IPv4 address plus three 6-byte MACs gives 4 + 6 + 6
		/// + 6 = 22.
		/// </summary>
		public int GetByteLength()
		{
			var result = 0;
			result += 4;
			result += 6;
			result += 6;
			result += 6;
			return result;
		}

		/// <summary>
		/// Reads into the existing field objects in Pack order. Any exception from a part becomes a
		/// MessageUnpackException naming that field, and parts already read keep their new values.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try { Ip.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("Ip"); }
			try { ClientMac.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("ClientMac"); }
			try { LinkMac.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("LinkMac"); }
			try { ForwardingMac.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("ForwardingMac"); }
		}
	}

	/// <summary>
	/// Registers the structure under the Layer3 category; GetFields returns the four field
	/// descriptors in packing order.
	/// </summary>
	internal class IPv4DhcpStaticBindingDescriptor : StructureDescriptor<IPv4DhcpStaticBinding>
	{
		public IPv4DhcpStaticBindingDescriptor() : base(
			"IPv4DhcpStaticBinding", "I Pv4 Dhcp Static Binding", "Single IPv4 DHCP static binding information", Categories.Layer3, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new IPv4DhcpStaticBinding_IpFieldDescriptor(), new IPv4DhcpStaticBinding_ClientMacFieldDescriptor(), new IPv4DhcpStaticBinding_LinkMacFieldDescriptor(), new IPv4DhcpStaticBinding_ForwardingMacFieldDescriptor()};
		}
	}

	/// <summary>
	/// Each field descriptor below routes GetValue and SetValue through the matching public
	/// property, so a write made through the framework gets the same null check and change
	/// notification as a write made directly in code.
	/// </summary>
	internal class IPv4DhcpStaticBinding_IpFieldDescriptor : FieldDescriptor<IpAddress, IPv4DhcpStaticBinding>
	{
		public IPv4DhcpStaticBinding_IpFieldDescriptor() : base(
			"Ip", "IP", "IP address")
		{
		}

		public override IpAddress GetValue(IPv4DhcpStaticBinding parent)
		{
			return parent.Ip;
		}

		public override void SetValue(IPv4DhcpStaticBinding parent, IpAddress value)
		{
			parent.Ip = value;
		}
	}

	internal class IPv4DhcpStaticBinding_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, IPv4DhcpStaticBinding>
	{
		public IPv4DhcpStaticBinding_ClientMacFieldDescriptor() : base(
			"ClientMac", "Client MAC", "Client MAC address")
		{
		}

		public override MacAddress GetValue(IPv4DhcpStaticBinding parent)
		{
			return parent.ClientMac;
		}

		public override void SetValue(IPv4DhcpStaticBinding parent, MacAddress value)
		{
			parent.ClientMac = value;
		}
	}

	internal class IPv4DhcpStaticBinding_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, IPv4DhcpStaticBinding>
	{
		public IPv4DhcpStaticBinding_LinkMacFieldDescriptor() : base(
			"LinkMac", "Link MAC", "Logical Link MAC address")
		{
		}

		public override MacAddress GetValue(IPv4DhcpStaticBinding parent)
		{
			return parent.LinkMac;
		}

		public override void SetValue(IPv4DhcpStaticBinding parent, MacAddress value)
		{
			parent.LinkMac = value;
		}
	}

	/// <summary>
	/// Unlike the LaserCaps descriptor, these field descriptors override no display mode, options
	/// or HasValue accessors.
	/// </summary>
	internal class IPv4DhcpStaticBinding_ForwardingMacFieldDescriptor : FieldDescriptor<MacAddress, IPv4DhcpStaticBinding>
	{
		public IPv4DhcpStaticBinding_ForwardingMacFieldDescriptor() : base(
			"ForwardingMac", "Forwarding MAC", "Forwarding MAC address")
		{
		}

		public override MacAddress GetValue(IPv4DhcpStaticBinding parent)
		{
			return parent.ForwardingMac;
		}

		public override void SetValue(IPv4DhcpStaticBinding parent, MacAddress value)
		{
			parent.ForwardingMac = value;
		}
	}
}
