using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  Multicast label that is a user ID, MAC DA and MAC SA
	/// </summary>
	public class TelbezoMulticastGroupDaSa : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaSa>
	{
		/// <summary>
		///  Default Constructor.  Initializes object to a default state.
		/// </summary>
		public TelbezoMulticastGroupDaSa()
		{
			//Init object types and default object values
			da = new MacAddress();
			sa = new MacAddress();
			// Set via the base property because the override below throws for anything but IdDaSa.
			base.LblType = TelbezoMulticastLabelType.IdDaSa;
		}
		
		/// <summary>
		///  Initializes object with optional field values
		/// </summary>
		/// <param name="length">Length</param>
		/// <param name="userVlan">User Vlan</param>
		/// <param name="da">Da</param>
		/// <param name="sa">Sa</param>
		public TelbezoMulticastGroupDaSa(byte length,
			UInt16 userVlan,
			MacAddress da,
			MacAddress sa) :
			this()
		{
			Length = length;
			UserVlan = userVlan;
			Da = da;
			Sa = sa;
		}
		
		private MacAddress da;
		/// <summary>
		///  Da
		/// </summary>
		public MacAddress Da
		{
			get { return da; }
			set 
			{ 
				// Reassigning the same value skips the change event.
				if (value == Da) return;
				if (value == null) throw new ArgumentNullException();

				da = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Da"));
			}
		}
		
		private MacAddress sa;
		/// <summary>
		///  Sa
		/// </summary>
		public MacAddress Sa
		{
			get { return sa; }
			set 
			{ 
				if (value == Sa) return;
				if (value == null) throw new ArgumentNullException();

				sa = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Sa"));
			}
		}
		
		public override TelbezoMulticastLabelType LblType
		{
			get { return base.LblType; }
			set
			{
				if (value != TelbezoMulticastLabelType.IdDaSa) 
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa");
			}
		}
		
		/// <summary>
		///  Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns>
		/// True if the specified object is equal to this instance; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoMulticastGroupDaSa other)
		{
			if(other == null) return false;
			
			// Both addresses must match in addition to the base fields.
			return base.Equals(other) && Da.Equals(other.Da) && Sa.Equals(other.Sa);
		}
		
		public override bool Equals(TelbezoMulticastGroupBase other)
		{
			return other != null && typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(other.GetType()) && 
				Equals((TelbezoMulticastGroupDaSa)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			// Base fields are written first, then DA, then SA; unpacking must follow the same
			// order.
			base.Pack(writer);

			Da.Pack(writer);
			Sa.Pack(writer);
		}
		
		
		public TelbezoMulticastGroupDaSa CloneSpecific()
		{
			TelbezoMulticastGroupDaSa ret = new TelbezoMulticastGroupDaSa();
			ret.Length = Length;
			ret.UserVlan = UserVlan;
			// Addresses are cloned so the copy does not share MAC objects with this instance.
			ret.Da = Da.Clone();
			ret.Sa = Sa.Clone();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int ret = 0;
			// Two MAC addresses of 6 bytes each give 12 classified bytes.
			ret += 6;
			ret += 6;
			return ret;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Any failure here is reported as "Da", dropping the original exception detail.
				Da.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Da");
			}
	
			try
			{
				Sa.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Sa");
			}
				
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
