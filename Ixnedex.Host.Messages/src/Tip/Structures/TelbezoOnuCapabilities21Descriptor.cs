/*
 * Describes TelbezoOnuCapabilities21 to generic tools. The structure descriptor lists eight field
 * descriptors in the order Pack writes the fields, with the interface count as its own entry. Each
 * field descriptor reads, and where allowed writes, one property of a given instance through its
 * public accessors, so setter checks and PropertyChanged notifications still apply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Lists the fields of TelbezoOnuCapabilities21 for generic tools, in wire order.
    /// </summary>
    internal class TelbezoOnuCapabilities21Descriptor : StructureDescriptor<TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21Descriptor( ):base( "TelbezoOnuCapabilities21", "Telbezo Onu Capabilities 21", "Telbezo Onu Capabilities2 Params", Categories.Telbezo, null ) { }

        public override IEnumerable<IFieldDescriptor> GetFields() { // TelbezoOnuCapabilities21
            // Eight entries, one more than the class has stored fields, because InterfacesCount
            // has its own slot between NumSlots and Interfaces, just as its byte does on the wire;
            // a new field means growing the array and keeping this order in step with Pack.
            IFieldDescriptor[] fields = new IFieldDescriptor[ 8 ];
            fields[ 0 ] = new TelbezoOnuCapabilities21_OnuTypeFieldDescriptor(); // OnuType
            fields[ 1 ] = new TelbezoOnuCapabilities21_SingleLlidFieldDescriptor(); // SingleLlid
            fields[ 2 ] = new TelbezoOnuCapabilities21_ProtectionTypeFieldDescriptor(); // ProtectionType
            fields[ 3 ] = new TelbezoOnuCapabilities21_NumPonIFsFieldDescriptor(); // NumPonIFs
            fields[ 4 ] = new TelbezoOnuCapabilities21_NumSlotsFieldDescriptor(); // NumSlots
            fields[ 5 ] = new TelbezoOnuCapabilities21_InterfacesCountFieldDescriptor(); // Interfaces Count
            fields[ 6 ] = new TelbezoOnuCapabilities21_InterfacesFieldDescriptor(); // Interfaces
            fields[ 7 ] = new TelbezoOnuCapabilities21_BatteryBackupFieldDescriptor(); // BatteryBackup
            return fields;
        }
    }

    #region OnuType Fields
    /// <summary>
    /// OnuType is exposed as the enum itself, even though Pack writes it as a four-byte UInt32.
    /// </summary>
    internal class TelbezoOnuCapabilities21_OnuTypeFieldDescriptor : FieldDescriptor<TelbezoOnuType, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_OnuTypeFieldDescriptor(): base( "OnuType", "Onu Type", "TELBEZO ONU type" ) { }
        public override TelbezoOnuType GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.OnuType;
        }
        /// <summary>
        /// Like the other setters here, this goes through the property, so an unchanged value
        /// raises no PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoOnuCapabilities21 parent, TelbezoOnuType value) {
            parent.OnuType = value;
        }
    }
    #endregion
    #region SingleLlid Fields
    /// <summary>
    /// SingleLlid travels as one byte, as BinaryWriter writes any Boolean.
    /// </summary>
    internal class TelbezoOnuCapabilities21_SingleLlidFieldDescriptor : FieldDescriptor<Boolean, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_SingleLlidFieldDescriptor(): base( "SingleLlid", "Single-LLID", "Whether or not the ONU only supports one logical link" ) { }
        public override Boolean GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.SingleLlid;
        }
        public override void SetValue(TelbezoOnuCapabilities21 parent, Boolean value) {
            parent.SingleLlid = value;
        }
    }
    #endregion
    #region ProtectionType Fields
    /// <summary>
    /// Exposed as the enum, though on the wire it is a single byte.
    /// </summary>
    internal class TelbezoOnuCapabilities21_ProtectionTypeFieldDescriptor : FieldDescriptor<TelbezoOnuProtectionType, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_ProtectionTypeFieldDescriptor(): base( "ProtectionType", "Protection Type", "TELBEZO ONU protection type" ) { }
        public override TelbezoOnuProtectionType GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.ProtectionType;
        }
        public override void SetValue(TelbezoOnuCapabilities21 parent, TelbezoOnuProtectionType value) {
            parent.ProtectionType = value;
        }
    }
    #endregion
    #region NumPonIFs Fields
    internal class TelbezoOnuCapabilities21_NumPonIFsFieldDescriptor : FieldDescriptor<Byte, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_NumPonIFsFieldDescriptor(): base( "NumPonIFs", "Num PON I/Fs", "Number of PON interfaces" ) { }
        public override Byte GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.NumPonIFs;
        }
        public override void SetValue(TelbezoOnuCapabilities21 parent, Byte value) {
            parent.NumPonIFs = value;
        }
    }
    #endregion
    #region NumSlots Fields
    internal class TelbezoOnuCapabilities21_NumSlotsFieldDescriptor : FieldDescriptor<Byte, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_NumSlotsFieldDescriptor(): base( "NumSlots", "Num Slots", "Number of slots" ) { }
        public override Byte GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.NumSlots;
        }
        public override void SetValue(TelbezoOnuCapabilities21 parent, Byte value) {
            parent.NumSlots = value;
        }
    }
    #endregion
    #region Interfaces Fields
    internal class TelbezoOnuCapabilities21_InterfacesCountFieldDescriptor : FieldDescriptor<Byte, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_InterfacesCountFieldDescriptor(): base( "InterfacesCount", "Interfaces Count", "Number of elements in Interfaces" ) { }
        /// <summary>
        /// CanSetValue is false and SetValue is not overridden because the count comes from
        /// Interfaces.Count; changing the list is the only way to change it.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override Byte GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.InterfacesCount;
        }
    }
    internal class TelbezoOnuCapabilities21_InterfacesFieldDescriptor : FieldDescriptor<BoundedList<Telbezo21OnuInterface>, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_InterfacesFieldDescriptor(): base( "Interfaces", "Interfaces", "ONU interfaces" ) { }
        public override IListFieldInfo GetListInfo() {
            // Gives ListFieldInfo a new InterfacesCount descriptor in its third slot, the field
            // Pack writes just before the entries; the Labels descriptor of
            // TelbezoMulticastGroupListDaipVid passes null there because that list has no count
            // byte.
            return new ListFieldInfo<Telbezo21OnuInterface>( null, null, new TelbezoOnuCapabilities21_InterfacesCountFieldDescriptor(), null );
        }
        public override BoundedList<Telbezo21OnuInterface> GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.Interfaces;
        }
        public override void SetValue(TelbezoOnuCapabilities21 parent, BoundedList<Telbezo21OnuInterface> value) {
            // Goes through the Interfaces setter, which rejects null and lists with different
            // bounds; InterfacesCount then follows the new list.
            parent.Interfaces = value;
        }
    }
    #endregion
    #region BatteryBackup Fields
    /// <summary>
    /// BatteryBackup comes last in both GetFields and Pack, after the variable-length interfaces.
    /// </summary>
    internal class TelbezoOnuCapabilities21_BatteryBackupFieldDescriptor : FieldDescriptor<Boolean, TelbezoOnuCapabilities21> {
        public TelbezoOnuCapabilities21_BatteryBackupFieldDescriptor(): base( "BatteryBackup", "Battery Backup", "Whether or not the ONU features battery backup" ) { }
        public override Boolean GetValue(TelbezoOnuCapabilities21 parent) {
            return parent.BatteryBackup;
        }
        public override void SetValue(TelbezoOnuCapabilities21 parent, Boolean value) {
            parent.BatteryBackup = value;
        }
    }
    #endregion
}
