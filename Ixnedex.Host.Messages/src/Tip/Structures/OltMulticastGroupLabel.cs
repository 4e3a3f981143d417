/*
 * Defines the MAC destination-address variant of a multicast group field, the descriptors that
 * present it to the message framework, and the descriptor for the group-type codes.
 * MulticastGroupFieldMacDA fixes its type to MacDA when it is built and refuses any other type,
 * packs the base content followed by the 6-byte address, and its UnpackClassifiedFields reads only
 * that address. Equality, cloning and byte length each add the one address to what the base
 * provides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class MulticastGroupTypeDescriptor : EnumDescriptor<MulticastGroupType, byte>
	{
		public MulticastGroupTypeDescriptor() :
			base("MulticastGroupType",
				 "Multicast Group Type",
				 "A mask defining which fields are present in a TkMulticastLabel",
				 Categories.Igmp,
				 false) {  }

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Several values are not single bits (0x03, 0x05, 0x06), so each byte names one entry
			// by its exact value; 0x03 is IPv4SA here.
			return new[]
			{
				new EnumEntryDescriptor<byte>("DomainID", "Domain I D", "Domain ID", (byte)0x01),
				new EnumEntryDescriptor<byte>("Vid", "Vid", "VLAN ID", (byte)0x02),
				new EnumEntryDescriptor<byte>("IPv4SA", "I Pv4 S A", "IPv4 Source Address", (byte)0x03),
				new EnumEntryDescriptor<byte>("IPv4DA", "I Pv4 D A", "IPv4 Destination Address", (byte)0x04),
				new EnumEntryDescriptor<byte>("IPv6SA", "I Pv6 S A", "IPv6 Source Address", (byte)0x05),
				new EnumEntryDescriptor<byte>("IPv6DA", "I Pv6 D A", "IPv6 Destination Address", (byte)0x06),
				new EnumEntryDescriptor<byte>("MacDA", "MAC D A", "L2 MAC Destination Address", (byte)0x08),
				new EnumEntryDescriptor<byte>("End", "End", "Signifies end of TLV section", (byte)0xFF),
			};
		}
	}

	/// <summary>
	/// Multicast group field -- MAC Destination Address
	/// </summary>
	public class MulticastGroupFieldMacDA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldMacDA>
	{
		private MacAddress da;







		#region Constructors

		public MulticastGroupFieldMacDA()
			: base()
		{
			// the default of this field has a specific value
			da = new MacAddress();
			// The base property is written directly because this class's own Mask setter only
			// checks the value and never stores it; going through it would leave the base mask
			// unset.
			base.Mask = MulticastGroupType.MacDA;
		}

		public MulticastGroupFieldMacDA(MacAddress da)
			: this()
		{
			Da = da;
		}

		#endregion

		#region Parameters

		/// <summary>
		/// The destination address
		/// </summary>
		public MacAddress Da
		{
			get { return da; }
			set
			{
				// A no-op assignment returns before the null check and raises no event; null is
				// rejected so that Pack, Equals and CloneSpecific can call Da without checks.
				if (value == Da)
					return;

				if (value == null)
					throw new System.ArgumentNullException();

				da = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Da"));
			}
		}


		public override MulticastGroupType Mask
		{
			get
			{
				return base.Mask;
			}
			set
			{
				// Assigning MacDA again is accepted and does nothing, since the constructor
				// already stored it; any other type throws.
				if (value != MulticastGroupType.MacDA)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from MacDA");
			}
		}



		#endregion

		#region Equality Services

		public bool Equals(MulticastGroupFieldMacDA other)
		{
			if (((object)other) == null)
				return false;

			if (!base.Equals(other)) return false;

			return Da.Equals(other.Da);
		}

		public override bool Equals(MulticastGroupFieldBase other)
		{
			// Comparing through the base type succeeds only when the other object is a
			// MulticastGroupFieldMacDA or derives from it; a field of another type compares
			// unequal instead of failing on the cast.
			return (((object)other) != null) &&
				typeof(MulticastGroupFieldMacDA).IsAssignableFrom(other.GetType()) &&
				Equals((MulticastGroupFieldMacDA)other);
		}

		#endregion

		#region Packing Methods


		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The address follows whatever the base writes, and its 6 bytes are what
			// GetSpecificByteLength reports.
			Da.Pack(writer);
		}



		#endregion

		#region IClonable

		public MulticastGroupFieldMacDA CloneSpecific()
		{
			MulticastGroupFieldMacDA ret = new MulticastGroupFieldMacDA();

			// The new instance already has the MacDA type from its constructor, so only the
			// address is copied, and it is cloned so the two objects do not share it.
			ret.Da = Da.Clone();

			return ret;
		}

		#endregion




		protected override int GetSpecificByteLength()
		{
			int length = 0;

			length += 6;

			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Any exception from reading the address is replaced by a MessageUnpackException
			// naming "Da", so the original exception type is not passed on.
			try { Da.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Da"); }
		}

		/// <summary>
		/// Creates a new MulticastGroupFieldMacDA object that is a copy of the
		/// current instance.
		/// </summary>
		/// <returns>A new MulticastGroupFieldMacDA that is a copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class MulticastGroupFieldMacDADescriptor : StructureDescriptor<MulticastGroupFieldMacDA>
	{
		public MulticastGroupFieldMacDADescriptor()
			: base("MulticastGroupFieldMacDA",
				"Multicast Group Field MAC D A",
				"Multicast group field -- MAC Destination Address",
				Categories.Igmp) {  }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new MulticastGroupFieldMacDA_DaFieldDescriptor(),
			};
		}
	}

	internal class MulticastGroupFieldMacDA_DaFieldDescriptor : FieldDescriptor<MacAddress, MulticastGroupFieldMacDA>
	{
		public MulticastGroupFieldMacDA_DaFieldDescriptor()
			: base("Da",
				"Da",
				"The destination address")	{  }

		public override MacAddress GetValue(MulticastGroupFieldMacDA parent)
		{
			return parent.Da;
		}

		public override void SetValue(MulticastGroupFieldMacDA parent, MacAddress value)
		{
			parent.Da = value;
		}
	}
}
