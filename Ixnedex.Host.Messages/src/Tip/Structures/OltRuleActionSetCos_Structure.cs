using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Structures

    /// <summary>
    /// OLT rule action for 'SetCos'
    /// </summary>
    public class OltRuleActionSetCos : OltRuleAction,IEquatable<OltRuleActionSetCos>
    {

        /// <summary>
        /// Bit 0 selects the outermost VLAN tag, bit 1 the next one in, and so on. For example,
        /// 0x03 selects the two outer tags.
        /// </summary>
        private byte vlanLayerBitmap;
        private byte cos;

        /// <summary>
        /// Instantiates a new instance of the OltRuleActionSetCos Structure
        /// </summary>
        public OltRuleActionSetCos()
        {
            vlanLayerBitmap = 0;
            cos = 0;
            // The base setter is used because the override only validates and never stores the
            // action code.
            base.Action = OltRuleCmd.SetCos;
        }

        /// <summary>
        /// Instantiates a new instance of the OltRuleActionSetCos Structure
        /// </summary>
        /// <param name="vlanLayerBitmap">VLAN layer bitmap</param>
        /// <param name="cos">COS</param>
        public OltRuleActionSetCos(byte vlanLayerBitmap,  byte cos):this()
        {
            // Both values go through the properties, so change events are raised only for values
            // that differ from 0.
            VlanLayerBitmap = vlanLayerBitmap;
            Cos = cos;
        }

		/// <summary>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)
        /// </summary>
        public byte VlanLayerBitmap
        {
            get 
            {
                return vlanLayerBitmap;
            }
            set
            {
                // Equal values return early so no change event fires.
                if (value == VlanLayerBitmap) return;
                
                vlanLayerBitmap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
            }
        }
		/// <summary>
        /// COS
        /// </summary>
        public byte Cos
        {
            get 
            {
                return cos;
            }
            set
            {
                if (value == Cos) return;
                
                cos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cos"));
            }
        }
		

        #region Implementation of OltRuleAction

        /// <summary>
        /// Action to be performed
        /// </summary>
        public override OltRuleCmd Action
        {
            get
            {
                return base.Action;
            }
            set
            {
                // Any other command would make the packed bytes disagree with this type, so it
                // throws; setting SetCos again is a no-op.
                if (value != OltRuleCmd.SetCos)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetCos");
                }
            }
        }

        #endregion //Implementation of OltRuleAction

        #region Implement Value Comparers

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">another object to compare to.</param>
        /// <returns>
        /// true if this and the object are equal; otherwise, false.
        /// </returns>
        public bool Equals(OltRuleActionSetCos other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Base fields, then the bitmap, then COS; all three must match for equality.
            var result = base.Equals(other);
            result = result && VlanLayerBitmap.Equals(other.VlanLayerBitmap);
            result = result && Cos.Equals(other.Cos);

            return result;
        }

        #endregion //Implement Value Comparers

        #region Implementation of OltRuleAction

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">another object to compare to.</param>
        /// <returns>
        /// true if this and the object are equal; otherwise, false.
        /// </returns>
        public override bool Equals(OltRuleAction other)
        {
            // Subclasses are accepted but compared only on the fields of this class.
            return !ReferenceEquals(other, null) && typeof (OltRuleActionSetCos).IsAssignableFrom(other.GetType())
                   && Equals((OltRuleActionSetCos) other);
        }

        /// <summary>
        /// Packs to a <see cref="BinaryWriter"/> object
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
			

            // Wire order is base fields, then the bitmap byte, then the COS byte; unpacking
            // depends on this exact order.
            base.Pack(writer);
            
