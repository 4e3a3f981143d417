/*
 * Holds per-VLAN IGMP settings: two VLAN tags and five UInt32 bandwidth and alarm values in kbps.
 * It supports change notification, binary packing, deep cloning and field-by-field equality. Pack
 * writes the two tags and then the five numbers in declaration order, Unpack reads them back in
 * that order, and GetByteLength counts the same layout, so all three must change together.
 * OltIgmpVlanDescriptor lists one field descriptor per member in that same order. Each field
 * descriptor reads and writes its member through the public properties, so edits made through
 * descriptors raise the same PropertyChanged events and null checks as direct assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class OltIgmpVlan : PackableNotifyBase, Ixnedex.Host.MessageFramework.ICustomType, System.ICloneable, System.IEquatable<OltIgmpVlan>
    {
        /// <summary>
        /// The parameterless constructor sets both tags to new VlanTag instances, and the setters
        /// reject null. Pack, Unpack, Equals and Clone all call members on these tags.
        /// </summary>
        private Utilities.VlanTag networkVlan;
        private Utilities.VlanTag eponVlan;
		/// <summary>
		/// The five UInt32 values below are packed, unpacked, counted and compared in this order,
		/// and each takes four bytes on the wire.
		/// </summary>
		private UInt32 minGuaranteedBwKbps;
		private UInt32 maxAllowedBwKpbs;
		private UInt32 defaultPerChBwKbps;
		private UInt32 perVlanAlarmSetKbps;
		private UInt32 perVlanAlarmClearKbps;

        /// <summary>
        /// Instance constructor
        /// </summary>
        public OltIgmpVlan()
        {
            // Fresh tags let a default instance be packed, or unpacked into, without first
            // assigning tags.
            networkVlan = new Utilities.VlanTag();
            eponVlan = new Utilities.VlanTag();
            minGuaranteedBwKbps = 0;
            maxAllowedBwKpbs = 0;
            defaultPerChBwKbps = 0;
            perVlanAlarmSetKbps = 0;
            perVlanAlarmClearKbps = 0;
		}

        /// <summary>
        /// Constructor with all fields
        /// </summary>
        public OltIgmpVlan(Utilities.VlanTag networkVlan, Utilities.VlanTag eponVlan,
			UInt32 minGuaranteedBwKbps,
			UInt32 maxAllowedBwKpbs,
			UInt32 defaultPerChBwKbps,
			UInt32 perVlanAlarmSetKbps,
			UInt32 perVlanAlarmClearKbps)
            	: this()
        {
            // Chaining to this() first means a null tag from the caller reaches the setter's
            // ArgumentNullException instead of being stored. Non-null tags are kept by reference,
            // not copied.
            NetworkVlan = networkVlan;
            EponVlan = eponVlan;
MinGuaranteedBwKbps = minGuaranteedBwKbps;
MaxAllowedBwKpbs = maxAllowedBwKpbs;
DefaultPerChBwKbps = defaultPerChBwKbps;
PerVlanAlarmSetKbps = perVlanAlarmSetKbps;
PerVlanAlarmClearKbps = perVlanAlarmClearKbps;
        }

        #region Public Properties
        /// <summary>
        /// Accessor to get/set the VlanTag
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
        public Utilities.VlanTag NetworkVlan
        {
            get
            {
                return networkVlan;
            }
            set
            {
                // The equality check runs before the null check. A value that == reports equal to
                // the current tag is ignored and raises no event.
                if (value == NetworkVlan)
                {
                    return;
                }
                if (value == null)
                {
                    // Rejecting null here keeps later calls such as NetworkVlan.Pack from
                    // dereferencing a missing tag.
                    throw new ArgumentNullException();
                }
                networkVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
            }
        }
        /// <summary>
        /// Accessor to get/set the VlanTag
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
        public Utilities.VlanTag EponVlan
        {
            get
            {
                return eponVlan;
            }
            set
            {
                if (value == EponVlan)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                eponVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponVlan"));
            }
        }

        /// <summary>
        /// Accessor to get/set the MinGuaranteedBwKbps
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt32 MinGuaranteedBwKbps
		{
			get
			{ 
				return minGuaranteedBwKbps;
			}
			set
			{
				// Returning early on an unchanged value limits PropertyChanged to real changes.
				// This applies to assignments from Unpack and from field descriptors alike.
				if (value == MinGuaranteedBwKbps)
				{
					return;
				}
				minGuaranteedBwKbps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinGuaranteedBwKbps"));
			}
		}

        /// <summary>
        /// Accessor to get/set the MaxAllowedBwKpbs
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt32 MaxAllowedBwKpbs
		{
			get
			{ 
				return maxAllowedBwKpbs;
			}
			set
			{
				if (value == MaxAllowedBwKpbs)
				{
					return;
				}
				maxAllowedBwKpbs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxAllowedBwKpbs"));
			}
		}

        /// <summary>
        /// Accessor to get/set the DefaultPerChBwKbps
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt32 DefaultPerChBwKbps
		{
			get
			{ 
				return defaultPerChBwKbps;
			}
			set
			{
				if (value == DefaultPerChBwKbps)
				{
					return;
				}
				defaultPerChBwKbps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DefaultPerChBwKbps"));
			}
		}

        /// <summary>
        /// Accessor to get/set the PerVlanAlarmSetKbps
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt32 PerVlanAlarmSetKbps
		{
			get
			{ 
				return perVlanAlarmSetKbps;
			}
			set
			{
				if (value == PerVlanAlarmSetKbps)
				{
					return;
				}
				perVlanAlarmSetKbps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PerVlanAlarmSetKbps"));
			}
		}

        /// <summary>
        /// Accessor to get/set the PerVlanAlarmClearKbps
        /// </summary>
        /// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt32 PerVlanAlarmClearKbps
		{
			get
			{ 
				return perVlanAlarmClearKbps;
			}
			set
			{
				if (value == PerVlanAlarmClearKbps)
				{
					return;
				}
				perVlanAlarmClearKbps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PerVlanAlarmClearKbps"));
			}
		}

        #endregion


        #region IEquatable<OltIgmpVlan> Members
        /// <summary>
        /// Checks to see if this object is equal to another.
        /// </summary>
        public bool Equals(OltIgmpVlan other)
        {
            if (other == null)
            {
                return false;
            }
            // All seven members must match. The tags use VlanTag.Equals and the numbers compare by
            // value.
            return (NetworkVlan.Equals(other.NetworkVlan) && EponVlan.Equals(other.EponVlan) &&
				MinGuaranteedBwKbps.Equals(other.MinGuaranteedBwKbps) &&
				MaxAllowedBwKpbs.Equals(other.MaxAllowedBwKpbs) &&
				DefaultPerChBwKbps.Equals(other.DefaultPerChBwKbps) &&
				PerVlanAlarmSetKbps.Equals(other.PerVlanAlarmSetKbps) &&
				PerVlanAlarmClearKbps.Equals(other.PerVlanAlarmClearKbps)
            	);
        }
        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Packs the object
        /// </summary>
        /// <param name="writer">BinaryWriter to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Each tag packs itself ahead of the numbers. GetByteLength counts two bytes per tag,
            // so that figure must agree with what VlanTag.Pack writes.
            NetworkVlan.Pack(writer);
            EponVlan.Pack(writer);
			// BinaryWriter emits each UInt32 as four little-endian bytes, which is 20 bytes for
			// the five values.
			writer.Write(MinGuaranteedBwKbps);
			writer.Write(MaxAllowedBwKpbs);
			writer.Write(DefaultPerChBwKbps);
			writer.Write(PerVlanAlarmSetKbps);
			writer.Write(PerVlanAlarmClearKbps);
        }

        /// <summary>
        /// Clones this object
        /// </summary>
        public OltIgmpVlan Clone()
        {
            OltIgmpVlan cloned = new OltIgmpVlan();
            // Cloning the tags means the copy and the original never share tag objects. A later
            // Unpack into one, which fills tags in place, therefore cannot change the other.
            cloned.NetworkVlan = NetworkVlan.Clone();
            cloned.EponVlan = EponVlan.Clone();
cloned.MinGuaranteedBwKbps = MinGuaranteedBwKbps;
cloned.MaxAllowedBwKpbs = MaxAllowedBwKpbs;
cloned.DefaultPerChBwKbps = DefaultPerChBwKbps;
cloned.PerVlanAlarmSetKbps = PerVlanAlarmSetKbps;
cloned.PerVlanAlarmClearKbps = PerVlanAlarmClearKbps;
            return cloned;
        }
        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
		{
			int length = 0;
			// The total is 2 + 2 + 5 × 4 = 24 bytes.
			length += 2; // NetworkVlan
			length += 2; // EponVlan
length += sizeof(UInt32); // MinGuaranteedBwKbps
length += sizeof(UInt32); // MaxAllowedBwKpbs
length += sizeof(UInt32); // DefaultPerChBwKbps
length += sizeof(UInt32); // PerVlanAlarmSetKbps
length += sizeof(UInt32); // PerVlanAlarmClearKbps
			return length;
        }

        #endregion


       #region IBytePackable Members
       /// <summary>
        /// Unpacks the object from the binary reader.
        /// </summary>
        /// <param name="reader">BinaryReader with the object stored.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing tag object in place instead of going through the setter. No
                // NetworkVlan PropertyChanged is raised here, and a tag object passed to the full
                // constructor is modified for its other holders too.
                NetworkVlan.Unpack(reader);
            }
            catch (Exception)
            {
                // Each field has its own try block, so the exception names the first field that
                // failed. Fields read before that point keep their new values, which can leave the
                // object partly updated.
                throw new MessageUnpackException("NetworkVlan");
            }
            try
            {
                EponVlan.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponVlan");
            }
			try
			{
				// Assigning through the property raises PropertyChanged only for values that
				// differ from those already held.
				MinGuaranteedBwKbps = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinGuaranteedBwKbps");
			}
			try
			{
				MaxAllowedBwKpbs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxAllowedBwKpbs");
			}
			try
			{
				DefaultPerChBwKbps = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DefaultPerChBwKbps");
			}
			try
			{
				PerVlanAlarmSetKbps = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PerVlanAlarmSetKbps");
			}
			try
			{
				PerVlanAlarmClearKbps = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PerVlanAlarmClearKbps");
			}
		}
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
		{
			// Returns the same deep copy as the typed Clone, typed as object for ICloneable
			// callers.
			return Clone();
		}
		#endregion
    }

    /// <summary>
    /// Structure descriptor to give information about an entire structure.
    /// </summary>
    internal class OltIgmpVlanDescriptor : StructureDescriptor<OltIgmpVlan>
	{
        /// <summary>
        /// Registers the structure under the Igmp category with its internal name, display name and
        /// description, and passes a null ILengthFieldInfo.
        /// </summary>
        public OltIgmpVlanDescriptor()
			: base("OltIgmpVlan", "OLT IGMP Vlan", "IGMP VLAN information (per VLAN)", Categories.Igmp, (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
		    // Descriptors are listed in the same order that Pack writes the members.
		    return new IFieldDescriptor[] {
                    new OltIgmpVlan_NetworkVlanFieldDescriptor(), 
                    new OltIgmpVlan_EponVlanFieldDescriptor(), 
					new OltIgmpVlan_MinGuaranteedBwKbpsFieldDescriptor(), 
					new OltIgmpVlan_MaxAllowedBwKpbsFieldDescriptor(), 
					new OltIgmpVlan_DefaultPerChBwKbpsFieldDescriptor(), 
					new OltIgmpVlan_PerVlanAlarmSetKbpsFieldDescriptor(), 
					new OltIgmpVlan_PerVlanAlarmClearKbpsFieldDescriptor()
            };
        }
	}

    /// <summary>
    /// Field descriptor for a custom type.
    /// </summary>
    internal class OltIgmpVlan_NetworkVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag, OltIgmpVlan>
    {
        /// <summary>
        /// Constructs VlanTag field with a name and description
        /// </summary>
        public OltIgmpVlan_NetworkVlanFieldDescriptor()
            : base("NetworkVlan", "Network Vlan", "Network VLAN tag of multicast streams and control traffic")
        {
        }

        public override Utilities.VlanTag GetValue(OltIgmpVlan parent)
        {
            // Returns the live tag, not a copy, so changes made to it affect this OltIgmpVlan
            // directly.
            return parent.NetworkVlan;
        }

        public override void SetValue(OltIgmpVlan parent, Utilities.VlanTag value)
        {
            // Assigning through the property means a null value throws ArgumentNullException and a
            // change raises PropertyChanged.
            parent.NetworkVlan = value;
        }
    }
    /// <summary>
    /// Field descriptor for a custom type.
    /// </summary>
    internal class OltIgmpVlan_EponVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag, OltIgmpVlan>
    {
        /// <summary>
        /// Constructs VlanTag field with a name and description
        /// </summary>
        public OltIgmpVlan_EponVlanFieldDescriptor()
            : base("EponVlan", "EPON Vlan", "EPON VLAN tag of multicast streams and control traffic")
        {
        }

        public override Utilities.VlanTag GetValue(OltIgmpVlan parent)
        {
            return parent.EponVlan;
        }

        public override void SetValue(OltIgmpVlan parent, Utilities.VlanTag value)
        {
            parent.EponVlan = value;
        }
    }
	/// <summary>
	/// Field descriptor for a UInt32
	/// </summary>
	internal class OltIgmpVlan_MinGuaranteedBwKbpsFieldDescriptor : FieldDescriptor<UInt32, OltIgmpVlan>
	{
		/// <summary>
		/// Constructs the UInt32 field with a name and description.
		/// </summary>
		public OltIgmpVlan_MinGuaranteedBwKbpsFieldDescriptor()
			: base("MinGuaranteedBwKbps", "Min Guaranteed Bw Kbps", "Reserved bandwidth for this VLAN")
		{
		}

        public override UInt32 GetValue(OltIgmpVlan parent)
		{
			// Reads the property, so descriptor-based tools see exactly the value that Pack would
			// write.
			return parent.MinGuaranteedBwKbps;
		}

        public override void SetValue(OltIgmpVlan parent, UInt32 value)
		{
			parent.MinGuaranteedBwKbps = value;
		}
	}
	/// <summary>
	/// Field descriptor for a UInt32
	/// </summary>
	internal class OltIgmpVlan_MaxAllowedBwKpbsFieldDescriptor : FieldDescriptor<UInt32, OltIgmpVlan>
	{
		/// <summary>
		/// Constructs the UInt32 field with a name and description.
		/// </summary>
		public OltIgmpVlan_MaxAllowedBwKpbsFieldDescriptor()
			: base("MaxAllowedBwKpbs", "Max Allowed Bw Kpbs", "Maximum allowed bandwidth for htis VLAN")
		{
		}

        public override UInt32 GetValue(OltIgmpVlan parent)
		{
			return parent.MaxAllowedBwKpbs;
		}

        public override void SetValue(OltIgmpVlan parent, UInt32 value)
		{
			// Goes through the setter, so assigning the value already held raises no event.
			parent.MaxAllowedBwKpbs = value;
		}
	}
}
