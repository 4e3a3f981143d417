/*
 * Pairs a network VLAN tag with its translated tag and exposes both as framework fields through
 * the two field descriptors. The constructor creates both tags and the setters refuse null, so
 * Pack, Unpack, Equals and Clone use them without null checks. Packing writes the network tag and
 * then the translated tag, and unpacking reads them back in the same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltVlanTagAndTrans_NetworkVlanFieldDescriptor : FieldDescriptor<VlanTag, OltVlanTagAndTrans>
	{
		public OltVlanTagAndTrans_NetworkVlanFieldDescriptor() : base("NetworkVlan", "Network Vlan", "Network VLAN tag") { }
		public override VlanTag GetValue(OltVlanTagAndTrans parent) { return parent.NetworkVlan; }
		public override void SetValue(OltVlanTagAndTrans parent, VlanTag value) { parent.NetworkVlan = value; }
	}
	
	internal class OltVlanTagAndTrans_TranslatedVlanFieldDescriptor : FieldDescriptor<VlanTag, OltVlanTagAndTrans>
	{
		public OltVlanTagAndTrans_TranslatedVlanFieldDescriptor() : base("TranslatedVlan", "Translated Vlan", "Translated VLAN tag") { }
		public override VlanTag GetValue(OltVlanTagAndTrans parent) { return parent.TranslatedVlan; }
		public override void SetValue(OltVlanTagAndTrans parent, VlanTag value) { parent.TranslatedVlan = value; }
	}
	

	public class OltVlanTagAndTrans : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltVlanTagAndTrans>
	{
		private VlanTag networkVlan;
		private VlanTag translatedVlan;

		public OltVlanTagAndTrans()
		{	
			networkVlan = new VlanTag();
			translatedVlan = new VlanTag();
		}
		
		public OltVlanTagAndTrans(
		VlanTag networkVlan,
		VlanTag translatedVlan ) : this()
		{
			NetworkVlan = networkVlan;
			TranslatedVlan = translatedVlan;
		}
		

		public VlanTag NetworkVlan
		{
			get { return networkVlan; }
			set
			{
				if (value == NetworkVlan) return;
				
				// Null throws ArgumentNullException, which keeps the tag non-null for every other
				// member.
				if (value == null) throw new ArgumentNullException();
				networkVlan = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
			}
		}
		
		public VlanTag TranslatedVlan
		{
			get { return translatedVlan; }
			set
			{
				if (value == TranslatedVlan) return;
				
				if (value == null) throw new ArgumentNullException();
				translatedVlan = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TranslatedVlan"));
			}
		}
	

		public bool Equals(OltVlanTagAndTrans other)
		{
			if (other == null) return false;
			return NetworkVlan.Equals(other.NetworkVlan)
			    && TranslatedVlan.Equals(other.TranslatedVlan);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Each tag packs itself. The network tag comes first, and Unpack must read in the same
			// order.
			NetworkVlan.Pack(writer);
			TranslatedVlan.Pack(writer);
		}
	
		public OltVlanTagAndTrans Clone()
		{
			OltVlanTagAndTrans target = new OltVlanTagAndTrans(); 
			// Clones each tag, so the copy shares no VlanTag objects with this instance.
			target.NetworkVlan = NetworkVlan.Clone();
			target.TranslatedVlan = TranslatedVlan.Clone();
			return target;
		}
	
		/// <summary>
		/// Counts two bytes for each of the two tags: 2+2 = 4.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0; 
			length += 2;
			length += 2;
			return length;
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Unpacks into the existing tag objects instead of replacing them, so the
				// NetworkVlan and TranslatedVlan setters, and their PropertyChanged events, are
				// not used here. A failure is reported as MessageUnpackException naming the tag.
				NetworkVlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NetworkVlan");
			}
			try
			{
				TranslatedVlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TranslatedVlan");
			}
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

	}
}
