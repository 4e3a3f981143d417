/*
 * Defines the request that asks the OLT for an ONU port's ingress policing settings. The base
 * class holds the single OnuPort field and provides change notification, equality and binary
 * packing. The message class adds the 203 message ID, send helpers, cloning and conversion to a
 * Set response. Each send builds an empty GetOnuPortIngressPolicingResponse for the framework to
 * fill and wraps the outcome in SendResult. The Send variants then raise the error exceptions that
 * TrySend leaves in the result.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;

    public class GetOnuPortIngressPolicingRequestBase : PackableNotifyBase, IEquatable<GetOnuPortIngressPolicingRequestBase>
    {
        private PortLabel onuPort;

        public GetOnuPortIngressPolicingRequestBase()
        {
            // Starts with a new PortLabel so that OnuPort is never null, and Unpack writes into
            // this instance.
            onuPort = new PortLabel();
        }

        public GetOnuPortIngressPolicingRequestBase(PortLabel onuPort)
            : this()
        {
            this.OnuPort = onuPort;
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // Assigning the current value returns before the null check, so no change event is
                // raised.
                if (value == this.OnuPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }

        public bool Equals(GetOnuPortIngressPolicingRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality rests on OnuPort alone, so two requests for the same port are equal.
            return this.OnuPort.Equals(other.OnuPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
        }
        
        /// <summary>
        /// A failure inside PortLabel is rethrown with "OnuPort" prefixed to its failure path,
        /// which names the field that failed.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }
        }
        
        /// <summary>
        /// Counts 8 bytes for OnuPort. The request has no other fields, so its length never varies.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8; // OnuPort
        
            return length;
        }
    }

    public class GetOnuPortIngressPolicingRequest : GetOnuPortIngressPolicingRequestBase, IMessageRequest, IEquatable<GetOnuPortIngressPolicingRequest>
    {
        public GetOnuPortIngressPolicingRequest()
            : base()
        {
        }

        public GetOnuPortIngressPolicingRequest(PortLabel onuPort)
            : base(onuPort)
        {
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 203; }
        }

        #endregion
        
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed for the framework to fill. Failures stay in the
            // returned SendResult instead of being thrown, except the ID mismatch raised by the
            // SendResult constructor.
            return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse()));
        }

        /// <summary>
        /// Same as TrySend, but then calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Passes the TimeSpan timeout through to Send and otherwise matches the parameterless
        /// TrySend.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Takes the timeout in milliseconds, for example 500 for half a second, and passes it
        /// through unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOnuPortIngressPolicingRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks a message assuming the message ID is already unpacked and 
        /// assigned to the MessageID property.
        /// </summary>
        /// <param name="reader"></param>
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
        /// Hides the base Clone with a typed copy. OnuPort is cloned, so the copy shares no
        /// PortLabel with this request.
        /// </summary>
        public new GetOnuPortIngressPolicingRequest Clone()
        {
            GetOnuPortIngressPolicingRequest newMessage = new GetOnuPortIngressPolicingRequest();
            newMessage.OnuPort = this.OnuPort.Clone();
            
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Set response that carries only a cloned OnuPort; the descriptor's request
        /// converter calls this.
        /// </summary>
        public SetOnuPortIngressPolicingResponse ToSetResponse()
        {
            SetOnuPortIngressPolicingResponse outMessage = new SetOnuPortIngressPolicingResponse();
            outMessage.OnuPort = this.OnuPort.Clone();
            return outMessage;
        }

        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs once the send returns. A successful reply whose OnuPort differs from the
            /// request's throws IDFieldMismatchException from this constructor, so TrySend can
            /// throw as well.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // If the send completes, ensure the ID fields still match.
                if (base.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
                {
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! OnuPort value was {0}, is now {1}",
                                            this.Request.OnuPort, this.Response.OnuPort));
                }
            }

            /// <summary>
            /// Gets the GetOnuPortIngressPolicingRequest request corresponding to this result.
            /// </summary>
            public new GetOnuPortIngressPolicingRequest Request
            {
                // The casts rely on the request and response given to the base being the types
                // that TrySend passed.
                get { return (GetOnuPortIngressPolicingRequest)base.Request; }
            }

            /// <summary>
            /// Gets the GetOnuPortIngressPolicingResponse response corresponding to this result.
            /// </summary>
            public new GetOnuPortIngressPolicingResponse Response
            {
                get { return (GetOnuPortIngressPolicingResponse)base.Response; }
            }
        }
    }
}
