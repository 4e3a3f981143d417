using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  This command sets the parameters which control the discovery process.    * Note: Not supported on all products.  *  <p>This command allows the user to set up the optical PON discovery process. Generally,the default values should be sufficient for most applications.</p>
    /// </summary>
    public class SetDiscoveryParametersResponse : GetDiscoveryParametersRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetDiscoveryParametersResponse>
    {
        /// <summary>
        /// The reply to a set carries only the echoed port, checked against the request in
        /// SendResult.
        /// </summary>
        public SetDiscoveryParametersResponse() : base()
        {
            // Default property values set in the base class constructor
            return;
        }

        /// <summary>
        /// Returns the ushort MessageID value for this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This must match SetDiscoveryParametersRequest's ID of 365.
                return 365;
            }
        }

        public bool Equals(SetDiscoveryParametersResponse other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        // TAG: Request
        public GetDiscoveryParametersRequest ToGetRequest()
        {
            GetDiscoveryParametersRequest other = new GetDiscoveryParametersRequest();
            // A Get request needs only the port, taken here from the reply.
            other.Port = this.Port.Clone();
            return other;
        }

        public SetDiscoveryParametersResponse Clone()
        {
            SetDiscoveryParametersResponse other = new SetDiscoveryParametersResponse();
            // The port is cloned to avoid a shared PortLabel.
            other.Port = this.Port.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


    }
}
