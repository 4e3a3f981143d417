/*
 * Defines the response half of message 77, taking its wire format, byte length and equality from
 * GetUniversalScratchPadResponseBase, which also declares the Val property used here. Clone and
 * ToSetRequest both transfer Val through Val.Clone(), the latter to turn this response's data into
 * a SetUniversalScratchPadRequest.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetUniversalScratchPadResponse : GetUniversalScratchPadResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetUniversalScratchPadResponse>
    {
        public GetUniversalScratchPadResponse()
        {
        }

        /// <summary>
        /// Same ID, 77, as GetUniversalScratchPadRequest; change both together.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 77;
            }
        }

        public bool Equals(GetUniversalScratchPadResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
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

        /// <summary>
        /// Val is the only state transferred; any other base-class state on the new object is
        /// whatever the parameterless constructor sets.
        /// </summary>
        public GetUniversalScratchPadResponse Clone()
        {
            GetUniversalScratchPadResponse clone = new GetUniversalScratchPadResponse();
            clone.Val = Val.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a SetUniversalScratchPadRequest from this message.  
        /// All data will be copied over.
        /// </summary>
        /// <returns>SetUniversalScratchPadRequest</returns>
        public SetUniversalScratchPadRequest ToSetRequest()
        {
            // Only Val is transferred; nothing else from this response reaches the request.
            SetUniversalScratchPadRequest request = new SetUniversalScratchPadRequest();
            request.Val = Val.Clone();
            return request;
        }
    }
}
