using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A port VLAN mode structure for transparent handling.
    /// </summary>
    public class TelbezoOnuPortVlanTransparent : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTransparent>
    {
        #region Constructors
        /// <summary>
        /// Instantiates a new TelbezoOnuPortVlanTransparent with the Mode field set to Transparent.
        /// 
        /// This type of port VLAN has the following fields:
        /// Mode, a port mode
        /// </summary>
        public TelbezoOnuPortVlanTransparent()
        {
            // The base setter is used here because this class's override only validates and never
            // stores a value.
            base.Mode = TelbezoOnuPortVlanMode.Transparent;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// The type of VLAN
        /// </summary>
        public override TelbezoOnuPortVlanMode Mode
        {
            get { return base.Mode; }
            set
            {
                // The mode is fixed, so this setter only throws on a different value. Assigning
                // Transparent again stores nothing and raises no event.
                if (value != TelbezoOnuPortVlanMode.Transparent)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Transparent");
            }
        }
        #endregion
        
        #region Equality
        /// <summary>
        /// Tests if another TelbezoOnuPortVlanTransparent is equal to this.
        /// </summary>
        /// <param name="other">The other TelbezoOnuPortVlanTransparent to compare</param>
        /// <returns>True if the two structures are equal, false otherwise</returns>
        public bool Equals(TelbezoOnuPortVlanTransparent other)
        {
            if (ReferenceEquals(other, null))
                return false;
        
            return (base.Equals(other));
        }

        /// <summary>
        /// Tests if another TelbezoOnuPortVlanTlv is equal to this. The test will first check that the other TLV is
        /// the same type, and then run a type-specific equality test.
        /// </summary>
        /// <param name="other">The other TelbezoOnuPortVlanTlv to compare</param>
        /// <returns>True if the two TLVs are equal, false otherwise</returns>
        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            // IsAssignableFrom also accepts subclasses of this type. The typed Equals then
            // compares only the base fields.
            return (!ReferenceEquals(other, null) && typeof(TelbezoOnuPortVlanTransparent).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuPortVlanTransparent)other));
        }
        #endregion
        
        #region Packing methods
        /// <summary>
        /// A method that packs the structure into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter that the structure is packed into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Returns a type-specific deep copy of this structure.
        /// </summary>
        public TelbezoOnuPortVlanTransparent CloneSpecific()
        {
			TelbezoOnuPortVlanTransparent result = new TelbezoOnuPortVlanTransparent();
            
            return result;
		}
        
        /// <summary>
        /// Transparent mode carries no data beyond the base fields, so it adds zero bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            return length;
        }
        
        /// <summary>
        /// Left empty because no mode-specific fields follow the classifier.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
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

    internal class TelbezoOnuPortVlanTransparentDescriptor : StructureDescriptor<TelbezoOnuPortVlanTransparent>
    {
        public TelbezoOnuPortVlanTransparentDescriptor()
            : base("TelbezoOnuPortVlanTransparent", "Telbezo ONU Port Vlan Transparent", "Parameters for transparent port VLAN mode", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
