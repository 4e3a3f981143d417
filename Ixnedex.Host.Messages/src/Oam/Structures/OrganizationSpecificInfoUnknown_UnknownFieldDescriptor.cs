namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class OrganizationSpecificInfoUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, OrganizationSpecificInfoUnknown>
    {
        /// <summary>Initializes a new instance of the OrganizationSpecificInfoUnknown_UnknownFieldDescriptor class.</summary>
        public OrganizationSpecificInfoUnknown_UnknownFieldDescriptor() : base("Unknown", "Unknown", "") { }
        
        /// <summary>Gets list field information.</summary>
        /// <returns>An IListFieldInfo.</returns>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(null, null, null, null); }
        /// <summary>Gets the Unknown property value on the specified OrganizationSpecificInfoUnknown instance.</summary>
        /// <param name="parent"></param>
        /// <returns>The property value.</returns>
        public override BoundedList<byte> GetValue(OrganizationSpecificInfoUnknown parent) { return parent.Unknown; }
        /// <summary>Sets the Unknown property value on the specified OrganizationSpecificInfoUnknown instance. </summary>
        /// <param name="parent">Message to set Unknown property on.</param>
        /// <param name="value">Value to set Unknown to.</param>
        public override void SetValue(OrganizationSpecificInfoUnknown parent, BoundedList<byte> value) { parent.Unknown = value; }
    }
}
