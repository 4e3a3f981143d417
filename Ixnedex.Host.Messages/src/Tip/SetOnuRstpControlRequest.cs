/*
 * Defines the request that sets an ONU's RSTP control settings. It reuses the fields, setters,
 * equality and serialization of GetOnuRstpControlResponseBase unchanged, so the set request body
 * has the same shape as a get response body. It identifies itself with message ID 195 and sends
 * itself over an OltCommunication, pairing each send with a new SetOnuRstpControlResponse for the
 * reply. The nested SendResult wraps the outcome and checks that a successful reply carries the
 * same target address. Clone and ToGetResponse copy every field, assigning cloned copies of the
 * address and port list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetOnuRstpControlRequest : GetOnuRstpControlResponseBase, IMessageRequest, IMessagePart, IEquatable<SetOnuRstpControlRequest>
    {
        #region Constructors
        public SetOnuRstpControlRequest() : base() { }

        /// <summary>
        /// Runs the base default constructor through this() first, so the address and port list
        /// exist before the property setters and AddRange run.
        /// </summary>
        public SetOnuRstpControlRequest( MacAddress target, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, IEnumerable<OnuRstpControlPort> ports) : this()
        {
            this.Target = target;
            this.BridgePri = bridgePri;
            this.BridgeMode = bridgeMode;
            this.Reserved = reserved;
            this.MaxAgeWhenRoot = maxAgeWhenRoot;
            this.HelloTimeWhenRoot = helloTimeWhenRoot;
            this.ForwardDelayWhenRoot = forwardDelayWhenRoot;
            this.Ports.AddRange(ports);
        }

        public SetOnuRstpControlRequest(MacAddress target, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, params OnuRstpControlPort[] ports) : this()
        {
            this.Target = target;
            this.BridgePri = bridgePri;
            this.BridgeMode = bridgeMode;
            this.Reserved = reserved;
            this.MaxAgeWhenRoot = maxAgeWhenRoot;
            this.HelloTimeWhenRoot = helloTimeWhenRoot;
            this.ForwardDelayWhenRoot = forwardDelayWhenRoot;
            this.Ports.AddRange(ports);
        }
        #endregion

        #region IMessagePart Members
        /// <summary>
        /// The message ID this request is sent under.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 195; }
        }

        #endregion

        #region SendResult

        /// <summary>
        /// A typed view over a send outcome. Its constructor validates only when the send
        /// succeeded, so failed results pass through for the caller to inspect.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    // Target serves as the ID field. A reply for a different address throws
                    // IDFieldMismatchException, which shows both values.
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                }
            }

            /// <summary>
            /// Hides the base property and casts it to this request type, which is the type the
            /// TrySend overloads here pass in.
            /// </summary>
            public new SetOnuRstpControlRequest Request
            {
                get { return (SetOnuRstpControlRequest)base.Request; }
            }

            public new SetOnuRstpControlResponse Response
            {
                get { return (SetOnuRstpControlResponse)base.Response; }
            }
        }
        #endregion

        #region Transmission Methods
        /// <summary>
        /// TrySend returns the result with only the ID check from SendResult applied. The matching
        /// Send overload also calls ThrowErrorExceptions before returning. The overloads differ
        /// only in the timeout they pass to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult( olt.Send(this, new SetOnuRstpControlResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult( olt.Send(this, new SetOnuRstpControlResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout );
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuRstpControlResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<SetOnuRstpControlRequest> Members

        public bool Equals(SetOnuRstpControlRequest other)
        {
            if (System.Object.ReferenceEquals(other, null))
            {
                return false;
            }

            // Equality is decided entirely by the base field comparison, because the set request
            // adds no fields.
            return base.Equals((GetOnuRstpControlResponseBase)other);
        }
        #endregion

        #region IBytePacking Members

        /// <summary>
        /// Adds nothing to the base layout, so the body and its length are exactly those of
        /// GetOnuRstpControlResponseBase.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteCounted Members

        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new request and copies each field. Target and Ports receive their Clone()
        /// results rather than the same references.
        /// </summary>
        public SetOnuRstpControlRequest Clone()
        {
            var result = new SetOnuRstpControlRequest();

            result.Target = this.Target.Clone();
            result.BridgePri = this.BridgePri;
            result.BridgeMode = this.BridgeMode;
            result.Reserved = this.Reserved;
            result.MaxAgeWhenRoot = this.MaxAgeWhenRoot;
            result.HelloTimeWhenRoot = this.HelloTimeWhenRoot;
            result.ForwardDelayWhenRoot = this.ForwardDelayWhenRoot;
            // The Ports setter throws ArgumentException unless the cloned list has the same entry
            // bounds as the new object's default list.
            result.Ports = this.Ports.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Produces a get response that carries the same field values as this set request. Target
        /// and Ports again receive clones.
        /// </summary>
        public GetOnuRstpControlResponse ToGetResponse()
        {
            var result = new GetOnuRstpControlResponse();

            result.Target = this.Target.Clone();
            result.BridgePri = this.BridgePri;
            result.BridgeMode = this.BridgeMode;
            result.Reserved = this.Reserved;
            result.MaxAgeWhenRoot = this.MaxAgeWhenRoot;
            result.HelloTimeWhenRoot = this.HelloTimeWhenRoot;
            result.ForwardDelayWhenRoot = this.ForwardDelayWhenRoot;
            result.Ports = this.Ports.Clone();

            return result;
        }

    }
}
