using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the SetOnuDownstreamBroadcastQueue response
    /// </summary>
    public sealed class SetOnuDownstreamBroadcastQueueResponse
        : PackableBase, MessageFramework.IMessageResponse, IEquatable<SetOnuDownstreamBroadcastQueueResponse>

    {
        /// <summary>
        /// Creates an empty response
        /// </summary>
        public SetOnuDownstreamBroadcastQueueResponse()
            : base()
        {
            // A fresh MacAddress keeps OnuMac non-null, so Pack and Equals can use it directly.
            onuMac = new MacAddress();
        }

        private MacAddress onuMac;

        /// <summary>
        /// An ONU MAC address.  This is the device used in the request to configure.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            // Null is rejected because the other members dereference OnuMac without a check.
            set { if (value == null) throw new System.ArgumentNullException(); onuMac = value; }
        }

        /// <summary>
        /// The same ID as the Set request; SendResult pairs the two by it.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID
        { get { return 152; } }



        #region IEquatable<SetOnuDownstreamBroadcastQueueResponse> Members

        /// <summary>
        /// Checks whether two SetOnuDownstreamBroadcastQueueResponse messages are equal
        /// </summary>
        public bool Equals(SetOnuDownstreamBroadcastQueueResponse other)
        {
            if (other == null) return false;
            return this.OnuMac.Equals(other.OnuMac)
                ;
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the contents of this message into a byte array
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The reply echoes only the MAC, which SendResult compares against the request.
            OnuMac.Pack(writer);
        }

        /// <summary>
        /// Repopulates the contents of this message from a byte array
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            OnuMac.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Returns the packed length, in bytes, of this message.
        /// </summary>
        /// <returns>The byte length of this packet when Pack is called</returns>
        public int GetByteLength()
        {
            var result = 0;
            // Six bytes, matching what Pack writes for OnuMac.
            result += 6; //OnuMac
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns></returns>
        public SetOnuDownstreamBroadcastQueueResponse Clone()
        {
            var result = new SetOnuDownstreamBroadcastQueueResponse();
            // The MAC is cloned so the copy and this message do not share one MacAddress instance.
            result.OnuMac = OnuMac.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Create an equivalent request message.
        /// </summary>
        /// <returns>A new GetOnuDownstreamBroadcastQueueRequest message</returns>
        public GetOnuDownstreamBroadcastQueueRequest ToGetRequest()
        {
            // Gives the Get request that reads back the assignment for the same ONU.
            var result = new GetOnuDownstreamBroadcastQueueRequest();
            result.OnuMac = this.OnuMac.Clone();
            return result;
        }
    }
}
