using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message descriptor for the Reset ONU message
    /// </summary>
    internal class ResetOnuDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Descriptor constructor
        /// </summary>
        public ResetOnuDescriptor()
            : base(typeof(ResetOnuRequest),
                typeof(ResetOnuResponse),
                0x53,
                "ResetOnu",
                "Reset ONU",
                "Request ONU reset itself",
                Categories.OnuManagement)
        {}


        /// <summary>
        /// Request converter values
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are supplied in either direction; the field values are used as they
            // are.
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Response converter values
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Enumerates all fields in this message.
        /// </summary>
        /// <returns>An enumeration of all fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // ToReset is the only field, and it appears in every list below because it is both the
            // ID field and the whole payload of request and response.
            return new IFieldDescriptor[]
            {
                new ResetOnu_IDField_ToResetFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Enumerates all fields used to identify this message (for value mirroring).
        /// </summary>
        /// <returns>An enumeration of all ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Fields returned here are mirrored between request and reply; SendResult checks this
            // same field for a match.
            return new IFieldDescriptor[]
            {
                new ResetOnu_IDField_ToResetFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Enumerates all fields contained in the Request message.
        /// </summary>
        /// <returns>An enumeration of all request fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the MAC to reset.
            return new IFieldDescriptor[]
            {
                new ResetOnu_IDField_ToResetFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Enumerates all fields contained in the Response message.
        /// </summary>
        /// <returns>An enumeration of all response fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the echoed MAC.
            return new IFieldDescriptor[]
            {
                new ResetOnu_IDField_ToResetFieldDescriptor(),
                
            };
        }
    }
    
    /// <summary>
    /// Field descriptor class for the ToReset field of ResetOnuRequest and ResetOnuResponse
    /// </summary>
    internal class ResetOnu_IDField_ToResetFieldDescriptor : FieldDescriptor<MacAddress, ResetOnuRequest, ResetOnuResponse>
    {
        /// <summary>
        /// Initializes a ToReset instance of the ResetOnuRequest and ResetOnuResponse field descriptor.
        /// </summary>
        public ResetOnu_IDField_ToResetFieldDescriptor()
            : base("ToReset", "To Reset", "ONU to reset")
        { }

        // value accessors
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The ResetOnuRequest to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override MacAddress GetValue(ResetOnuRequest parent)
        { return parent.ToReset; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The ResetOnuRequest in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(ResetOnuRequest parent, MacAddress value)
        { parent.ToReset = value; }
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The ResetOnuResponse to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override MacAddress GetValue(ResetOnuResponse parent)
        { return parent.ToReset; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The ResetOnuResponse in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(ResetOnuResponse parent, MacAddress value)
        { parent.ToReset = value; }
    }
}
