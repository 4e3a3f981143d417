namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class TelbezoVlanProvTranslation_TranslationsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoVlanTranslation>, TelbezoVlanProvTranslation>
    {
        /// <summary>Initializes a new instance of the TelbezoVlanProvTranslation_TranslationsFieldDescriptor class.</summary>
        public TelbezoVlanProvTranslation_TranslationsFieldDescriptor() : base("Translations", "Translations", "") { }
        
        /// <summary>Gets list field information.</summary>
        /// <returns>An IListFieldInfo.</returns>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TelbezoVlanTranslation>(null, null, null, null); }
        /// <summary>Gets the Translations property value on the specified TelbezoVlanProvTranslation instance.</summary>
        /// <param name="parent"></param>
        /// <returns>The property value.</returns>
        public override BoundedList<TelbezoVlanTranslation> GetValue(TelbezoVlanProvTranslation parent) { return parent.Translations; }
        /// <summary>Sets the Translations property value on the specified TelbezoVlanProvTranslation instance. </summary>
        /// <param name="parent">Message to set Translations property on.</param>
        /// <param name="value">Value to set Translations to.</param>
        public override void SetValue(TelbezoVlanProvTranslation parent, BoundedList<TelbezoVlanTranslation> value) { parent.Translations = value; }
    }
}
