using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// This class is an automatically generated representation of the TELBEZO Management Object Llid 
    /// type in the specification.  It was generated using the information provided in the Oam.spec related to TELBEZO Management Object Llid.
    /// It is designed to be interchangeable with a .NET Struct.
    /// </summary>
    public class TelbezoManagementObjectLlid: TelbezoManagementObjectBase, IEquatable<TelbezoManagementObjectLlid>
    {
        #region ======== // Properties ========

        /// <summary>
        /// Gets or sets the Llid.
        /// </summary>
		public uint Llid
		{
			 get {return llid; }
			 set
			 {
			     if(value == Llid)
			     {
			         return;
			     }			     

			     llid = value;
			     OnPropertyChanged(new PropertyChangedEventArgs("Llid"));
			 }
		}

		/// <summary>
        /// Indicates if this X contains the optional Llid property.
        /// </summary>
        public bool HasLlid
        {
            get
            {
                // The LLID counts as present only while lengthCache is 127 or less. Values of 128
                // and above cause it to be left out of Pack, Unpack and the byte length.
                return lengthCache<=127;
            }
        }

        /// <summary>
        /// Indicates which managed object type.
        /// </summary>
		public override TelbezoLeafManagementObject Leaf
		{
			 get {return base.Leaf; }
			 set
			 {                 
                 // Setting Leaf to anything other than Llid throws, which keeps the classifier
                 // fixed to this type. Setting it to Llid changes nothing.
                 if(value!=TelbezoLeafManagementObject.Llid)
                 {
                     throw new MessageFrameworkOperationException("Classifier value cannot be changed from Llid");
                 }                 
			 }
		}

		#endregion // Properties


        #region =============== // Declarations =================

        uint llid;
		
        #endregion // Declarations
		
		#region ============= // Constructors ==============

        /// <summary>
        /// Default Constructor.
        /// </summary>
		public TelbezoManagementObjectLlid()
		{
            llid = 0;
            // The base property is set directly because the overriding setter here would only
            // throw or do nothing.
            base.Leaf = TelbezoLeafManagementObject.Llid;      
		}

        /// <summary>
        /// Initialization Constructor.
        /// </summary>
        /// <param name="llid">Value to use for the Llid property.</param>		
		public TelbezoManagementObjectLlid(uint llid):this()
		{
            Llid = llid;
		}
		
        #endregion // Constructors

		#region ============== // Methods ===============

        /// <summary>
        /// Determines if this instance is equal to another instance.
        /// </summary>
        /// <param name="other">The instance to compare this instance to.</param>
        /// <returns>True if both instances have the same data.  False otherwise.</returns>
        public bool Equals(TelbezoManagementObjectLlid other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (Llid.Equals(other.Llid))
                {
                    // Two objects with the same LLID value are still unequal if only one of them
                    // carries the field.
                    if(HasLlid!=other.HasLlid)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Determines if this instance is equal to another instance.
        /// </summary>
        /// <param name="other">The instance to compare this instance to.</param>
        /// <returns>True if both instances have the same data.  False otherwise.</returns>
        public override bool Equals(TelbezoManagementObjectBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Only arguments of this type or a subtype are compared field by field; any other
            // management object returns false.
            if(typeof(TelbezoManagementObjectLlid).IsAssignableFrom(other.GetType()))
                return Equals((TelbezoManagementObjectLlid)other);
            return false;
        }


        /// <summary>
        /// Serializes this instance of <see cref="TelbezoManagementObjectLlid"/>.
        /// </summary>
        /// <param name="writer">The writer to use in writing the serialized form.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            
            if(HasLlid)
            {
                writer.Write(Llid);
            }
        }        
        
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of the current <see cref="TelbezoManagementObjectLlid"/> object.</returns>
        public TelbezoManagementObjectLlid CloneSpecific()
        {
            TelbezoManagementObjectLlid mine = new TelbezoManagementObjectLlid();
            
            // Only the LLID is copied, so the clone does not carry lengthCache or any unparsed
            // bytes from this instance.
            mine.Llid = Llid;            
            
            return mine;
        }
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;            
            
            if(HasLlid)
            {
                length+=4;
            }
            return length;
        }
        
        /// <summary>
        /// Deserializes this instance of <see cref="TelbezoManagementObjectLlid"/>.
        /// </summary>
        /// <param name="reader">The reader to use for reading the serialized data.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasLlid)
                {
                    Llid = reader.ReadUInt32();
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Llid");
            }
            // Everything left in the stream after the LLID is kept as unparsed bytes, so the
            // reader must be limited to this object's own data.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
		
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of the current <see cref="TelbezoManagementObjectLlid"/> object.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
