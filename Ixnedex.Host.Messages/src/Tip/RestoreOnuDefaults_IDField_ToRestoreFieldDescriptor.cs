using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Field descriptor for the ToRestore property.
    /// </summary>
    internal class RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor : FieldDescriptor<MacAddress, RestoreOnuDefaultsRequest, RestoreOnuDefaultsResponse>
    {
        /// <summary>
        /// One descriptor serves both the request and the response because both carry only
        /// ToRestore.
        /// </summary>
        public RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor()
            : base("ToRestore",
                   "To Restore",
                   "ONU to restore defaults (erase NVS) on")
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
        public override MacAddress GetValue(RestoreOnuDefaultsRequest parent)
        {
            return parent.ToRestore;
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
        public override void SetValue(RestoreOnuDefaultsRequest parent, MacAddress value)
        {
            // Goes through the property setter, so null throws and an unchanged value raises no
            // event.
            parent.ToRestore = value;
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
        public override MacAddress GetValue(RestoreOnuDefaultsResponse parent)
        {
            return parent.ToRestore;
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
        public override void SetValue(RestoreOnuDefaultsResponse parent, MacAddress value)
        {
            parent.ToRestore = value;
        }
    }
}
