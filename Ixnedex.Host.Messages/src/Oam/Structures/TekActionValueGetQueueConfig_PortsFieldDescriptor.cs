namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class TekActionValueGetQueueConfig_PortsFieldDescriptor : FieldDescriptor<BoundedList<TekOnuQueueConfig>, TekActionValueGetQueueConfig>
    {
        /// <summary>Initializes a new instance of the TekActionValueGetQueueConfig_PortsFieldDescriptor class.</summary>
        public TekActionValueGetQueueConfig_PortsFieldDescriptor() : base("Ports", "Ports", "") { }
        
        /// <summary>Gets list field information.</summary>
        /// <returns>An IListFieldInfo.</returns>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TekOnuQueueConfig>(null, null, new TekActionValueGetQueueConfig_PortsCountFieldDescriptor(), null); }
        /// <summary>Gets the Ports property value on the specified TekActionValueGetQueueConfig instance.</summary>
        /// <param name="parent"></param>
        /// <returns>The property value.</returns>
        public override BoundedList<TekOnuQueueConfig> GetValue(TekActionValueGetQueueConfig parent) { return parent.Ports; }
        /// <summary>Sets the Ports property value on the specified TekActionValueGetQueueConfig instance. </summary>
        /// <param name="parent">Message to set Ports property on.</param>
        /// <param name="value">Value to set Ports to.</param>
        public override void SetValue(TekActionValueGetQueueConfig parent, BoundedList<TekOnuQueueConfig> value) { parent.Ports = value; }
        /// <summary>Gets whether or not the specified TekActionValueGetQueueConfig instance has a value for this field.</summary>
        /// <param name="parent"></param>
        /// <returns>True if there is a value for the field, false if not.</returns>
        public override bool GetHasValue(TekActionValueGetQueueConfig parent) { return parent.HasPorts; }
    }
}
