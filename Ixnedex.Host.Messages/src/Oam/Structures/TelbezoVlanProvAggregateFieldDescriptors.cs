/*
 * Defines the field descriptors for three members of the VLAN aggregate: DefaultVlan, the
 * read-only TablesCount and the Tables list. The Tables descriptor names a TablesCount descriptor
 * in its list info, which links the list to its count field.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes DefaultVlan of TelbezoVlanProvAggregate to tools through get and set by name.
    /// </summary>
    internal class TelbezoVlanProvAggregate_DefaultVlanFieldDescriptor
    : FieldDescriptor<TelbezoVlanElement, TelbezoVlanProvAggregate> {
        public TelbezoVlanProvAggregate_DefaultVlanFieldDescriptor ()
        : base ("DefaultVlan", "Default VLAN", "") {
        }

        public override TelbezoVlanElement GetValue(TelbezoVlanProvAggregate parent) {
            return parent.DefaultVlan;
        }
        
        public override void SetValue(TelbezoVlanProvAggregate parent, TelbezoVlanElement value) {
            parent.DefaultVlan = value;
        }
    }
    /// <summary>
    /// Read-only: CanSetValue returns false and no SetValue is overridden, so the count can only be
    /// read through this descriptor.
    /// </summary>
    internal class TelbezoVlanProvAggregate_TablesCountFieldDescriptor
    : FieldDescriptor<ushort, TelbezoVlanProvAggregate> {
        public TelbezoVlanProvAggregate_TablesCountFieldDescriptor ()
        : base ("TablesCount", "Tables Count", "") {
        }

        public override bool CanSetValue {
            get { return false; }
        }
        
        public override ushort GetValue(TelbezoVlanProvAggregate parent) {
            return parent.TablesCount;
        }
    }
    internal class TelbezoVlanProvAggregate_TablesFieldDescriptor
    : FieldDescriptor<BoundedList<TelbezoVlanAggregateTable>, TelbezoVlanProvAggregate> {
        public TelbezoVlanProvAggregate_TablesFieldDescriptor ()
        : base ("Tables", "Tables", "") {
        }

        public override IListFieldInfo GetListInfo() {
            // Passes null for both bounds, unlike the fixed 5 and 5 used for reserved bytes. The
            // third argument is a new TablesCount descriptor, which serves as the list's count
            // field.
            return new ListFieldInfo<TelbezoVlanAggregateTable> (null, null, new TelbezoVlanProvAggregate_TablesCountFieldDescriptor ());
        }
        public override BoundedList<TelbezoVlanAggregateTable> GetValue(TelbezoVlanProvAggregate parent) {
            return parent.Tables;
        }
        
        /// <summary>
        /// Replaces the whole list through the aggregate's Tables property.
        /// </summary>
        public override void SetValue(TelbezoVlanProvAggregate parent, BoundedList<TelbezoVlanAggregateTable> value) {
            parent.Tables = value;
        }
    }
}
