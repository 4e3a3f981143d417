using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes the <see cref="ClearAllLinkProvisioningRequest.ToForget"/> field.
    /// </summary>
    internal class ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor : FieldDescriptor<LogLink,ClearAllLinkProvisioningRequest,ClearAllLinkProvisioningResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor"/> class.
        /// </summary>
        public ClearAllLinkProvisioning_IDField_ToForgetFieldDescriptor()
            : base("ToForget", "To Forget", "Link for OLT to forget")
        {
        }

        #region Request

        /// <summary>
        /// Retrieves the value of the <see cref="ClearAllLinkProvisioningRequest.ToForget"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override LogLink GetValue(ClearAllLinkProvisioningRequest parent)
        {
            // The same descriptor serves both message types, since each carries the link under the
            // same name.
            return parent.ToForget;
        }

        /// <summary>
        /// Sets the value of the <see cref="ClearAllLinkProvisioningRequest.ToForget"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(ClearAllLinkProvisioningRequest parent, LogLink value)
        {
            // The request setter throws on null.
            parent.ToForget = value;
        }
        #endregion

        #region Response

        /// <summary>
        /// Retrieves the value of the <see cref="ClearAllLinkProvisioningResponse.ToForget"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override LogLink GetValue(ClearAllLinkProvisioningResponse parent)
        {
            return parent.ToForget;
        }

        /// <summary>
        /// Sets the value of the <see cref="ClearAllLinkProvisioningResponse.ToForget"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(ClearAllLinkProvisioningResponse parent, LogLink value)
        {
            // The response setter throws on null as well.
            parent.ToForget = value;
        }
        #endregion
    }
}
