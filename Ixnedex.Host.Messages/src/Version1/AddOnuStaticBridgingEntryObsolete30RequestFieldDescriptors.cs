using System;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Field descriptor for the Add ONU Static Bridging Entry – Obsolete(3.0) Link ID field
    /// </summary>
    internal class AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, AddOnuStaticBridgingEntryObsolete30RequestBase, AddOnuStaticBridgingEntryObsolete30ResponseBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor" /> class.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to add bridging entry to")
        {
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        /// <returns>the value for the field</returns>
        public override LogLink GetValue(AddOnuStaticBridgingEntryObsolete30RequestBase parent)
        {
            // The same descriptor serves both request and response, through separate overloads.
            return parent.Link;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(AddOnuStaticBridgingEntryObsolete30RequestBase parent, LogLink value)
        {
            parent.Link = value;
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        /// <returns>the value for the field</returns>
        public override LogLink GetValue(AddOnuStaticBridgingEntryObsolete30ResponseBase parent)
        {
            // Reads the response's copy of Link for the ID match.
            return parent.Link;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(AddOnuStaticBridgingEntryObsolete30ResponseBase parent, LogLink value)
        {
            parent.Link = value;
        }
    }

    /// <summary>
    /// Field descriptor for the Add ONU Static Bridging Entry – Obsolete(3.0) MacToAdd field
    /// </summary>
    internal class AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor : FieldDescriptor<MacAddress, AddOnuStaticBridgingEntryObsolete30RequestBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor" /> class.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor()
            : base("MacToAdd", "MAC To Add", "Static bridigng to add/delete")
        {
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        /// <returns>the value for the field</returns>
        public override MacAddress GetValue(AddOnuStaticBridgingEntryObsolete30RequestBase parent)
        {
            // This field exists only on the request.
            return parent.MacToAdd;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(AddOnuStaticBridgingEntryObsolete30RequestBase parent, MacAddress value)
        {
            parent.MacToAdd = value;
        }
    }
}
