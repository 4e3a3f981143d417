using System;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// On receipt from ONT, not sent from Host
	/// </summary>
	[AutoPacker.ClassifiedUnpackAttribute]
	public class HostTelbezoVlanTlv : AutoPackable
	{
		/// <summary>
		/// The packed mode value selects which subclass is built on unpack; a mode with no matching
		/// subclass falls through to HostTelbezoVlanUnknown.
		/// </summary>
		[ClassifiedBy(typeof(HostTelbezoVlanClassifierAttribute))]
		[MessageField(PackAttributes.Dflt)]
		public MiroRa.OamTelbezoVlanMode mode;
	}

	//---------------------------------------------------
	/// <summary>
	/// transparent mode.   No data needed
	/// </summary>
	[HostTelbezoVlanClassifier(MiroRa.OamTelbezoVlanMode.Transparent)]
	public class HostTelbezoVlanTransparent : HostTelbezoVlanTlv
	{
		
	}

	//---------------------------------------------------
	/// <summary>
	/// tag mode.  One VLAN defined, untagged frames get tag
	/// and post VID is inserted in VLAN tag.
	/// </summary>
	[HostTelbezoVlanClassifier(MiroRa.OamTelbezoVlanMode.Tag)]
	public class HostTelbezoVlanTag : HostTelbezoVlanTlv
	{
		/// <summary>
		/// Field order is wire order: the ether type is packed before the tag.
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public ushort vlanEtherType;

		[MessageField(PackAttributes.Dflt)]
		public ushort vlanTag;
	}

	//---------------------------------------------------
	[HostTelbezoVlanClassifier(MiroRa.OamTelbezoVlanMode.Translation)]
	public class HostTelbezoVlanTranslation : HostTelbezoVlanTlv
	{
		[MessageField(PackAttributes.Dflt)]
		public ushort defaultTpid;

		[MessageField(PackAttributes.Dflt)]
		public ushort defaultTag;

		/// <summary>
		/// CountByFollowing packs a count ahead of the array, taken from the array length; an empty
		/// array packs a count of zero.
		/// </summary>
		[MessageField(PackAttributes.CountByFollowing | PackAttributes.HexDisplay)]
		public HostTelbezoOneVlanTranslation[]
		translations = new HostTelbezoOneVlanTranslation[0];

	}


	//---------------------------------------------------
	[HostTelbezoVlanClassifier()]
	public class HostTelbezoVlanUnknown : HostTelbezoVlanTlv
	{
		/// <summary>
		/// Holds the raw bytes of an unrecognised mode so they can still be shown in hex.
		/// </summary>
		[MessageField(PackAttributes.CountByFollowing | PackAttributes.HexDisplay)]
		public byte[] unknown = new byte[0];
	}



	//---------------------------------------------------
	/// <summary>
	/// One-off classifier attribute for the above
	/// set of classes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class HostTelbezoVlanClassifierAttribute : ObjectClassifierAttribute
	{

		public HostTelbezoVlanClassifierAttribute(object classifier)
			: base(classifier)
		{
		}

		/// <summary>
		/// The parameterless form marks the fallback class, used when no other classifier value
		/// matches.
		/// </summary>
		public HostTelbezoVlanClassifierAttribute()
			: base()
		{
		}

	}

}
