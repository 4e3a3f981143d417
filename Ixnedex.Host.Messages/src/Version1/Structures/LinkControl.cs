using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region OLT Legacy GPIO direction

	/// <summary>
	/// Old-style GPIO direction
	/// </summary>
	public enum OltLegacyGpioDir : byte
	{
		/// <summary>
		/// Input pin
		/// </summary>
		Input = 0,
		/// <summary>
		/// Output pin
		/// </summary>
		Output = 1,
	}

	/// <summary>
	/// Describes the OltLegacyGpioDir enumeration
	/// </summary>
	internal class OltLegacyGpioDirDescriptor : EnumDescriptor<OltLegacyGpioDir, byte>
	{
		/// <summary>
		/// OltLegacyGpioDirDescriptor class constructor
		/// </summary>
		public OltLegacyGpioDirDescriptor()
			: base("OltLegacyGpioDir", "OLT Legacy Gpio Dir", "Old-style GPIO direction", Categories.OltLowLevel, false)
		{
		}

		/// <summary>
		/// Gets the enumeration entries
		/// </summary>
		/// <returns>Enumeration entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Entry values must match the enum values above, because the descriptor converts by
			// the underlying byte.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Input", "Input", "Input pin", 0),
				new EnumEntryDescriptor<byte>("Output", "Output", "Output pin", 1),
			};
		}
	}

	#endregion
	#region Classification-related structures

	/// <summary>
	/// OLT field selectors
	/// </summary>
	public enum OltFieldSelect : byte
	{
		/// <summary>
		/// MAC destination address
		/// </summary>
		Da = 0,
		/// <summary>
		/// MAC source address
		/// </summary>
		Sa = 1,
		/// <summary>
		/// LLID index
		/// </summary>
		LlidIndex = 2,
		/// <summary>
		/// EtherType
		/// </summary>
		EthType = 3,
		/// <summary>
		/// VLAN tag
		/// </summary>
		Vlan = 4,
		/// <summary>
		/// IP-ToS priority
		/// </summary>
		TosPri = 5,
		/// <summary>
		/// IP destination address
		/// </summary>
		IpDa = 6,
		/// <summary>
		/// VLAN-CoS priority
		/// </summary>
		CosPri = 7,
		/// <summary>
		/// VLAN-Cos priority only (no CFI)
		/// </summary>
		CosPriOnly = 8,
		/// <summary>
		/// UDP destination port
		/// </summary>
		UdpDestPort = 9,
		/// <summary>
		/// IP protocol type
		/// </summary>
		IpProtocol = 10,
	}

	/// <summary>
	/// Describes the OltFieldSelect enumeration
	/// </summary>
	internal class OltFieldSelectDescriptor : EnumDescriptor<OltFieldSelect, byte>
	{
		/// <summary>
		/// OltFieldSelectDescriptor class constructor
		/// </summary>
		public OltFieldSelectDescriptor()
			: base("OltFieldSelect", "OLT Field Select", "OLT field selectors", Categories.Classification, false)
		{
		}

		/// <summary>
		/// Gets the enumeration entries
		/// </summary>
		/// <returns>Enumeration entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The order and values mirror OltFieldSelect from 0 to 10; a new selector needs an
			// entry here as well.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Da", "Da", "MAC destination address", 0),
				new EnumEntryDescriptor<byte>("Sa", "Sa", "MAC source address", 1),
				new EnumEntryDescriptor<byte>("LlidIndex", "LLID Index", "LLID index", 2),
				new EnumEntryDescriptor<byte>("EthType", "Eth Type", "EtherType", 3),
				new EnumEntryDescriptor<byte>("Vlan", "Vlan", "VLAN tag", 4),
				new EnumEntryDescriptor<byte>("TosPri", "Tos Pri", "IP-ToS priority", 5),
				new EnumEntryDescriptor<byte>("IpDa", "IP Da", "IP destination address", 6),
				new EnumEntryDescriptor<byte>("CosPri", "Cos Pri", "VLAN-CoS priority", 7),
				new EnumEntryDescriptor<byte>("CosPriOnly", "Cos Pri Only", "VLAN-Cos priority only (no CFI)", 8),
				new EnumEntryDescriptor<byte>("UdpDestPort", "Udp Dest Port", "UDP destination port", 9),
				new EnumEntryDescriptor<byte>("IpProtocol", "IP Protocol", "IP protocol type", 10),
			};
		}
	}

	#endregion
	#region Types of application available through the labelling

	/// <summary>
	/// Possible types of OLT application labels
	/// </summary>
	public enum OltAppID : byte
	{
		/// <summary>
		/// OLT IGMP Proxy
		/// </summary>
		Igmp = 1,
		/// <summary>
		/// EAPOL frame forwarding to host
		/// </summary>
		Eapol = 2,
		/// <summary>
		/// OAM to ONU protocol
		/// </summary>
		Oam = 3,
		/// <summary>
		/// DHCP snooping/proxy
		/// </summary>
		Dhcp = 4,
		/// <summary>
		/// ARP snooping/proxy
		/// </summary>
		Arp = 5,
		/// <summary>
		/// PPPOE snooping/proxy
		/// </summary>
		Pppoe = 6,
		/// <summary>
		/// MPCP protocol
		/// </summary>
		Mpcp = 7,
		/// <summary>
		/// System loopback test
		/// </summary>
		Loopback = 8,
		/// <summary>
		/// Forward captured frames to host
		/// </summary>
		FrameForward = 9,
		/// <summary>
		/// Host interface over VLAN to NNI
		/// </summary>
		MgmtComm = 10,
		/// <summary>
		/// RSTP
		/// </summary>
		Rstp = 11,
		/// <summary>
		/// NDP
		/// </summary>
		Ndp = 12,
		/// <summary>
		/// DHCPv6
		/// </summary>
		DhcpV6 = 13,
		/// <summary>
		/// MPCP reporting
		/// </summary>
		MpcpReport = 14,
		/// <summary>
		/// OLT LUE custom statistics
		/// </summary>
		LueStats = 15,
	}

	/// <summary>
	/// Describes the OltAppID enumeration
	/// </summary>
	internal class OltAppIDDescriptor : EnumDescriptor<OltAppID, byte>
	{
		/// <summary>
		/// OltAppIDDescriptor class constructor
		/// </summary>
		public OltAppIDDescriptor()
			: base("OltAppID", "OLT App I D", "Possible types of OLT application labels", Categories.Misc, false)
		{
		}

		/// <summary>
		/// Gets the enumeration entries
		/// </summary>
		/// <returns>Enumeration entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The values start at 1, and no entry is defined for 0.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Igmp", "IGMP", "OLT IGMP Proxy", 1),
				new EnumEntryDescriptor<byte>("Eapol", "Eapol", "EAPOL frame forwarding to host", 2),
				new EnumEntryDescriptor<byte>("Oam", "Oam", "OAM to ONU protocol", 3),
				new EnumEntryDescriptor<byte>("Dhcp", "Dhcp", "DHCP snooping/proxy", 4),
				new EnumEntryDescriptor<byte>("Arp", "Arp", "ARP snooping/proxy", 5),
				new EnumEntryDescriptor<byte>("Pppoe", "Pppoe", "PPPOE snooping/proxy", 6),
				new EnumEntryDescriptor<byte>("Mpcp", "Mpcp", "MPCP protocol", 7),
				new EnumEntryDescriptor<byte>("Loopback", "Loopback", "System loopback test", 8),
				new EnumEntryDescriptor<byte>("FrameForward", "Frame Forward", "Forward captured frames to host", 9),
				new EnumEntryDescriptor<byte>("MgmtComm", "Mgmt Comm", "Host interface over VLAN to NNI", 10),
				new EnumEntryDescriptor<byte>("Rstp", "Rstp", "RSTP", 11),
				new EnumEntryDescriptor<byte>("Ndp", "Ndp", "NDP", 12),
				new EnumEntryDescriptor<byte>("DhcpV6", "Dhcp V6", "DHCPv6", 13),
				new EnumEntryDescriptor<byte>("MpcpReport", "Mpcp Report", "MPCP reporting", 14),
				new EnumEntryDescriptor<byte>("LueStats", "Lue Stats", "OLT LUE custom statistics", 15),
			};
		}
	}

	#endregion
	#region MulticastGroupLabel base class

	/// <summary>
	/// Base class for MulticastGroupLabel classes
	/// </summary>
	public abstract class MulticastGroupLabelBase : PackableNotifyBase, ICustomType, ICloneable, IEquatable<MulticastGroupLabelBase>
	{
		/// <summary>
		/// This is a one-byte value, so a length above 255 cannot be represented. It is stored as
		/// read and is not checked against GetByteLength.
		/// </summary>
		private byte length;
		/// <summary>
		/// Length of full message
		/// </summary>
		public byte Length
		{
			get { return length; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == Length)
					return;

				// Otherwise, assign
				length = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Length"));
			}
		}

		private MulticastGroupLabelId labelType;
		/// <summary>
		/// Multicast group label type
		/// </summary>
		public virtual MulticastGroupLabelId LabelType
		{
			get { return labelType; }
			// Subclasses override this setter to fix their type, so the backing field here is set
			// only by the base constructor or by a subclass calling base.LabelType.
			set
			{
				// If it's the same as it was, do nothing
				if (value == LabelType)
					return;

				// Otherwise, assign
				labelType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LabelType"));
			}
		}


		#region Abstract functions

		/// <summary>
		/// Unpacks a MulticastGroupLabel from a binary buffer, classifier field unknown
		/// </summary>
		/// <param name="reader">Reader to read from</param>
		protected abstract void UnpackClassifiedFields(BinaryReader reader);

		/// <summary>
		/// Clones a MulticastGroupLabel
		/// </summary>
		/// <returns>Cloned MulticastGroupLabel</returns>
		public abstract object Clone();

		/// <summary>
		/// Computes the specific byte length of a MulticastGroupLabel
		/// </summary>
		/// <returns>Total byte length</returns>
		protected abstract int GetSpecificByteLength();

		#endregion

		/// <summary>
		/// Constructs a MulticastGroupLabel object
		/// </summary>
		public MulticastGroupLabelBase()
			: base()
		{
			length = 0;
			labelType = MulticastGroupLabelId.None;
		}

		#region IEquatable<MulticastGroupLabel> Members

		/// <summary>
		/// Determines if a MulticastGroupLabel is equal to this instance
		/// </summary>
		/// <param name="other">MulticastGroupLabel to compare to</param>
		public virtual bool Equals(MulticastGroupLabelBase other)
		{
			if (other == null)
				return false;

			// Only the common fields are compared here; subclasses add a type check on top of
			// this.
			return Length.Equals(other.Length) &&
				   LabelType.Equals(other.LabelType);
		}

		#endregion

		#region Pack/unpack functions

		/// <summary>
		/// Packs a MulticastGroupLabel to a binary writer
		/// </summary>
		/// <param name="writer">The writer to write to</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Wire order is the Length byte first, then the LabelType byte; StaticUnpack and
			// UnpackCommonFields read them in the same order.
			writer.Write(Length);

			writer.Write((byte)LabelType);
		}

		/// <summary>
		/// Unpacks a MulticastGroupLabel from a binary reader
		/// </summary>
		/// <param name="reader">The reader to read with</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Unpack common fields
			UnpackCommonFields(ref reader);

			// Unpack classifier-dependent fields
			UnpackClassifiedFields(reader);
		}

		/// <summary>
		/// Unpacks all the common fields from a binary reader
		/// </summary>
		/// <param name="reader">The reader to read with</param>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			// Each read has its own try block, so the exception names the exact field that ran
			// past the end of the stream.
			try
			{
				Length = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}
	
			try
			{
				LabelType = (MulticastGroupLabelId)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LabelType");
			}
		}

		/// <summary>
		/// Unpacks a MulticastGroupLabel (chained) from a binary buffer
		/// </summary>
		/// <param name="reader">The reader to read from</param>
		/// <returns>Unpacked MulticastGroupLabel (chained)</returns>
		public static MulticastGroupLabelBase StaticUnpack(BinaryReader reader)
		{
			byte _Length = 0;
			try
			{
				_Length = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}
	
			MulticastGroupLabelId _LabelType = MulticastGroupLabelId.None;
			try
			{
				_LabelType = (MulticastGroupLabelId)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LabelType");
			}
	
			// The label type chooses the concrete class. Any value not handled here becomes
			// MulticastGroupLabelUnknown, so unrecognised labels still unpack and are not
			// rejected.
			if (_LabelType == MulticastGroupLabelId.None)
			{
				MulticastGroupLabelNone specific = new MulticastGroupLabelNone();

				specific.Length = _Length;
				// Setting the type the subclass already has passes its setter's check; on the None
				// class any other value would throw.
				specific.LabelType = _LabelType;

				specific.UnpackClassifiedFields(reader);

				return specific;
			}
			else if (_LabelType == MulticastGroupLabelId.VlanIpV4)
			{
				MulticastGroupLabelVlanIpV4 specific = new MulticastGroupLabelVlanIpV4();

				specific.Length = _Length;
				specific.LabelType = _LabelType;

				specific.UnpackClassifiedFields(reader);

				return specific;
			}
			else
			{
				MulticastGroupLabelUnknown specific = new MulticastGroupLabelUnknown();

				specific.Length = _Length;
				specific.LabelType = _LabelType;

				specific.UnpackClassifiedFields(reader);

				return specific;
			}
		}

		#endregion

		#region Byte length functions

		/// <summary>
		/// Computes the common byte length of a MulticastGroupLabel
		/// </summary>
		/// <returns>Total byte length</returns>
		protected int GetCommonByteLength()
		{
			// The common header is 2 bytes: 1 for Length and 1 for LabelType.
			int length = 0;
			
			// Length
			length += 1;
			// LabelType
			length += 1;

			return length;
		}

		/// <summary>
		/// Computes the total byte length of a MulticastGroupLabel
		/// </summary>
		public int GetByteLength()
		{
			// For example, a None label is 2 + 0 = 2 bytes.
			return GetCommonByteLength() + GetSpecificByteLength();
		}

		#endregion

	}

	#endregion
	#region MulticastGroupLabelNone

	/// <summary>
	/// Nil multicast group label
	/// </summary>
	public class MulticastGroupLabelNone : MulticastGroupLabelBase, IEquatable<MulticastGroupLabelNone>
	{
		#region Constructors

		/// <summary>
		/// MulticastGroupLabelNone class zero-args constructor
		/// </summary>
		public MulticastGroupLabelNone()
		{
			// This goes through the base setter, because the overriding setter below never stores
			// a value.
			base.LabelType = MulticastGroupLabelId.None;
		}

		/// <summary>
		/// MulticastGroupLabelNone class constructor with all arguments
		/// </summary>
		/// <param name="length">OLT label length, including this field</param>
		public MulticastGroupLabelNone(byte length):this()
		{
			Length = length;

		}

		#endregion

		#region Special writeable properties to manage child classes
	
		/// <summary>
		/// Multicast group label type
		/// </summary>
		public override MulticastGroupLabelId LabelType
		{
			get
			{
				return base.LabelType;
			}

			// The setter only validates and never assigns. Setting None is accepted silently, and
			// any other value throws.
			set
			{
				if (value != MulticastGroupLabelId.None)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from None");
			}
		}

		#endregion
	
		#region IEquatable<MulticastGroupLabelNone> Members

		/// <summary>
		/// Determines if a MulticastGroupLabelNone is equal to this instance
		/// </summary>
		/// <param name="other">MulticastGroupLabelNone to compare to</param>
		public bool Equals(MulticastGroupLabelNone other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}

		/// <summary>
		/// Determines if a MulticastGroupLabel is equal to this instance
		/// </summary>
		/// <param name="other">MulticastGroupLabel to compare to</param>
		public override bool Equals(MulticastGroupLabelBase other)
		{
			if (other == null)
				return false;

			// Convert other to child class type; this will result in null if not OfType<MulticastGroupLabelNone>
			MulticastGroupLabelNone otherClassifierType = (typeof(MulticastGroupLabelNone).IsAssignableFrom(other.GetType())) ? (MulticastGroupLabelNone)other : null;

			// If other is not a match at all, we cannot be equal
			if (otherClassifierType == null)
				return false;

			// Verify that the remaining fields are equal
			return Equals(otherClassifierType);
		}

		#endregion

		#region Packing functions

		/// <summary>
		/// Packs a MulticastGroupLabelNone into a binary buffer
		/// </summary>
		/// <param name="writer">The writer to write with</param>
		public override void Pack(BinaryWriter writer)
		{
			// Call base class to pack common
			base.Pack(writer);

		}

		/// <summary>
		/// Clones a MulticastGroupLabelNone
		/// </summary>
		/// <returns>Cloned MulticastGroupLabelNone</returns>
		public MulticastGroupLabelNone CloneSpecific()
		{
				MulticastGroupLabelNone cloned = new MulticastGroupLabelNone();

				// LabelType is not copied, because the constructor already sets it to None.
				cloned.Length = Length;

			return cloned;
		}

		#endregion

		#region ByteLength functions

		/// <summary>
		/// Computes the specific byte length of a MulticastGroupLabelNone
		/// </summary>
		/// <returns>Total byte length</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			return length;
		}

		#endregion

		#region Unpack remaining fields

		/// <summary>
		/// A None label has no body, so no bytes past the 2-byte header are consumed.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Do nothing, there are no fields
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones a MulticastGroupLabelNone
		/// </summary>
		/// <returns>Cloned MulticastGroupLabelNone</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}

	/// <summary>
	/// Describes the MulticastGroupLabelNone structure
	/// </summary>
	internal class MulticastGroupLabelNoneDescriptor : StructureDescriptor<MulticastGroupLabelNone>
	{
		/// <summary>
		/// MulticastGroupLabelNoneDescriptor class constructor
		/// </summary>
		public MulticastGroupLabelNoneDescriptor()
			: base("MulticastGroupLabelNone", "Multicast Group Label None", "Nil multicast group label", Categories.Igmp, null)
		{
		}

		/// <summary>
		/// Gets the field descriptors
		/// </summary>
		/// <returns>Field descriptors; there are none</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// An empty array shows the label has no fields beyond those the base class describes.
			return new IFieldDescriptor[0];
		}
	}

	#endregion

}