writer.Write(VlanLayerBitmap);
writer.Write(Cos);


        }

        #endregion //Implementation of OltRuleAction

        #region Implementation of ICustomType

        /// <summary>
        /// Instantiates a new <see cref="ICustomType"/> object that is a copy of itself.
        /// </summary>
        /// <returns>
        /// A new <see cref="ICustomType"/> object that is a copy of this instance.
        /// </returns>
        public OltRuleActionSetCos CloneSpecific()
        {
            var retVal = new OltRuleActionSetCos();

            // The action code is set by the constructor; only the two payload bytes are copied,
            // and unparsed bytes are not.
            retVal.VlanLayerBitmap = VlanLayerBitmap;
			retVal.Cos = Cos;
			

            return retVal;
        }
        #endregion //Implementation of ICustomType

        #region Implementation of PackableNotifyBase

        /// <summary>
        /// Gets the number of bytes that will span this complex type when it is packed into a bit stream
        /// </summary>
        /// <returns>Length in packed bytes of this complex type</returns>
        protected override int GetSpecificByteLength()
        {
            // Two bytes in total, one for the bitmap and one for COS; this must match Pack.
            var retVal = 0;
			
            // Length of byte VlanLayerBitmap
            retVal++;
			
            // Length of byte Cos
            retVal++;
            return retVal;
        }

        /// <summary>
        /// Unpacks a class of U8 and U16's from the provided reader
        /// </summary>
        /// <param name="reader">Reader to extract this type from</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
	
            try
            {
                // A stream that ends early fails here or on COS with the name of the field that
                // could not be read.
                VlanLayerBitmap = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanLayerBitmap");
            }
          			
            try
            {
                Cos = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Cos");
            }
          
	 // Trailing bytes after COS are kept as unparsed data. The stream must support Length and
	 // Position.
	 unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion //Implementation of PackableNotifyBase

        #region Implementation of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion //Implementation of ICloneable


    }

    /// <summary>
    /// Header-only message descriptor for grouping the different members of the OltRuleActionSetCos structure in documents and other code
    /// </summary>
	internal class OltRuleActionSetCosDescriptor : StructureDescriptor<OltRuleActionSetCos>
    {
        /// <summary>
        /// Header-only message descriptor.
        /// </summary>
        public OltRuleActionSetCosDescriptor()
            : base("OltRuleActionSetCos", "OLT Rule Action Set Cos", "OLT rule action for 'SetCos'", Categories.Classification, null)
        {
        }

        #region Implement StructureDescriptor<OltRuleActionSetCos>

        /// <summary>
        /// Provides a description of fields within this message
        /// </summary>
        /// <returns>An enumeration of all the fields within this message (Not including header / footer)</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in packed order: the bitmap first, then COS.
            return new IFieldDescriptor[]
			{
				new OltRuleActionSetCos_VlanLayerBitmapFieldDescriptor(),
				new OltRuleActionSetCos_CosFieldDescriptor()
			};
        }

        #endregion //Implement StructureDescriptor<OltRuleActionSetCos>
    }
    #endregion

	#region FieldDescriptors

	/// <summary>
	/// Exposes the VLAN layer bitmap to the descriptor framework.
	/// </summary>
	internal class OltRuleActionSetCos_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionSetCos>
    {
        public OltRuleActionSetCos_VlanLayerBitmapFieldDescriptor()
        : base("VlanLayerBitmap", "Vlan Layer Bitmap", "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")
        {
        }

        #region Implement IMessageFieldDescriptor<OltRuleActionSetCos,byte>

        /// <summary>
        /// Gets the VlanLayerBitmap
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The VlanLayerBitmap</returns>
        public override byte GetValue(OltRuleActionSetCos parent)
        {
            return parent.VlanLayerBitmap;
        }

        /// <summary>
        /// Sets the VlanLayerBitmap
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The VlanLayerBitmap</param>
        public override void SetValue(OltRuleActionSetCos parent, byte value)
        {
            parent.VlanLayerBitmap = value;
        }

        #endregion

		#region Implementation of IValueFieldDescriptor

		/// <summary>
		/// Specifies how this item will be displayed to a user
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				// Shown in hexadecimal as well as the default form, since the value is a bit mask
				// and the set bits are easier to read that way.
				return FieldDisplayMode.Default | FieldDisplayMode.Hexadecimal;
			}
		}

		#endregion
        
    }
	/// <summary>
	/// Exposes the COS byte to the descriptor framework.
	/// </summary>
	internal class OltRuleActionSetCos_CosFieldDescriptor : FieldDescriptor<byte, OltRuleActionSetCos>
    {
        public OltRuleActionSetCos_CosFieldDescriptor()
        : base("Cos", "Cos", "COS")
        {
        }

        #region Implement IMessageFieldDescriptor<OltRuleActionSetCos,byte>

        /// <summary>
        /// Gets the Cos
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Cos</returns>
        public override byte GetValue(OltRuleActionSetCos parent)
        {
            return parent.Cos;
        }

        /// <summary>
        /// Sets the Cos
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Cos</param>
        public override void SetValue(OltRuleActionSetCos parent, byte value)
        {
            parent.Cos = value;
        }

        #endregion
    }
	#endregion //FieldDescriptors
}
