/*
 * Models the OLT's reply to message 269, which carries nothing but the target port label. Its
 * binary form, byte length and equality all come down to that label. ToGetRequest turns it into a
 * Get request for the same port, and the descriptor's response converter uses that method.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set the active TELBEZO Downstream Rate Limiting configuration 
    /// [id 269 (0x010d)]
    /// </summary>
    public sealed class SetTelbezoDownstreamRateLimitingResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetTelbezoDownstreamRateLimitingResponse>
    {
      #region Constructors

        // Explicitly define the default constructor.
        public SetTelbezoDownstreamRateLimitingResponse()
        {
            // Starts with a label so TargetPort is never null before Unpack fills it.
            targetPort = new TelbezoOnuPortLabel();
        }
      #endregion

      #region Properties and backing fields

        TelbezoOnuPortLabel targetPort;
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }

            set
            {
                if (value == null) throw new ArgumentNullException();
                  targetPort = value;
            }
        }
      #endregion

      #region IMessagePart members

        /// <summary>
        /// Matches SetTelbezoDownstreamRateLimitingRequest, which creates this type as the expected
        /// reply when it sends.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 269; } }
      #endregion

      #region IEqualable<T> members

        public bool Equals(SetTelbezoDownstreamRateLimitingResponse other)
        {
            if (other == null) return false;

            // The port is the only content, so two replies for the same port are equal.
            return
                  TargetPort.Equals(other.TargetPort);
        }

      #endregion

      #region PackableBase members
        public sealed override void Pack(System.IO.BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing label object; the stream must hold exactly the bytes Pack
        /// writes, which is the label alone.
        /// </summary>
        public sealed override void Unpack(System.IO.BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            var length = 0;
            length += TargetPort.GetByteLength();
            return length;
        }

        public SetTelbezoDownstreamRateLimitingResponse Clone()
        {
            var newObject = new SetTelbezoDownstreamRateLimitingResponse();
            newObject.TargetPort = TargetPort.Clone();
            return newObject;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

      #region request/response conversion

        /// <summary>
        /// Converts this <see cref="SetTelbezoDownstreamRateLimitingResponse"/> message to get <see cref="GetTelbezoDownstreamRateLimitingRequest"/> message.
        /// </summary>
        
        public GetTelbezoDownstreamRateLimitingRequest ToGetRequest()
        {
            // Cloning the label keeps the new request independent of this response.
            var newObject = new GetTelbezoDownstreamRateLimitingRequest();
            newObject.TargetPort = TargetPort.Clone();
            return newObject;
        }
      #endregion
    }
}
