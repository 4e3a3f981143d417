namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class TelbezoVlanProvTranslation_DefaultVlanFieldDescriptor : FieldDescriptor<TelbezoVlanElement, TelbezoVlanProvTranslation>
    {
        /// <summary>Initializes a new instance of the TelbezoVlanProvTranslation_DefaultVlanFieldDescriptor class.</summary>
        public TelbezoVlanProvTranslation_DefaultVlanFieldDescriptor() : base("DefaultVlan", "Default VLAN", "") { }

        /// <summary>Gets the DefaultVlan property value on the specified TelbezoVlanProvTranslation instance.</summary>
        /// <param name="parent"></param>
        /// <returns>The property value.</returns>
        public override TelbezoVlanElement GetValue(TelbezoVlanProvTranslation parent) { return parent.DefaultVlan; }
        /// <summary>Sets the DefaultVlan property value on the specified TelbezoVlanProvTranslation instance. </summary>
        /// <param name="parent">Message to set DefaultVlan property on.</param>
        /// <param name="value">Value to set DefaultVlan to.</param>
        public override void SetValue(TelbezoVlanProvTranslation parent, TelbezoVlanElement value) { parent.DefaultVlan = value; }
    }
}
