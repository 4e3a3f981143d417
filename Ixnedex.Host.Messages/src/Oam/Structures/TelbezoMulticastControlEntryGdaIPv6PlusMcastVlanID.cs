/*
 * Holds one multicast control entry made of a user ID, a multicast VLAN and an IPv6 multicast
 * address, in a fixed 20-byte binary layout. Pack writes the three fields in that order and Unpack
 * reads them back in the same order, reporting each failure under the field's name. The property
 * setters raise PropertyChanged only when a value changes, and the address setter refuses null so
 * that Pack, Equals and Unpack can use the address without checks. Clone copies the address
 * through its own Clone, and the descriptor classes expose all three fields as settable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// TELBEZO multicast control entry format for GDA + IPv6 + Multicast VLAN ID classifier
	/// </summary>
	public class TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>
	{
        private UInt16 userID;
		private UInt16 multicastVlan;
		private Ipv6Address iPv6MulticastAddress;
		
		public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID()
			: base()
		{
            // A new entry starts with zero IDs and a new address object, so no field is null.
            userID = 0;
			multicastVlan = 0;
			iPv6MulticastAddress = new Ipv6Address();
			
		}

        public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID(UInt16 userID, UInt16 multicastVlan, Ipv6Address iPv6MulticastAddress)
            : this()
        {
            UserID = userID;
            MulticastVlan = multicastVlan;
            IPv6MulticastAddress = iPv6MulticastAddress;
        }

        public UInt16 UserID
		{
			get { return (userID); }
			set
			{
				// Assigning the current value raises no event.
				if(value == UserID) return;
				
				userID = value;

				OnPropertyChanged(new PropertyChangedEventArgs("UserID"));
			}
		}

        public UInt16 MulticastVlan
		{
			get { return (multicastVlan); }
			set
			{
				if(value == MulticastVlan) return;
				
				multicastVlan = value;

				OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlan"));
			}
		}

				/// <summary>
		/// IPv6 address of the multicast group member be operated
		/// </summary>
		public Ipv6Address IPv6MulticastAddress
		{
			get { return (iPv6MulticastAddress); }
			set
			{
				// This comparison runs before the null check, so assigning the current address
				// again does nothing.
				if(value == IPv6MulticastAddress) return;
				
				// A null address would make Pack, Equals and Unpack throw, so it is refused here.
				if(value == null) throw (new ArgumentNullException());
				
				iPv6MulticastAddress = value;

				OnPropertyChanged(new PropertyChangedEventArgs("IPv6MulticastAddress"));
			}
		}

		
		public bool Equals(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID other)
		{
			if(other == null) return (false);
			
			// Equality is field by field, with the address compared through its own Equals.
			if(
				
					UserID.Equals(other.UserID) &&
					
				
					MulticastVlan.Equals(other.MulticastVlan) &&
					
				
					IPv6MulticastAddress.Equals(other.IPv6MulticastAddress)
					
				)
				return (true);
			else return (false);
		}
		
						
		public override void Pack(BinaryWriter writer)
		{
			// The field order here must match Unpack: user ID, multicast VLAN, then the address.
			writer.Write(UserID);			
			writer.Write(MulticastVlan);			
			
			IPv6MulticastAddress.Pack(writer);
					}
		
		public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID Clone()
		{
			TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID ret = new TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID();

            ret.UserID = UserID;
            ret.MulticastVlan = MulticastVlan;
            // The address is cloned so that the copy has its own address object, which Unpack
            // fills in place.
            ret.IPv6MulticastAddress = IPv6MulticastAddress.Clone();
			return (ret);
		}

				
		public int GetByteLength()
		{
			int bytes = 0;
			
			// The length is fixed whatever the values: 2 bytes for the user ID, 2 for the VLAN and
			// 16 for the IPv6 address, 20 in all.
			bytes += 2;
			bytes += 2;
			bytes += 16;
			
			return (bytes);
		}

				
		/// <summary>
		/// Use to fill this object with the binary data from an input stream
		/// </summary>
		/// <param name="reader">The data stream to read the binary bits from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is read separately, so a short stream is reported at the first field that
			// cannot be read, e.g. a 3-byte stream fails on MulticastVlan.
			try {UserID = reader.ReadUInt16();}
			catch(Exception) {throw (new MessageUnpackException("UserID"));}

			try {MulticastVlan = reader.ReadUInt16();}
			catch(Exception) {throw (new MessageUnpackException("MulticastVlan"));}
			
			// The address object is filled in place rather than replaced, so the
			// IPv6MulticastAddress setter is not used here.
			try {IPv6MulticastAddress.Unpack(reader);}
			catch(Exception) {throw (new MessageUnpackException("IPv6MulticastAddress"));}
		}
				
		/// <summary>
		/// The explicit ICloneable form returns the same typed copy as object.
		/// </summary>
		object ICloneable.Clone()
		{
			return (Clone());
		}

		}
	
		internal class TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanIDDescriptor : StructureDescriptor<TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>
	{
		public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanIDDescriptor()
			: base("TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID", "TELBEZO Multicast Control Entry GDA IPv6 + Mcast VLAN ID", "", Categories.Misc, null)
		{
			;
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return (new IFieldDescriptor[]
				{
				new TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_UserIDFieldDescriptor (),
				new TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_MulticastVlanFieldDescriptor (),
				new TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_IPv6MulticastAddressFieldDescriptor ()
				});
		}
	}

			internal class TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_UserIDFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>
		{
		public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_UserIDFieldDescriptor()
				: base("UserID", "User ID", "")
		{
				}
		
		public override UInt16 GetValue(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID parent)
		{
			return (parent.UserID);
		}

		public override void SetValue(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID parent, UInt16 value)
		{
			parent.UserID = value;
		}

				}

			internal class TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_MulticastVlanFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>
		{
		public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_MulticastVlanFieldDescriptor()
				: base("MulticastVlan", "Multicast VLAN", "")
		{
				}
		
		public override UInt16 GetValue(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID parent)
		{
			return (parent.MulticastVlan);
		}

		public override void SetValue(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID parent, UInt16 value)
		{
			parent.MulticastVlan = value;
		}

				}

			internal class TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_IPv6MulticastAddressFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID>
		{
		public TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID_IPv6MulticastAddressFieldDescriptor()
				: base("IPv6MulticastAddress", "IPv6 Multicast Address", "")
		{
				}
		
		public override Ipv6Address GetValue(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID parent)
		{
			return (parent.IPv6MulticastAddress);
		}

		public override void SetValue(TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID parent, Ipv6Address value)
		{
			// This goes through the property setter, so null is refused and an event is raised on
			// change.
			parent.IPv6MulticastAddress = value;
		}

				}
}
