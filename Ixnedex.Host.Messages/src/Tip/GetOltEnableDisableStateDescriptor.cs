/*
 * Describes message 275 to the message framework: a query whose request has no fields and whose
 * response holds one Enabled flag. Both converter lists are empty, so this message converts into
 * no other. The single field descriptor reads and writes Enabled on the response.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOltEnableDisableStateDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The 275 passed here matches the MessageID returned by GetOltEnableDisableStateRequest
        /// and GetOltEnableDisableStateResponse.
        /// </summary>
        public GetOltEnableDisableStateDescriptor() :
            base(typeof(GetOltEnableDisableStateRequest), typeof(GetOltEnableDisableStateResponse),
            275,
            "GetOltEnableDisableState",
            "Get OLT Enable/Disable State",
            "Gets whether or not an OLT is enabled",
            Categories.OltManagement)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] requestConverters =
{
                };

                return requestConverters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] responseConverters =
{
                };

                return responseConverters;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields =
            {
new GetOltEnableDisableState_Response_EnabledFieldDescriptor(),
};
            return fields;
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields =
            {
new GetOltEnableDisableState_Response_EnabledFieldDescriptor(),
        };

            return fields;
        }
    }

    #region Response Fields

    /// <summary>
    /// Bound only to the response type, since the request has nothing to describe.
    /// </summary>
    class GetOltEnableDisableState_Response_EnabledFieldDescriptor :
        FieldDescriptor<bool, GetOltEnableDisableStateResponse>
    {
        public GetOltEnableDisableState_Response_EnabledFieldDescriptor()
            : base("Enabled", "Enabled", "OLT enabled status")
        { }

        public override bool GetValue(GetOltEnableDisableStateResponse parent)
        {
            return parent.Enabled;
        }

        public override void SetValue(GetOltEnableDisableStateResponse parent, bool value)
        {
            parent.Enabled = value;
        }
    }


    #endregion

}
