using System; using System.IO; using System.Collections.Generic;
using OltCommunicationLib; using Ixnedex.Host.MessageFramework; using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Retrieves the ONU queue configuration
    /// </summary>
    public class GetOnuQueueConfigurationResponse : GetOnuQueueConfigurationResponseBase, IMessageResponse, IEquatable<GetOnuQueueConfigurationResponse>
    {
        /// <summary>
        /// Creates a new instance of the GetOnuQueueConfigurationResponse message type
        /// </summary>
        public GetOnuQueueConfigurationResponse()
        {
        }

        #region IMessagePart Methods
        /// <summary>
        /// Returns the API message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // It has the same ID as the request; the direction, not the ID, tells the two
                // apart.
                return 87;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Bitwise comparison of this instance to another instance
        /// </summary>
        public new bool Equals(GetOnuQueueConfigurationResponse other)
        {
            if (((object)other) == null) { return false; }

            return base.Equals(other);
        }
        #endregion

        #region IPackable Methods

        /// <summary>
        /// Packs the instance into its API format through the given BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the instance from its API format through the given BinaryReader
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Methods
        /// <summary>
        /// Gets the number of bytes required to store the instance in its API format
        /// </summary>
        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            return len;
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Creates a new copy of this instance
        /// </summary>
        public new GetOnuQueueConfigurationResponse Clone()
        {
            GetOnuQueueConfigurationResponse other = new GetOnuQueueConfigurationResponse();
            other.OnuMac = this.OnuMac.Clone();
            // Each list is cloned so changing the copy's queue settings leaves this response
            // untouched.
            other.UpLinks = this.UpLinks.Clone();
            other.DnPorts = this.DnPorts.Clone();
            other.FloodingQueueSizes = this.FloodingQueueSizes.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a new SetOnuQueueConfigurationRequest corresponding to this GetOnuQueueConfigurationResponse
        /// </summary>
        public SetOnuQueueConfigurationRequest ToSetRequest()
        {
            // This gives a set request that writes back exactly the configuration just read, with
            // lists cloned so changing one message leaves the other intact.
            SetOnuQueueConfigurationRequest other = new SetOnuQueueConfigurationRequest();
            other.OnuMac = this.OnuMac.Clone();
            other.UpLinks = this.UpLinks.Clone();
            other.DnPorts = this.DnPorts.Clone();
            other.FloodingQueueSizes = this.FloodingQueueSizes.Clone();
            return other;
        }
        #endregion
    }
}
