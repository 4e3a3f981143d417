using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Field descriptor for the DestID property.
    /// </summary>
    internal class PppoeSessionUnbindForDestinationBasedModes_Response_DestIDFieldDescriptor : FieldDescriptor<UInt16, PppoeSessionUnbindForDestinationBasedModesMessage>
    {
        /// <summary>
        /// The display name splits each letter of the ID abbreviation, as the other descriptors do.
        /// </summary>
        public PppoeSessionUnbindForDestinationBasedModes_Response_DestIDFieldDescriptor()
            : base("DestID", "Dest I D", "Destination ID associated with the client")
        {
        }

        /// <summary>
        /// Retrieves the value of this field from the fields parent message.
        /// </summary>
        /// <returns>
        /// The field's value.
        /// </returns>
        /// <param name="parent">
        /// The parent message to retrieve the value from.
        /// </param>
        public override UInt16 GetValue(PppoeSessionUnbindForDestinationBasedModesMessage parent)
        {
            return parent.DestID;
        }

        /// <summary>
        /// Sets the value of this field on a parent message to the passed value.
        /// </summary>
        /// <param name="parent">
        /// The message to set the value on.
        /// </param>
        /// <param name="value">
        /// The value to set on the message.
        /// </param>
        public override void SetValue(PppoeSessionUnbindForDestinationBasedModesMessage parent, UInt16 value)
        {
            // Setting goes through the property, so equal values raise no change event.
            parent.DestID = value;
        }
    }
}
