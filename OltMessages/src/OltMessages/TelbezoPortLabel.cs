/*
 * Defines the port labels that name one port on an ONU, in three versioned layouts.
 * TelbezoPortLabelBase holds the ONU MAC and a version field that ClassifiedBy links to
 * TelbezoVersionClassifierAttribute. Each subclass is tagged with one version and passes that same
 * version to the base constructor, so the tag and the value agree. TelbezoPortLabeOptions packs a
 * cascade mode and a slot index into one byte for TelbezoPortLabel21.
 */
using System;
using Utilities;
using AutoPacker;

namespace OltMessages
{
	public class TelbezoPortLabeOptions
	{
		[MessageField(PackAttributes.AutoObject)]
		public byte options;

		/// <summary>
		/// Top two bits of options. Only values 0 to 3 round-trip: the setter shifts left by 6 and
		/// the byte cast drops anything above bit 7, so 5 becomes 320, is stored as 64 and reads
		/// back as 1.
		/// </summary>
		public TelbezoOnuCascade OnuCascade
		{
			get
			{
				return (TelbezoOnuCascade)(options >> 6);
			}
			set
			{
				// Clears the cascade bits first so the old mode cannot survive the OR below.
				options &= 0x3f;
				options |= (byte)(((byte)value) << 6);
			}
		}

		/// <summary>
		/// Low six bits of options. For example, cascade 1 and slot 5 give options 0x45, and
		/// setting slot 70 stores 70 &amp; 0x3f = 6.
		/// </summary>
		public byte SlotIndex
		{
			get
			{
				return (byte)(options & 0x3f);
			}
			set
			{
				// Keeps only the cascade bits before the new slot is ORed in; the setters can run
				// in either order.
				options &= 0xc0;
				options |= (byte)(value & 0x3f);
			}
		}

		public TelbezoPortLabeOptions()
		{
		}

		public TelbezoPortLabeOptions(TelbezoOnuCascade cascade, byte slotIndex)
		{
			OnuCascade = cascade;
			SlotIndex = slotIndex;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class TelbezoVersionClassifierAttribute : ObjectClassifierAttribute
	{
		public TelbezoVersionClassifierAttribute(object classifier)
			: base(classifier)
		{
		}

		public TelbezoVersionClassifierAttribute()
		{
		}
	}

	public class TelbezoPortLabelBase : AutoPackable, IUsesClassifier
	{
		[MessageField(PackAttributes.AutoObject)]
		public MacAddress onu;

		[MessageField(PackAttributes.AutoObject)]
		[ClassifiedBy(typeof(TelbezoVersionClassifierAttribute))]
		public TelbezoVersion version;

		public TelbezoPortLabelBase(MacAddress onu, TelbezoVersion version)
		{
			this.onu = onu;
			this.version = version;
		}

		public TelbezoPortLabelBase()
		{
		}
	}

	[TelbezoVersionClassifier(TelbezoVersion.Version21)]
	public class TelbezoPortLabel21 : TelbezoPortLabelBase
	{

		[MessageField(PackAttributes.AutoObject)]
		public TelbezoInstanceLabel label;

		[MessageField(PackAttributes.AutoObject)]
		public TelbezoPortType type;

		[MessageField(PackAttributes.AutoObject)]
		public TelbezoPortLabeOptions options;

		[MessageField(PackAttributes.AutoObject)]
		public ushort portNumber;

		/// <summary>
		/// Starts with a fresh MAC, and options stays null until assigned.
		/// </summary>
		public TelbezoPortLabel21()
			: base(new MacAddress(), TelbezoVersion.Version21)
		{
		}

		public TelbezoPortLabel21(
				MacAddress onu, 
				TelbezoInstanceLabel label, 
				TelbezoPortType type, 
				TelbezoPortLabeOptions options, 
				ushort portNumber)
			: base(onu, TelbezoVersion.Version21)
		{
			this.label = label;
			this.type = type;
			this.options = options;
			this.portNumber = portNumber;
		}
	}

	[TelbezoVersionClassifier(TelbezoVersion.Version20Extended)]
	public class TelbezoPortLabel20Extended : TelbezoPortLabelBase
	{
		[MessageField(PackAttributes.AutoObject)]
		public byte port;

		[MessageField(PackAttributes.AutoObject)]
		public uint reserved;

		public TelbezoPortLabel20Extended()
			: base(new MacAddress(), TelbezoVersion.Version20Extended)
		{
		}

		/// <summary>
		/// Copies the port MAC and narrows portLabel to a byte; reserved stays 0.
		/// </summary>
		public TelbezoPortLabel20Extended(PortLabel p)
			: base(p.portMac, TelbezoVersion.Version20Extended)
		{
			port = (byte)p.portLabel;
		}

		public TelbezoPortLabel20Extended(MacAddress onu, byte port)
			: base(onu, TelbezoVersion.Version20Extended)
		{
			this.port = port;
		}

	}

	[TelbezoVersionClassifier(TelbezoVersion.Version20)]
	public class TelbezoPortLabel20 : TelbezoPortLabelBase
	{
		[MessageField(PackAttributes.AutoObject)]
		public byte port;

		public TelbezoPortLabel20()
			: base(new MacAddress(), TelbezoVersion.Version20)
		{
		}

		public TelbezoPortLabel20(PortLabel p)
			: base(p.portMac, TelbezoVersion.Version20)
		{
			port = (byte)p.portLabel;
		}

		public TelbezoPortLabel20(MacAddress onu, byte port)
			: base(onu, TelbezoVersion.Version20)
		{
			this.port = port;
		}
	}
}
