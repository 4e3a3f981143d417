/*
 * Implements the response to message 0x0166, carrying Port and the four loop-timing values. It
 * reuses the request's message ID and leaves packing and equality to
 * GetEponLoopTimingResponseBase. It can copy itself either to a new response or to a
 * SetEponLoopTimingRequest; the descriptor's response converter uses the latter.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Implements the GetEponLoopTiming_Response message
    /// </summary>
    public class GetEponLoopTimingResponse :
        GetEponLoopTimingResponseBase,
        IMessageResponse,
        ICloneable<GetEponLoopTimingResponse>,
        IEquatable<GetEponLoopTimingResponse>
    {
        public GetEponLoopTimingResponse()
        {
        }

        #region IMessagePart Members
        ushort IMessagePart.MessageID { get { return 0x0166; } }
        #endregion

        #region IEquatable<GetEponLoopTimingResponse> Members

        /// <summary>
        /// Null is unequal; the field comparison itself is left to the base.
        /// </summary>
        public bool Equals(GetEponLoopTimingResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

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
            int size = base.GetByteLength();
            return size;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Port is copied with its own Clone; the two delays, the ONU delay and the offset are
        /// value types, so plain assignment copies them.
        /// </summary>
        public new GetEponLoopTimingResponse Clone()
        {
            GetEponLoopTimingResponse result = new GetEponLoopTimingResponse();
            result.Port = this.Port.Clone();
            result.MinPropDelay = this.MinPropDelay;
            result.MaxPropDelay = this.MaxPropDelay;
            result.OnuDelay = this.OnuDelay;
            result.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Copies the same five fields as Clone into a Set request, so the values just read can be
        /// sent back with a Set.
        /// </summary>
        public SetEponLoopTimingRequest ToSetRequest()
        {
            SetEponLoopTimingRequest result = new SetEponLoopTimingRequest();
            result.Port = this.Port.Clone();
            result.MinPropDelay = this.MinPropDelay;
            result.MaxPropDelay = this.MaxPropDelay;
            result.OnuDelay = this.OnuDelay;
            result.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
            return result;
        }
    }
}
