/*
 * Defines message 240, whose request names one target port and whose response returns that port
 * plus a PassThroughParams block. Both classes serialize with BinaryWriter/BinaryReader in
 * declared field order and clone deeply. Send wraps the OLT reply in a SendResult that throws if
 * the reply's Target differs from the request's. Conversion helpers build the matching
 * SetOltRstpPassThroughLegacy request and response from these objects.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    // Get Legacy rstp control messages
    public sealed class GetOltRstpPassThroughLegacyRequest : PackableBase, IMessageRequest, IEquatable<GetOltRstpPassThroughLegacyRequest>
    {
        #region Construction and field setup

        /// <summary>
        /// Never null, because the constructor allocates it and the setter guards it. Equals, Pack
        /// and the SendResult check rely on this.
        /// </summary>
        PortLabel target;


        public GetOltRstpPassThroughLegacyRequest()
        {
            target = new PortLabel();
        }

        /// <summary>
        /// Assigns through Target so that a null argument throws ArgumentNullException.
        /// </summary>
        public GetOltRstpPassThroughLegacyRequest(PortLabel target) : this()
        {
            this.Target = target;
        }

        public PortLabel Target
        {
            get { return target; }
            set 
            { 
                if (value == null) { throw new  System.ArgumentNullException(); }
                target = value; 
            }
        }



        UInt16 IMessagePart.MessageID { get { return 240; } }

        #endregion

        #region Helper Methods for sending

        /// <summary>
        /// Passes an empty GetOltRstpPassThroughLegacyResponse with the request. The SendResult
        /// constructor throws IDFieldMismatchException when a successful reply carries another
        /// Target.
        /// </summary>
        public GetOltRstpPassThroughLegacyRequest.SendResult Send(OltCommunication olt)
        {
            return new GetOltRstpPassThroughLegacyRequest.SendResult(olt.Send(this, new GetOltRstpPassThroughLegacyResponse()));
        }

        public GetOltRstpPassThroughLegacyRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOltRstpPassThroughLegacyRequest.SendResult(olt.Send(this, new GetOltRstpPassThroughLegacyResponse(), timeout));
        }

        public GetOltRstpPassThroughLegacyRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new GetOltRstpPassThroughLegacyRequest.SendResult(olt.Send(this, new GetOltRstpPassThroughLegacyResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable implementation

        public bool Equals(GetOltRstpPassThroughLegacyRequest other)
        {
            if ((object)other == null) { return false; }
            return (this.Target.Equals(other.Target));
        }

        #endregion

        #region IPackable Overrides

        /// <summary>
        /// Only the target port goes on the wire, so GetByteLength below must stay equal to what
        /// this writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Implementation

        public int GetByteLength()
        {
            int sum = 0;
            sum += Target.GetByteLength();
            return sum;
        }

        #endregion

        public GetOltRstpPassThroughLegacyRequest Clone()
        {
            GetOltRstpPassThroughLegacyRequest clone = new GetOltRstpPassThroughLegacyRequest();
            clone.Target = this.Target.Clone();
            return clone;
        }

        #region ICloneable Implementation

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Builds the Set reply shape for the same target with a cloned port, so later edits to
        /// either object stay separate.
        /// </summary>
        public SetOltRstpPassThroughLegacyResponse ToSetResponse()
        {
            SetOltRstpPassThroughLegacyResponse response = new SetOltRstpPassThroughLegacyResponse();
            response.Target = this.Target.Clone();
            return response;
        }


        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Failed sends skip the check; only a successful reply is compared on Target.
                if (this.IsSuccess)
                {
                    if (!Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",Request.Target, this.Response.Target));
                    }
                }
            }

            public new GetOltRstpPassThroughLegacyRequest Request
            {
                get { return (GetOltRstpPassThroughLegacyRequest)base.Request; }
            }

            public new GetOltRstpPassThroughLegacyResponse Response
            {
                get { return (GetOltRstpPassThroughLegacyResponse)base.Response; }
            }
        }
    }

    public sealed class GetOltRstpPassThroughLegacyResponse : PackableBase, IMessageResponse, IEquatable<GetOltRstpPassThroughLegacyResponse>
    {
        #region Construction and field setup
        PortLabel target;
        /// <summary>
        /// Guarded like target and never null, so Equals, Pack, Unpack and Clone call into it
        /// without checks.
        /// </summary>
        PassThroughParams param;

        public GetOltRstpPassThroughLegacyResponse()
        {
            target = new PortLabel();
            param = new PassThroughParams();
        }


        public PortLabel Target
        {
            get { return target; }
            set 
            { 
                if (value == null) { throw new  System.ArgumentNullException(); }
                target = value;
            }
        }

        public PassThroughParams Param
        {
            get { return param; }
            set 
            { 
                if (value == null) { throw new  System.ArgumentNullException(); }
                param = value;
            }
        }


        UInt16 IMessagePart.MessageID { get { return 240; } }

        #endregion

        #region IEquatable implementation

        /// <summary>
        /// Equal only when both the target and the parameter block match, using PortLabel.Equals
        /// and PassThroughParams.Equals.
        /// </summary>
        public bool Equals(GetOltRstpPassThroughLegacyResponse other)
        {
            if ((object)other == null) { return false; }
            return (this.Target.Equals(other.Target)
                    && this.Param.Equals(other.Param)
                );
        }

        #endregion

        #region IPackable Overrides

        /// <summary>
        /// The layout is Target followed by Param, and Unpack reads in the same order. Swapping the
        /// two would misalign every field after the port.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Decodes into the existing Target and Param objects instead of allocating new ones.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            Param.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Implementation

        /// <summary>
        /// The sum of both parts' lengths, matching Pack. For example, a 4-byte port and a 6-byte
        /// parameter block give 10.
        /// </summary>
        public int GetByteLength()
        {
            int sum = 0;
            sum += Target.GetByteLength();
            sum += Param.GetByteLength();
            return sum;
        }

        #endregion

        /// <summary>
        /// Clones both parts so the copy shares no mutable object with the original.
        /// </summary>
        public GetOltRstpPassThroughLegacyResponse Clone()
        {
            GetOltRstpPassThroughLegacyResponse clone = new GetOltRstpPassThroughLegacyResponse();
            clone.Target = this.Target.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }

        #region ICloneable Implementation

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Copies this reply's target and parameters into a Set request, cloning both, so a fetched
        /// configuration can be sent back unchanged.
        /// </summary>
        public SetOltRstpPassThroughLegacyRequest ToSetRequest()
        {
            SetOltRstpPassThroughLegacyRequest request = new SetOltRstpPassThroughLegacyRequest();
            request.Target = this.Target.Clone();
            request.Param = this.Param.Clone();
            return request;
        }

    }


}
