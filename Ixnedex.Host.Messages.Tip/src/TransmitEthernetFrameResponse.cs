/*
 * The response to message 222, carrying only the port label the frame was sent on. Packing,
 * unpacking, the length, equality and cloning all pass straight through to that PortLabel.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TransmitEthernetFrameResponse : PackableBase, IMessageResponse, IEquatable<TransmitEthernetFrameResponse>
    {
        /// <summary>
        /// Set in the constructor and guarded by the setter's null check, so Pack, Equals and Clone
        /// can use it without testing for null.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
        /// <summary>
        /// Port that the frame was sent over
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
            }
        }
        #region Constructors

        public TransmitEthernetFrameResponse()
          : base()
        {
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Matches the request's identifier, 222, so the response pairs with
            // TransmitEthernetFrameRequest.
            get { return 222; }
        }



        #endregion




        #region IEquatable<TransmitEthernetFrameResponse> Members

        public bool Equals(TransmitEthernetFrameResponse other)
        {
            if (other == null)
                return false;
            // Only Port is compared, which is the same comparison the request's SendResult uses to
            // find an ID mismatch.
            return
              Port.Equals(other.Port);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // The body is exactly the port's encoding, so GetByteLength below is just
            // Port.GetByteLength.
            Port.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);

        }

        #endregion

        #region IByteLengthPackable Members

        public int GetByteLength()
        {
            int length = 0;
            length += Port.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable<TransmitEthernetFrameResponse> Members

        /// <summary>
        /// Returns a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public TransmitEthernetFrameResponse Clone()
        {
            TransmitEthernetFrameResponse newObject = new TransmitEthernetFrameResponse();
            // The port is cloned rather than shared, so changing the copy's port leaves this
            // object unchanged.
            newObject.Port = Port.Clone();
            return newObject;
        }

        #endregion

        #region ICloneable

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
