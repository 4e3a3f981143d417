/*
 * Holds the set-advanced-SLA-weights request, ID 0xb5: a Target link, a direction, three token
 * counts and a force-report flag, all stored in the inherited get-response base. It sends itself
 * over an OltCommunication and wraps the outcome in SendResult. On success, SendResult checks that
 * the response echoes the request's Target and Dir. Packing, byte length and equality come from
 * the base unchanged, so the wire layout is that of the get response. ToGetResponse and Clone copy
 * every value, cloning Target.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetAdvancedSlaWeightsRequest : GetAdvancedSlaWeightsResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetAdvancedSlaWeightsRequest>
    {
        public SetAdvancedSlaWeightsRequest()
            : base()
        {
        }

        /// <summary>
        /// Runs the default constructor first, then assigns each value through the inherited
        /// properties.
        /// </summary>
        public SetAdvancedSlaWeightsRequest(
            Ixnedex.Host.Messages.Version1.Structures.LogLink target,
            Ixnedex.Host.Messages.Version1.Structures.Direction dir,
            UInt16 dbaTokens,
            UInt16 minTokens,
            UInt16 maxTokens,
            Boolean forceReport
        )
            : this()
        {
            this.Target = target;
            this.Dir = dir;
            this.DbaTokens = dbaTokens;
            this.MinTokens = minTokens;
            this.MaxTokens = maxTokens;
            this.ForceReport = forceReport;
        }


        /// <summary>
        /// Explicit implementation, so the ID is visible only through IMessagePart. The value 0xb5
        /// must agree with the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0xb5; } }


        #region Send Methods


        /// <summary>
        /// Hands this request and a new empty response object to olt.Send without a timeout, then
        /// wraps what comes back. Errors stay inside the result for the caller to inspect.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetAdvancedSlaWeightsResponse()));
        }

        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions turns any error recorded in the result into
        /// an exception before returning.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {

            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetAdvancedSlaWeightsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {

            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetAdvancedSlaWeightsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {

            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only when the send succeeded. If Target or Dir differs between
                // request and response, the constructor throws IDFieldMismatchException, so every
                // TrySend overload can throw it too. The message names the sent value and the
                // returned one.
                if (base.IsSuccess)
                {
                    if (!this.Request.Target.Equals(this.Response.Target))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));

                    if (!this.Request.Dir.Equals(this.Response.Dir))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", this.Request.Dir, this.Response.Dir));
                }
            }

            /// <summary>
            /// Hides the base properties with typed casts. Each cast assumes the base result holds
            /// this request type and the matching response type.
            /// </summary>
            public new SetAdvancedSlaWeightsRequest Request { get { return (SetAdvancedSlaWeightsRequest)base.Request; } }
            public new SetAdvancedSlaWeightsResponse Response { get { return (SetAdvancedSlaWeightsResponse)base.Response; } }
        }
        #endregion

        #region Equatable Members


        /// <summary>
        /// Casting to object forces a plain reference null check, whatever == overloads exist. The
        /// value comparison itself is left to the base.
        /// </summary>
        public bool Equals(SetAdvancedSlaWeightsRequest other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion

        #region Packable Methods

        /// <summary>
        /// Writes nothing beyond the base fields. Unpack and GetByteLength follow the same rule, so
        /// the packed form equals the base layout.
        /// </summary>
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
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// Target is cloned rather than shared, so editing the copy's Target leaves this request
        /// intact. The other five values are assigned directly.
        /// </summary>
        public new SetAdvancedSlaWeightsRequest Clone()
        {
            SetAdvancedSlaWeightsRequest ret = new SetAdvancedSlaWeightsRequest();
            ret.Target = this.Target.Clone();
            ret.Dir = this.Dir;
            ret.DbaTokens = this.DbaTokens;
            ret.MinTokens = this.MinTokens;
            ret.MaxTokens = this.MaxTokens;
            ret.ForceReport = this.ForceReport;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Builds the equivalent get response used by the descriptor's request converter, copying
        /// all six values with a cloned Target.
        /// </summary>
        public GetAdvancedSlaWeightsResponse ToGetResponse()
        {
            GetAdvancedSlaWeightsResponse ret = new GetAdvancedSlaWeightsResponse();
            ret.Target = this.Target.Clone();
            ret.Dir = this.Dir;
            ret.DbaTokens = this.DbaTokens;
            ret.MinTokens = this.MinTokens;
            ret.MaxTokens = this.MaxTokens;
            ret.ForceReport = this.ForceReport;
            return ret;
        }
    }
}
