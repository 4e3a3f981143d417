using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The field descriptor for the <see cref="GetTelbezo21IadInformationResponse.VoipUserCount"/> property.
    /// </summary>
    internal class GetTelbezo21IadInformation_Response_VoipUserCountFieldDescriptor : FieldDescriptor<byte, GetTelbezo21IadInformationResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezo21IadInformation_Response_VoipUserCountFieldDescriptor"/> class.
        /// </summary>
        public GetTelbezo21IadInformation_Response_VoipUserCountFieldDescriptor()
            : base("VoipUserCount", "VoIP User Count", "Indicate POTS number of IAD module")
        { }

        /// <summary>
        /// Reads straight from the response object, so a null parent throws rather than yielding a
        /// default count.
        /// </summary>
        public override byte GetValue(GetTelbezo21IadInformationResponse parent)
        {
            return parent.VoipUserCount;
        }

        /// <summary>
        /// Any byte is accepted; the value is not checked against the number of POTS ports.
        /// </summary>
        public override void SetValue(GetTelbezo21IadInformationResponse parent, byte value)
        {
            parent.VoipUserCount = value;
        }
    }
}
