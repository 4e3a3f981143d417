/*
 * Holds the EPON loop timing reply for message 246, whose wire format, size and equality come from
 * GetEponLoopTimingResponseBase. On top of that it adds copying. Clone duplicates the timing
 * values and the grant-size flag, and ToSetRequest turns the reply into a SetEponLoopTimingRequest
 * so that values which were read can be written back.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
#pragma warning disable 109


namespace Ixnedex.Host.Messages.Version1
{
    public class GetEponLoopTimingResponse : GetEponLoopTimingResponseBase, IMessageResponse, IEquatable<GetEponLoopTimingResponse>
    {
        public GetEponLoopTimingResponse():base()
        {
        }


        /// <summary>
        /// Matches the 246 used by GetEponLoopTimingRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 246; } }

        /// <summary>
        /// Null check only; field comparison happens in the base class.
        /// </summary>
        public bool Equals(GetEponLoopTimingResponse other)
        {
            if (ReferenceEquals(other, null))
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


        public override Int32 GetByteLength()
        {
            Int32 ByteLength = base.GetByteLength();
            
              
            return ByteLength;
        }



        public GetEponLoopTimingResponse Clone()
        {
            GetEponLoopTimingResponse clone = new GetEponLoopTimingResponse();

                // Copies the four delay values, the null grant size and its HasDbaNullGrantSize
                // flag into the fresh instance.
                clone.MinPropDelay = this.MinPropDelay;
                clone.MaxPropDelay = this.MaxPropDelay;
                clone.OnuDelay = this.OnuDelay;
                clone.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
                clone.DbaNullGrantSize = this.DbaNullGrantSize;
                clone.HasDbaNullGrantSize = this.HasDbaNullGrantSize;

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }



        public SetEponLoopTimingRequest ToSetRequest()
        {
            SetEponLoopTimingRequest clone = new SetEponLoopTimingRequest();

                // Copies the four delay values and the null grant size into a fresh set request.
                clone.MinPropDelay = this.MinPropDelay;
                clone.MaxPropDelay = this.MaxPropDelay;
                clone.OnuDelay = this.OnuDelay;
                clone.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
                clone.DbaNullGrantSize = this.DbaNullGrantSize;

            return clone;
        }
    }
}
