/*
 * Represents the reply to message 140 and reuses the Get request base for its fields, so packing,
 * unpacking, length and equality all defer to that base. It can be turned into the Get request,
 * message 139, that reads back the same ONU.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

// Version Number: 1
// This namespace needs to match the message container name for messages assembly loading
namespace Ixnedex.Host.Messages.Version1
{
    public class SetOnuQueueRateControlResponse : GetOnuQueueRateControlRequestBase, IMessageResponse, IEquatable<SetOnuQueueRateControlResponse>
    {
        #region Constructors
        public SetOnuQueueRateControlResponse()
        {
        }
        #endregion

        #region Properties

        ushort IMessagePart.MessageID
        {
            get
            {
                return 140;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The null check comes first, so a null argument returns false without reaching the base
        /// comparison.
        /// </summary>
        public bool Equals( SetOnuQueueRateControlResponse other )
        {
            if ( other == null ) return false;

            return base.Equals( other );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack( writer );
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            return byteLength;
        }

        /// <summary>
        /// Only Onu is set on the clone; any other state of the base keeps the defaults of a new
        /// instance.
        /// </summary>
        public new SetOnuQueueRateControlResponse Clone()
        {
            var clone = new SetOnuQueueRateControlResponse();

            clone.Onu = this.Onu.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a GetOnuQueueRateControlRequest that matches this SetOnuQueueRateControlResponse.
        /// </summary>
        /// <returns>A GetOnuQueueRateControlRequest that matches this SetOnuQueueRateControlResponse.</returns>
        public GetOnuQueueRateControlRequest ToGetRequest()
        {
            // Only Onu is filled in, the single field the descriptor lists for the response.
            var request = new GetOnuQueueRateControlRequest();

            request.Onu = this.Onu.Clone();

            return request;
        }
        #endregion
    }
}
