/*
 * Exposes TelbezoTlvData20 to the message framework as a structure in the Telbezo category,
 * listing its five fields in the order Pack writes them. Each field descriptor reads and writes
 * through the structure's own properties, so the null and bounds checks of those setters also
 * apply to edits made through the descriptors. FwLen is read-only because its value is derived
 * from the firmware list.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {
    using Ixnedex.Host.MessageFramework;
    
    
    internal class TelbezoTlvData20Descriptor : StructureDescriptor<TelbezoTlvData20> {
        
        public TelbezoTlvData20Descriptor() : 
                base("TelbezoTlvData20", "Telbezo Tlv Data 20", "Telbezo Tlv Data 2.0", Categories.Telbezo, null) {
        }
        
        /// <summary>
        /// Order follows the wire order in TelbezoTlvData20.Pack: FwLen, Fwver, ChipId, Sn, Caps.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            IFieldDescriptor[] t1346 = new IFieldDescriptor[5];
            t1346[0] = new TelbezoTlvData20_FwLenFieldDescriptor();
            t1346[1] = new TelbezoTlvData20_FwverFieldDescriptor();
            t1346[2] = new TelbezoTlvData20_ChipIdFieldDescriptor();
            t1346[3] = new TelbezoTlvData20_SnFieldDescriptor();
            t1346[4] = new TelbezoTlvData20_CapsFieldDescriptor();
            return t1346;
        }
    }
    
    
    internal class TelbezoTlvData20_FwLenFieldDescriptor : FieldDescriptor<byte, TelbezoTlvData20> {
        
        public TelbezoTlvData20_FwLenFieldDescriptor() : 
                base("FwLen", "Fw Len", "Firmware Length") {
        }
        
        /// <summary>
        /// False because TelbezoTlvData20 has no FwLen setter; GetValue returns the value computed
        /// from the current Fwver count.
        /// </summary>
        public override bool CanSetValue {
            get {
                return false;
            }
        }
        
        public override byte GetValue(TelbezoTlvData20 parent) {
            return parent.FwLen;
        }
    }
    
    
    internal class TelbezoTlvData20_FwverFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoTlvData20> {
        
        public TelbezoTlvData20_FwverFieldDescriptor() : 
                base("Fwver", "Fwver", "Firmware version") {
        }
        
        /// <summary>
        /// Passes both nullable ints as null, alongside a new FwLen descriptor, the field that
        /// prefixes the list in Pack.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            int? NullableInt0 = null;
            int? NullableInt1 = null;
            return new ListFieldInfo<byte>(NullableInt0, NullableInt1, new TelbezoTlvData20_FwLenFieldDescriptor(), null);
        }
        
        public override BoundedList<byte> GetValue(TelbezoTlvData20 parent) {
            return parent.Fwver;
        }
        
        /// <summary>
        /// Goes through the Fwver setter, so a null list throws ArgumentNullException and a list
        /// with different MinimumEntries or MaximumEntries throws ArgumentException.
        /// </summary>
        public override void SetValue(TelbezoTlvData20 parent, BoundedList<byte> value) {
            parent.Fwver = value;
        }
    }
    
    
    internal class TelbezoTlvData20_ChipIdFieldDescriptor : FieldDescriptor<TelbezoChipsetIdTlv, TelbezoTlvData20> {
        
        public TelbezoTlvData20_ChipIdFieldDescriptor() : 
                base("ChipId", "Chip Id", "Telbezo Chipset Id Tlv") {
        }
        
        public override TelbezoChipsetIdTlv GetValue(TelbezoTlvData20 parent) {
            return parent.ChipId;
        }
        
        /// <summary>
        /// The ChipId, Sn and Caps descriptors all set values through the property setters, so null
        /// throws and an unchanged reference raises no PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoTlvData20 parent, TelbezoChipsetIdTlv value) {
            parent.ChipId = value;
        }
    }
    
    
    internal class TelbezoTlvData20_SnFieldDescriptor : FieldDescriptor<TelbezoSerialNumberTlv, TelbezoTlvData20> {
        
        public TelbezoTlvData20_SnFieldDescriptor() : 
                base("Sn", "Sn", "Telbezo Serial Number Tlv") {
        }
        
        public override TelbezoSerialNumberTlv GetValue(TelbezoTlvData20 parent) {
            return parent.Sn;
        }
        
        public override void SetValue(TelbezoTlvData20 parent, TelbezoSerialNumberTlv value) {
            parent.Sn = value;
        }
    }
    
    
    internal class TelbezoTlvData20_CapsFieldDescriptor : FieldDescriptor<TelbezoOnuCapsTlv, TelbezoTlvData20> {
        
        public TelbezoTlvData20_CapsFieldDescriptor() : 
                base("Caps", "Caps", "Telbezo Onu Caps Tlv") {
        }
        
        public override TelbezoOnuCapsTlv GetValue(TelbezoTlvData20 parent) {
            return parent.Caps;
        }
        
        public override void SetValue(TelbezoTlvData20 parent, TelbezoOnuCapsTlv value) {
            parent.Caps = value;
        }
    }
}
