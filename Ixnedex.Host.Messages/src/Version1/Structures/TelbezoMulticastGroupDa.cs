using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A multicast destination structure that contains only a destination MAC address.
    /// </summary>
    public class TelbezoMulticastGroupDa : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDa>
    {
        #region Fields
        /// <summary>
        /// Set in the constructor, and the setter rejects null, so Pack and Clone never see a null
        /// here.
        /// </summary>
        MacAddress da;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Instantiates a new TelbezoMulticastGroupDa with the label type set to IdDa.
        /// 
        /// This type of multicast destination has the following fields:
        /// Length, the number of user bytes plus 7
        /// UserVlan, the user VLAN ID
        /// Da, a 6 byte MAC destination address
        /// </summary>
        public TelbezoMulticastGroupDa()
        {
            da = new MacAddress();
            // The label type is set through base because this class's own setter only validates
            // and never stores a value.
            base.LblType = TelbezoMulticastLabelType.IdDa;
        }
        
        /// <summary>
        /// Instantiates a new TelbezoMulticastGroupDa with the label type set to IdDa and
        /// the values are set from the parameters.
        /// </summary>
        public TelbezoMulticastGroupDa(byte length, ushort userVlan, MacAddress da)
            : this()
        {
            // This constructor chains to this() first so the label type is already IdDa before the
            // fields are assigned.
            Length = length;
            UserVlan = userVlan;
            Da = da;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// A 6 byte MAC destination address
        /// </summary>
        public MacAddress Da
        {
			get { return da; }
			set {
                // The check uses ==, so whether an equal but distinct MacAddress is skipped
                // depends on MacAddress's operator.
                if (value == Da)
					return;
				if (value == null)
					throw new ArgumentNullException();
				da = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Da"));
            }
        }
        
        /// <summary>
        /// The type of multicast destination
        /// </summary>
        public override TelbezoMulticastLabelType LblType
        {
            get { return base.LblType; }
            set
            {
                // The label type is pinned to IdDa, so this setter only throws on any other value
                // and never stores anything.
                if (value != TelbezoMulticastLabelType.IdDa)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDa");
            }
        }
        #endregion
        
        #region Equality
        /// <summary>
        /// Tests if another TelbezoMulticastGroupDa is equal to this. The fields are compared as follows:
        /// Length, directly on its Byte value
        /// UserVlan, directly
        /// Da, on MAC address equality
        /// </summary>
        /// <param name="other">The other TelbezoMulticastGroupDa to compare</param>
        /// <returns>True if the two structures are equal, false otherwise</returns>
        public bool Equals(TelbezoMulticastGroupDa other)
        {
            if (ReferenceEquals(other, null))
                return false;
        
            return (base.Equals(other)) &&
                (Da.Equals(other.Da));
        }

        /// <summary>
        /// Tests if another TelbezoMulticastGroupBase is equal to this. The test will first check that the other multicast 
        /// destination is the same type, and then run a type-specific equality test.
        /// 
        /// The fields are compared as follows:
        /// Length, directly on its Byte value
        /// UserVlan, directly
        /// Da, on MAC address equality
        /// </summary>
        /// <param name="other">The other TelbezoMulticastGroupBase to compare</param>
        /// <returns>True if the two multicast destinations are equal, false otherwise</returns>
        public override bool Equals(TelbezoMulticastGroupBase other)
        {
            return (!ReferenceEquals(other, null) && typeof(TelbezoMulticastGroupDa).IsAssignableFrom(other.GetType()) && Equals((TelbezoMulticastGroupDa)other));
        }
        #endregion
        
        #region Packing methods
        /// <summary>
        /// A method that packs the structure into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter that the structure is packed into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields are written first and Da comes last. UnpackClassifiedFields reads Da
            // after the base has read its part, so the two orders must agree.
            base.Pack(writer);
            Da.Pack(writer);
        }
        
        /// <summary>
        /// Returns a type-specific deep copy of this structure.
        /// </summary>
        public TelbezoMulticastGroupDa CloneSpecific()
        {
			TelbezoMulticastGroupDa result = new TelbezoMulticastGroupDa();
            result.Length = Length;
            result.UserVlan = UserVlan;
            result.Da = Da.Clone();
            
            return result;
		}
        
        /// <summary>
        /// Only the 6-byte MAC is added here; the base accounts for its own fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            length += 6; // da
            
            return length;
        }
        
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // The inner error is discarded, so every failure here is reported under "Da".
            try { Da.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Da"); }
        }
        
        /// <summary>
        /// Returns a deep copy of this structure
        /// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
    }

    internal class TelbezoMulticastGroupDaDescriptor : StructureDescriptor<TelbezoMulticastGroupDa>
    {
        public TelbezoMulticastGroupDaDescriptor()
            : base("TelbezoMulticastGroupDa", "Telbezo Multicast Group Da", "Multicast label that is just a user ID and MAC DA", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            { 
                new TelbezoMulticastGroupDa_DaFieldDescriptor()
            };
        }
    }

    internal class TelbezoMulticastGroupDa_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDa>
    {
        public TelbezoMulticastGroupDa_DaFieldDescriptor()
            : base("Da", "Da", "MAC destination address")
        {
        }

        public override MacAddress GetValue(TelbezoMulticastGroupDa parent)
        {
            return parent.Da;
        }
        public override void SetValue(TelbezoMulticastGroupDa parent, MacAddress value)
        {
            parent.Da = value;
        }
    }
}
