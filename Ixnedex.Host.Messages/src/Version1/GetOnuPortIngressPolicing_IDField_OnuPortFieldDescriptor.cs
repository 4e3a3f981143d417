/*
 * Maps the OnuPort field onto both the request and the response base classes, so the framework can
 * read or write the port on either side of message 203 through one descriptor.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;

    class GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor
        : FieldDescriptor<PortLabel, GetOnuPortIngressPolicingRequestBase, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor()
            : base("OnuPort", "ONU Port", "ONU port to manage")
        {
        }

        #region Get and Set Methods

        public override PortLabel GetValue(GetOnuPortIngressPolicingRequestBase parent)
        {
            return parent.OnuPort;
        }

        /// <summary>
        /// Writes through the OnuPort property, so a null value throws ArgumentNullException and
        /// assigning the current value raises no change notification.
        /// </summary>
        public override void SetValue(GetOnuPortIngressPolicingRequestBase parent, PortLabel value)
        {
            parent.OnuPort = value;
        }

        public override PortLabel GetValue(GetOnuPortIngressPolicingResponseBase parent)
        {
            return parent.OnuPort;
        }

        public override void SetValue(GetOnuPortIngressPolicingResponseBase parent, PortLabel value)
        {
            parent.OnuPort = value;
        }

        #endregion // Get and Set Methods
    }
}
