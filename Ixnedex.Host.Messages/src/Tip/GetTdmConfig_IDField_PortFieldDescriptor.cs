/*
 * Lets the field framework read and write Port on both GetTdmConfig base types through paired
 * overloads. The compiler picks the request or the response overload from the parent's static
 * type. Neither overload checks for null or makes a copy; each only forwards to the Port property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A single descriptor serves Port on both the request and the response base types.
	/// </summary>
	class GetTdmConfig_IDField_PortFieldDescriptor: FieldDescriptor<PortLabel, GetTdmConfigRequestBase, GetTdmConfigResponseBase>
	{
		public GetTdmConfig_IDField_PortFieldDescriptor()
		: base("Port", "Port", "")
		{

		}

        #region Request Getter/Setter Methods
		
		public override PortLabel GetValue(GetTdmConfigRequestBase parent)
        {
                return parent.Port;

        }

        /// <summary>
        /// The value set here on a request is the one that the reply's Port must equal for
        /// SendResult to accept the reply.
        /// </summary>
        public override void SetValue(GetTdmConfigRequestBase parent, PortLabel value)
        {
                parent.Port = value;
        }

        #endregion

        #region Response Getter/Setter Methods

        public override PortLabel GetValue(GetTdmConfigResponseBase parent)
        {
                return parent.Port;

        }

        public override void SetValue(GetTdmConfigResponseBase parent, PortLabel value)
        {
                parent.Port = value;
        }

        #endregion
    }
}
