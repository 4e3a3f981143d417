/*
 * Holds one IPv6 binding record (a destination index, a client Duid, a forwarding MAC address, a
 * valid lifetime and a lease age) and converts it to and from binary form. Every property setter
 * skips unchanged values and raises PropertyChanged otherwise. Duid and SwitchingMac also refuse
 * null, so the other members use them without checks. Pack and Unpack walk the five fields in one
 * fixed order, and GetByteLength returns the matching fixed size.
 * IPv6AddressBasedBindingDescriptor and five field descriptors expose the structure to the
 * framework, reading and writing through the properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class IPv6AddressBasedBinding : PackableNotifyBase, ICustomType, IEquatable<IPv6AddressBasedBinding>
	{
		private ushort destID;
		/// <summary>
		/// Starts as a new object and stays non-null, since the setter rejects null; Unpack fills
		/// this object in place.
		/// </summary>
		private Duid duid;
		/// <summary>
		/// Starts as a new MacAddress and stays non-null for the same reason as duid; Unpack also
		/// fills it in place.
		/// </summary>
		private MacAddress switchingMac;
		private uint validLifetime;
		private uint leaseAge;
		
		public IPv6AddressBasedBinding()
		{
			this.destID = 0;
			this.duid = new Duid();
			this.switchingMac = new MacAddress();
			this.validLifetime = 0;
			this.leaseAge = 0;
		}
		
		/// <summary>
		/// Values go through the property setters after this() sets defaults, so a null duid or
		/// switchingMac throws ArgumentNullException.
		/// </summary>
		public IPv6AddressBasedBinding(ushort destID, Duid duid, MacAddress switchingMac, uint validLifetime, uint leaseAge)
			:this()
		{
			this.DestID = destID;
			this.Duid = duid;
			this.SwitchingMac = switchingMac;
			this.ValidLifetime = validLifetime;
			this.LeaseAge = leaseAge;
		}
		                                                                       
		/// <summary>
		/// Destination index for this binding.
		/// </summary>
		public ushort DestID
		{
		    get
		    {
		        return destID;
		    }
		    set
		    {
		    	if(value == this.DestID) return;
		        destID = value;
		        OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
		    }
		}
		
		public Duid Duid {
			get
			{
				return duid;
			}
			set
			{
				// The unchanged-value test comes first; a null value then throws, which keeps Duid
				// non-null for Pack, Unpack, Equals and Clone.
				if(value == this.Duid) return;
				if(value == null) throw new ArgumentNullException();
				duid=value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
			}
		}
		
		/// <summary>
		/// The Forwarding MAC Address.
		/// </summary>
		public MacAddress SwitchingMac {
			get
			{
				return switchingMac;
			}
			set
			{
				// Same rule as Duid: unchanged values return early and null throws
				// ArgumentNullException.
				if(value == this.SwitchingMac) return;
				if(value == null) throw new ArgumentNullException();
				switchingMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SwitchingMac"));
			}
		}
		
		public uint ValidLifetime {
			get
			{
				return validLifetime;
			}
			set
			{
				if(value == this.ValidLifetime) return;
				validLifetime=value;
				OnPropertyChanged(new PropertyChangedEventArgs("ValidLifetime"));
			}
		}
		
		public uint LeaseAge {
			get
			{
				return leaseAge;
			}
			set
			{
				if(value == this.LeaseAge) return;
				leaseAge=value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeaseAge"));
			}
		}
		
		#region IEquatable<IPv6AddressBasedBinding> implementation
		
		public bool Equals(IPv6AddressBasedBinding other)
		{
			if (other == null) return false;
			// All five fields must match; Duid and SwitchingMac are compared with their own
			// Equals.
			if(this.DestID.Equals(other.DestID)
          		&& this.Duid.Equals(other.Duid)
               		&& this.SwitchingMac.Equals(other.SwitchingMac)
               		&& this.ValidLifetime.Equals(other.ValidLifetime)
               		&& this.LeaseAge.Equals(other.LeaseAge))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		#endregion
		
		/// <summary>
		/// The write order here is the wire order and must match Unpack. BinaryWriter writes the
		/// three integers little-endian.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestID);
			this.Duid.Pack(writer);
			this.SwitchingMac.Pack(writer);
			writer.Write(this.ValidLifetime);
			writer.Write(this.LeaseAge);
		}
		
		/// <summary>
		/// Duid and SwitchingMac are cloned because Unpack fills them in place; sharing them would
		/// let unpacking into the copy change this binding.
		/// </summary>
		public IPv6AddressBasedBinding Clone()
		{
			var r = new IPv6AddressBasedBinding();
			r.DestID = this.DestID;
			r.Duid = this.Duid.Clone();
			r.SwitchingMac = this.SwitchingMac.Clone();
			r.ValidLifetime = this.ValidLifetime;
			r.LeaseAge = this.LeaseAge;
			return r;
		}
		
		/// <summary>
		/// The size is fixed with no variable part: 2 for DestID, 10 for Duid, 6 for SwitchingMac
		/// and 4 each for ValidLifetime and LeaseAge, 26 bytes in all. It does not ask Duid for its
		/// own length, so it matches Pack only while Duid packs to 10 bytes.
		/// </summary>
		public int GetByteLength()
		{
			int __newLenCalc = 0;
			__newLenCalc += 2;
			__newLenCalc += 10;
			__newLenCalc += 6;
			__newLenCalc += 4;
			__newLenCalc += 4;
			return __newLenCalc;
		}

		/// <summary>
		/// Reads fields in the same order Pack writes them. Each step turns a failure into a
		/// MessageUnpackException naming that field, so a short buffer reports the first field it
		/// could not read.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Assigning through the property raises PropertyChanged when the value read
				// differs from the current one.
				this.DestID = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("DestID");
			}
			
			try
			{
				// Duid is filled in place. Only a MessageUnpackException from it is rewrapped
				// under Duid, keeping its FailurePath; any other exception passes out unchanged.
				this.Duid.Unpack(reader);
			}
			catch(MessageUnpackException ex)
			{
				throw new MessageUnpackException("Duid", ex.FailurePath);
			}
			
			try
			{
				// Filled in place, so no SwitchingMac PropertyChanged comes from this step, and
				// any failure is reported under SwitchingMac.
				this.SwitchingMac.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("SwitchingMac");
			}
			
			try
			{
				this.ValidLifetime = reader.ReadUInt32();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("ValidLifetime");
			}
			
			try
			{
				this.LeaseAge = reader.ReadUInt32();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("LeaseAge");
			}
		}
		                                   
		#region ICloneable implementation
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	
	/// <summary>
	/// Describes the structure to the framework under the Layer3 category.
	/// </summary>
	internal class IPv6AddressBasedBindingDescriptor : StructureDescriptor<IPv6AddressBasedBinding>
	{
		public IPv6AddressBasedBindingDescriptor()
			: base("IPv6AddressBasedBinding", "I Pv6 Address Based Binding", "An IPv6 binding structure for association with an IPv6 address", Categories.Layer3,  null)
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// The fields are listed in the same order Pack writes them.
			return new IFieldDescriptor[] {new IPv6AddressBasedBinding_DestIDFieldDescriptor(), new IPv6AddressBasedBinding_DuidFieldDescriptor(), new IPv6AddressBasedBinding_SwitchingMacFieldDescriptor(), new IPv6AddressBasedBinding_ValidLifetimeFieldDescriptor(), new IPv6AddressBasedBinding_LeaseAgeFieldDescriptor()};
		}
	}
	
	/// <summary>
	/// Reads and writes through the DestID property, so setting the current value raises no
	/// PropertyChanged.
	/// </summary>
	internal class IPv6AddressBasedBinding_DestIDFieldDescriptor : FieldDescriptor<ushort, IPv6AddressBasedBinding>
	{
		public IPv6AddressBasedBinding_DestIDFieldDescriptor()
			: base("DestID", "Dest I D", "Destination ID")
		{
		}
		
		/// <summary>
		/// Retrieves the value from the message
		/// </summary>
		public override ushort GetValue(IPv6AddressBasedBinding parent)
		{
			return parent.DestID;
		}
		
		/// <summary>
		/// Sets the value on this message.
		/// </summary>
		public override void SetValue(IPv6AddressBasedBinding parent, ushort value)
		{
			parent.DestID = value;
		}
	}
	
	/// <summary>
	/// SetValue goes through the Duid setter, so passing null throws ArgumentNullException.
	/// </summary>
	internal class IPv6AddressBasedBinding_DuidFieldDescriptor : FieldDescriptor<Duid, IPv6AddressBasedBinding>
	{
		public IPv6AddressBasedBinding_DuidFieldDescriptor()
			: base("Duid", "Duid", "Client DUID")
		{
		}
		
		/// <summary>
		/// Retrieves the value from the message
		/// </summary>
		public override Duid GetValue(IPv6AddressBasedBinding parent)
		{
			return parent.Duid;
		}
		
		/// <summary>
		/// Sets the value on this message.
		/// </summary>
		public override void SetValue(IPv6AddressBasedBinding parent, Duid value)
		{
			parent.Duid = value;
		}
	}
	
	/// <summary>
	/// SetValue goes through the SwitchingMac setter, so passing null throws ArgumentNullException.
	/// </summary>
	internal class IPv6AddressBasedBinding_SwitchingMacFieldDescriptor : FieldDescriptor<MacAddress, IPv6AddressBasedBinding>
	{
		public IPv6AddressBasedBinding_SwitchingMacFieldDescriptor()
			: base("SwitchingMac", "Switching MAC", "Forwarding MAC address")
		{
		}
		
		/// <summary>
		/// Retrieves the value from the message
		/// </summary>
		public override MacAddress GetValue(IPv6AddressBasedBinding parent)
		{
			return parent.SwitchingMac;
		}
		
		/// <summary>
		/// Sets the value on this message.
		/// </summary>
		public override void SetValue(IPv6AddressBasedBinding parent, MacAddress value)
		{
			parent.SwitchingMac = value;
		}
	}
	
	/// <summary>
	/// Reads and writes the ValidLifetime property; no range check applies beyond the uint type.
	/// </summary>
	internal class IPv6AddressBasedBinding_ValidLifetimeFieldDescriptor : FieldDescriptor<uint, IPv6AddressBasedBinding>
	{
		public IPv6AddressBasedBinding_ValidLifetimeFieldDescriptor()
			: base("ValidLifetime", "Valid Lifetime", "Valid lifetime")
		{
		}
		
		/// <summary>
		/// Retrieves the value from the message
		/// </summary>
		public override uint GetValue(IPv6AddressBasedBinding parent)
		{
			return parent.ValidLifetime;
		}
		
		/// <summary>
		/// Sets the value on this message.
		/// </summary>
		public override void SetValue(IPv6AddressBasedBinding parent, uint value)
		{
			parent.ValidLifetime = value;
		}
	}
	
	/// <summary>
	/// Reads and writes the LeaseAge property; no range check applies beyond the uint type.
	/// </summary>
	internal class IPv6AddressBasedBinding_LeaseAgeFieldDescriptor : FieldDescriptor<uint, IPv6AddressBasedBinding>
	{
		public IPv6AddressBasedBinding_LeaseAgeFieldDescriptor()
			: base("LeaseAge", "Lease Age", "Lease age")
		{
		}
		
		/// <summary>
		/// Retrieves the value from the message
		/// </summary>
		public override uint GetValue(IPv6AddressBasedBinding parent)
		{
			return parent.LeaseAge;
		}
		
		/// <summary>
		/// Sets the value on this message.
		/// </summary>
		public override void SetValue(IPv6AddressBasedBinding parent, uint value)
		{
			parent.LeaseAge = value;
		}
	}
}
