using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Fields Descriptors

	/// <summary>
    /// Field descriptor for the 'Ip' field in the 'OltL3EntryData' structure
	/// </summary>
    internal class OltL3EntryData_IpFieldDescriptor : FieldDescriptor<IpAddress, OltL3EntryData>
	{
		/// <summary>
        /// Construct a new <see cref="OltL3EntryData_IpFieldDescriptor"/>
		/// </summary>
        public OltL3EntryData_IpFieldDescriptor() :
			base("Ip", "IP", "IP address")
		{
		}

		/// <summary>
        /// Get the value of the 'Ip' field from an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to query</param>
        /// <returns>The 'Ip' field value</returns>
		public override IpAddress GetValue(OltL3EntryData parent)
		{
			return parent.Ip;
		}

		/// <summary>
        /// Set the value of the 'Ip' field in an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to modify</param>
        /// <param name="value">The new value for the 'Ip' field</param>
        public override void SetValue(OltL3EntryData parent, IpAddress value)
		{
            parent.Ip = value;
		}
	}

	/// <summary>
    /// Field descriptor for the 'Mac' field in the 'OltL3EntryData' structure
	/// </summary>
    internal class OltL3EntryData_MacFieldDescriptor : FieldDescriptor<MacAddress, OltL3EntryData>
	{
		/// <summary>
        /// Construct a new <see cref="OltL3EntryData_MacFieldDescriptor"/>
		/// </summary>
        public OltL3EntryData_MacFieldDescriptor() :
			base("Mac", "MAC", "MAC address")
		{
		}

		/// <summary>
        /// Get the value of the 'Mac' field from an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to query</param>
        /// <returns>The 'Mac' field value</returns>
		public override MacAddress GetValue(OltL3EntryData parent)
		{
			return parent.Mac;
		}

		/// <summary>
        /// Set the value of the 'Mac' field in an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to modify</param>
        /// <param name="value">The new value for the 'Mac' field</param>
        public override void SetValue(OltL3EntryData parent, MacAddress value)
		{
            parent.Mac = value;
		}
	}

	/// <summary>
    /// Field descriptor for the 'Vid' field in the 'OltL3EntryData' structure
	/// </summary>
    internal class OltL3EntryData_VidFieldDescriptor : FieldDescriptor<ushort, OltL3EntryData>
	{
		/// <summary>
        /// Construct a new <see cref="OltL3EntryData_VidFieldDescriptor"/>
		/// </summary>
        public OltL3EntryData_VidFieldDescriptor() :
			base("Vid", "Vid", "Network VLAN ID")
		{
		}

		/// <summary>
        /// Get the value of the 'Vid' field from an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to query</param>
        /// <returns>The 'Vid' field value</returns>
		public override ushort GetValue(OltL3EntryData parent)
		{
			return parent.Vid;
		}

		/// <summary>
        /// Set the value of the 'Vid' field in an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to modify</param>
        /// <param name="value">The new value for the 'Vid' field</param>
        public override void SetValue(OltL3EntryData parent, ushort value)
		{
            parent.Vid = value;
		}
	}

	/// <summary>
    /// Field descriptor for the 'LeaseTime' field in the 'OltL3EntryData' structure
	/// </summary>
    internal class OltL3EntryData_LeaseTimeFieldDescriptor : FieldDescriptor<uint, OltL3EntryData>
	{
		/// <summary>
        /// Construct a new <see cref="OltL3EntryData_LeaseTimeFieldDescriptor"/>
		/// </summary>
        public OltL3EntryData_LeaseTimeFieldDescriptor() :
			base("LeaseTime", "Lease Time", "Lease time (in seconds)")
		{
		}

		/// <summary>
        /// Get the value of the 'LeaseTime' field from an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to query</param>
        /// <returns>The 'LeaseTime' field value</returns>
		public override uint GetValue(OltL3EntryData parent)
		{
			return parent.LeaseTime;
		}

		/// <summary>
        /// Set the value of the 'LeaseTime' field in an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to modify</param>
        /// <param name="value">The new value for the 'LeaseTime' field</param>
        public override void SetValue(OltL3EntryData parent, uint value)
		{
            parent.LeaseTime = value;
		}
	}

	/// <summary>
    /// Field descriptor for the 'LeaseAge' field in the 'OltL3EntryData' structure
	/// </summary>
    internal class OltL3EntryData_LeaseAgeFieldDescriptor : FieldDescriptor<uint, OltL3EntryData>
	{
		/// <summary>
        /// Construct a new <see cref="OltL3EntryData_LeaseAgeFieldDescriptor"/>
		/// </summary>
        public OltL3EntryData_LeaseAgeFieldDescriptor() :
			base("LeaseAge", "Lease Age", "Lease age (in seconds)")
		{
		}

		/// <summary>
        /// Get the value of the 'LeaseAge' field from an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to query</param>
        /// <returns>The 'LeaseAge' field value</returns>
		public override uint GetValue(OltL3EntryData parent)
		{
			return parent.LeaseAge;
		}

		/// <summary>
        /// Set the value of the 'LeaseAge' field in an instance of <see cref="OltL3EntryData"/>
		/// </summary>
        /// <param name="parent">The instance of <see cref="OltL3EntryData"/> to modify</param>
        /// <param name="value">The new value for the 'LeaseAge' field</param>
        public override void SetValue(OltL3EntryData parent, uint value)
		{
            parent.LeaseAge = value;
		}
	}

	#endregion
}
