namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class TekActionValueAddRule_RulesFieldDescriptor : FieldDescriptor<BoundedList<TekOnuRule>, TekActionValueAddRule>
    {
        /// <summary>Initializes a new instance of the TekActionValueAddRule_RulesFieldDescriptor class.</summary>
        public TekActionValueAddRule_RulesFieldDescriptor() : base("Rules", "Rules", "") { }
        
        /// <summary>Gets list field information.</summary>
        /// <returns>An IListFieldInfo.</returns>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TekOnuRule>(null, null, null, null); }
        /// <summary>Gets the Rules property value on the specified TekActionValueAddRule instance.</summary>
        /// <param name="parent"></param>
        /// <returns>The property value.</returns>
        public override BoundedList<TekOnuRule> GetValue(TekActionValueAddRule parent) { return parent.Rules; }
        /// <summary>Sets the Rules property value on the specified TekActionValueAddRule instance. </summary>
        /// <param name="parent">Message to set Rules property on.</param>
        /// <param name="value">Value to set Rules to.</param>
        public override void SetValue(TekActionValueAddRule parent, BoundedList<TekOnuRule> value) { parent.Rules = value; }
        /// <summary>Gets whether or not the specified TekActionValueAddRule instance has a value for this field.</summary>
        /// <param name="parent"></param>
        /// <returns>True if there is a value for the field, false if not.</returns>
        public override bool GetHasValue(TekActionValueAddRule parent) { return parent.HasRules; }
    }
}
