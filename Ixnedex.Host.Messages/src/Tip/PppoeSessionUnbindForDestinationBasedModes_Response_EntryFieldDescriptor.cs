using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Field descriptor for the Entry property.
    /// </summary>
    internal class PppoeSessionUnbindForDestinationBasedModes_Response_EntryFieldDescriptor : FieldDescriptor<DestPppoeEntry, PppoeSessionUnbindForDestinationBasedModesMessage>
    {
        /// <summary>
        /// Describes the entry carried by the unbind message sent from the OLT.
        /// </summary>
        public PppoeSessionUnbindForDestinationBasedModes_Response_EntryFieldDescriptor()
            : base("Entry", "Entry", "New PPPoE entry")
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
        public override DestPppoeEntry GetValue(PppoeSessionUnbindForDestinationBasedModesMessage parent)
        {
            return parent.Entry;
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
        public override void SetValue(PppoeSessionUnbindForDestinationBasedModesMessage parent, DestPppoeEntry value)
        {
            // The property setter rejects null, so a null value throws here.
            parent.Entry = value;
        }
    }
}
