using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Oam;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor implementation of TelbezoExtAttributeValueOnuCapabilities2
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2Descriptor : StructureDescriptor<TelbezoExtAttributeValueOnuCapabilities2>
    {
        /// <summary>
        /// Tells the framework which field carries this structure's length and where to find bytes
        /// that were not parsed.
        /// </summary>
        private class TelbezoExtAttributeValueOnuCapabilities2LengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // Points at the Width field. Its value counts the body bytes and leaves out the
                // width byte itself.
                get { return new TelbezoExtAttributeValueOnuCapabilities2_WidthFieldDescriptor(); }
            }
            
            public int Add
            {
                // The length value is used as is, with no fixed offset added.
                get { return 0; }
            }
            
            public LengthFieldOptions Options
            {
                // The length covers nested content, including the interface entries.
                get { return LengthFieldOptions.IncludesNested; }
            }
            
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The parent object must be a TelbezoExtAttributeValueOnuCapabilities2, or this cast
                // throws.
                return ((TelbezoExtAttributeValueOnuCapabilities2)parent).GetUnparsedBytes();
            }
        }

        /// <summary>
        /// Descriptor implementation of TelbezoExtAttributeValueOnuCapabilities2
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2Descriptor()
			: base("TelbezoExtAttributeValueOnuCapabilities2", "TELBEZO Ext Attribute Value ONU Capabilities-2", "", Categories.Misc,
			new TelbezoExtAttributeValueOnuCapabilities2LengthFieldInfo())
        {
        }

        /// <summary>
        /// Descriptor enumeration of TelbezoExtAttributeValueOnuCapabilities2's fields
        /// </summary>
        /// <returns>Enumerator containing the set of descriptors for this type</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in wire order, Width first, to match Pack and UnpackClassifiedFields. Generic
            // tools show the fields in this order.
            IFieldDescriptor[] retval = 
            {
				new TelbezoExtAttributeValueOnuCapabilities2_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_OnuTypeFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_NumLinksFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_ProtectionTypeFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_NumPonIfsFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_NumSlotsFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_InterfacesCountFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_InterfacesFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities2_BatteryBackupFieldDescriptor(),
            };
            return retval;
        }
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's Width field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_WidthFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_WidthFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// CanSetValue value
        /// </summary>
		/// <remarks>
		/// CanSetValue = false disables the SetValue() method, which could (or would) throw an
		/// exception if called.
		/// </remarks>
        public override bool CanSetValue
        {
            // Width is computed from the other fields, so editing tools must not set it directly.
            get { return false; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override byte GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            // Reading Width throws InvalidOperationException when the body would exceed 128 bytes.
            return parent.Width;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's OnuType field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_OnuTypeFieldDescriptor : FieldDescriptor<TelbezoOnuType, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_OnuTypeFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_OnuTypeFieldDescriptor()
            : base("OnuType", "ONU Type", "TELBEZO ONU Type")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override TelbezoOnuType GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.OnuType;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, TelbezoOnuType value)
        {
            parent.OnuType = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            // Presence follows the parent's width cache, as for every field of this structure.
            return parent.HasOnuType;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's NumLinks field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_NumLinksFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_NumLinksFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_NumLinksFieldDescriptor()
            : base("NumLinks", "Num Links", "Number of links the ONU supports")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override System.Byte GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.NumLinks;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, System.Byte value)
        {
            parent.NumLinks = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasNumLinks;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's ProtectionType field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_ProtectionTypeFieldDescriptor : FieldDescriptor<TelbezoOnuProtectionType, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_ProtectionTypeFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_ProtectionTypeFieldDescriptor()
            : base("ProtectionType", "Protection Type", "TELBEZO ONU Protection Type")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override TelbezoOnuProtectionType GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.ProtectionType;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, TelbezoOnuProtectionType value)
        {
            parent.ProtectionType = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasProtectionType;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's NumPonIfs field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_NumPonIfsFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_NumPonIfsFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_NumPonIfsFieldDescriptor()
            : base("NumPonIfs", "Number Of PON IFs", "Number of PON Interfaces")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override System.Byte GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.NumPonIfs;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, System.Byte value)
        {
            parent.NumPonIfs = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasNumPonIfs;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's NumSlots field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_NumSlotsFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_NumSlotsFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_NumSlotsFieldDescriptor()
            : base("NumSlots", "Number Of Slots", "Number of Slot")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override System.Byte GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.NumSlots;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, System.Byte value)
        {
            parent.NumSlots = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasNumSlots;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's InterfacesCount field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_InterfacesCountFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_InterfacesCountFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_InterfacesCountFieldDescriptor()
            : base("InterfacesCount", "Interfaces Count", "Number of elements in Interfaces")
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// CanSetValue value
        /// </summary>
		/// <remarks>
		/// CanSetValue = false disables the SetValue() method, which could (or would) throw an
		/// exception if called.
		/// </remarks>
        public override bool CanSetValue
        {
            // The count must stay equal to the number of list entries, so only list edits change
            // it.
            get { return false; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override System.Byte GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            // A list of more than 255 entries is truncated here, as in the parent's property.
            return parent.InterfacesCount;
        }    
        
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasInterfacesCount;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's Interfaces field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_InterfacesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuInterface>, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_InterfacesFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_InterfacesFieldDescriptor()
            : base("Interfaces", "Interfaces", "List of interfaces")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetListInfo
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // Links the list to its count field. The other options are left null.
            return new ListFieldInfo<TelbezoOnuInterface>(
				null,
				null,
                new TelbezoExtAttributeValueOnuCapabilities2_InterfacesCountFieldDescriptor(),
                null);
        }

        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
		public override BoundedList<TelbezoOnuInterface> GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.Interfaces;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, BoundedList<TelbezoOnuInterface> value)
        {
            // The parent's setter rejects null and lists whose entry bounds differ from the
            // current list.
            parent.Interfaces = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasInterfaces;
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueOnuCapabilities2's BatteryBackup field
    /// </summary>
    internal class TelbezoExtAttributeValueOnuCapabilities2_BatteryBackupFieldDescriptor : FieldDescriptor<System.Boolean, TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2_BatteryBackupFieldDescriptor constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2_BatteryBackupFieldDescriptor()
            : base("BatteryBackup", "Battery Backup", "Battery Backup")
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Type-specific implementation for GetValue
        /// </summary>
        public override System.Boolean GetValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.BatteryBackup;
        }    
        
        /// <summary>
        /// Type-specific implementation for SetValue
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities2 parent, System.Boolean value)
        {
            parent.BatteryBackup = value;
        }
    
        /// <summary>
        /// Type-specific implementation for GetHasValue
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities2 parent)
        {
            return parent.HasBatteryBackup;
        }
        #endregion
    }

}
