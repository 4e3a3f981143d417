namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class TekActionValueGetQueueConfig_MulticastFieldDescriptor : FieldDescriptor<TekOnuQueueConfig, TekActionValueGetQueueConfig>
    {
        /// <summary>Initializes a new instance of the TekActionValueGetQueueConfig_MulticastFieldDescriptor class.</summary>
        public TekActionValueGetQueueConfig_MulticastFieldDescriptor() : base("Multicast", "Multicast", "") { }
        
        /// <summary>Gets the Multicast property value on the specified TekActionValueGetQueueConfig instance.</summary>
        /// <param name="parent"></param>
        /// <returns>The property value.</returns>
        public override TekOnuQueueConfig GetValue(TekActionValueGetQueueConfig parent) { return parent.Multicast; }
        /// <summary>Sets the Multicast property value on the specified TekActionValueGetQueueConfig instance. </summary>
        /// <param name="parent">Message to set Multicast property on.</param>
        /// <param name="value">Value to set Multicast to.</param>
        public override void SetValue(TekActionValueGetQueueConfig parent, TekOnuQueueConfig value) { parent.Multicast = value; }
        /// <summary>Gets whether or not the specified TekActionValueGetQueueConfig instance has a value for this field.</summary>
        /// <param name="parent"></param>
        /// <returns>True if there is a value for the field, false if not.</returns>
        public override bool GetHasValue(TekActionValueGetQueueConfig parent) { return parent.HasMulticast; }
    }
}
