namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    /// <summary>Internal descriptor class</summary>
    internal class OrganizationSpecificInfoUnknownDescriptor : StructureDescriptor<OrganizationSpecificInfoUnknown>
    {
        /// <summary>Initializes a new instance of the OrganizationSpecificInfoUnknownDescriptor class.</summary>
        public OrganizationSpecificInfoUnknownDescriptor() : base("OrganizationSpecificInfoUnknown", "Organization Specific Info Unknown", "", Categories.Misc) { }

        /// <summary>Gets all the fields in the order that they appeared in the message, or will be packed in.</summary>
        /// <returns>An IEnumerable of all the fields in the message.</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] { new OrganizationSpecificInfoUnknown_UnknownFieldDescriptor() }; }
    }
}
