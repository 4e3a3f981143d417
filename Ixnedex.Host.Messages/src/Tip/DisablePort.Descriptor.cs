using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Registers DisablePort under message ID 23 and ties the request and response types together
    /// for generic tools.
    /// </summary>
    internal class DisablePortDescriptor : MessageDescriptor
    {
        public DisablePortDescriptor()
            : base(typeof(DisablePortRequest), typeof(DisablePortResponse), 23, "DisablePort", "Disable Port", "Disable OLT/ONU port", Categories.PortManagement)
        {
        }

        /// <summary>
        /// Gets all known request to response converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are registered, so tools cannot derive a response from a request
                // for this message.
                return new IMessageConverter[]
                           {
                           };
            }
        }

        /// <summary>
        /// Gets all known response to request converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                           };
            }
        }

        /// <summary>
        /// Returns all members of the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DisablePort_IDField_PortToDisableFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Returns the members that make up the ID in the ID-Value (TLV) structure.
        /// For messages that are not TLV, this has a good possibility of being the
        /// same as GetFields()
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // PortToDisable is the only ID field. SendResult checks the same field for a request
            // and response mismatch.
            return new IFieldDescriptor[]
                       {
                           new DisablePort_IDField_PortToDisableFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Returns the members that are packed/unpacked in the request message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Request and response carry the same single field, so both field lists are identical.
            return new IFieldDescriptor[]
                       {
                           new DisablePort_IDField_PortToDisableFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Returns the members that are packed/unpacked in the response message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DisablePort_IDField_PortToDisableFieldDescriptor(),
                       };
        }
    }
}
