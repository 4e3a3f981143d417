/*
 * Builds the request that reads an ONU's classification rules for one target port. Packing,
 * unpacking, sizing and equality all defer to the base, so this class adds the message id, send
 * helpers, cloning and converters. Each Try form sends with a fresh response object and wraps the
 * outcome in SendResult, whose constructor checks that a successful reply names the same port.
 * Each Send form then throws for error results.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;





namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetTelbezoOnuClassificationRequest :
        GetTelbezoOnuClassificationRequestBase,
        IMessageRequest,
        IEquatable<GetTelbezoOnuClassificationRequest>
    {
        public GetTelbezoOnuClassificationRequest()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then sets the port to read.
        /// </summary>
        public GetTelbezoOnuClassificationRequest(TelbezoOnuPortLabel targetPort) : this()
        {
            TargetPort = targetPort;
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x011C;
            }
        }

        /// <summary>
        /// TrySend can still throw: the SendResult constructor raises IDFieldMismatchException when
        /// a successful reply's port differs from this request's.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuClassificationResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult returnValue = TrySend(olt);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuClassificationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult returnValue = TrySend(olt, timeout);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuClassificationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult returnValue = TrySend(olt, timeoutMs);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        /// <summary>
        /// Equality is left wholly to the base class.
        /// </summary>
        public bool Equals(GetTelbezoOnuClassificationRequest other)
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

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int returnValue = base.GetByteLength();

            return returnValue;
        }

        public new GetTelbezoOnuClassificationRequest Clone()
        {
            GetTelbezoOnuClassificationRequest theClone = new GetTelbezoOnuClassificationRequest();
            theClone.TargetPort = TargetPort.Clone();
            return theClone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds an add response that carries only this request's port, taken through
        /// TargetPort.Clone; no other fields are set here.
        /// </summary>
        public AddTelbezoOnuClassificationResponse ToAddResponse()
        {
            AddTelbezoOnuClassificationResponse returnValue = new AddTelbezoOnuClassificationResponse();
            returnValue.TargetPort = TargetPort.Clone();
            return returnValue;
        }

        public DeleteTelbezoOnuClassificationResponse ToDeleteResponse()
        {
            DeleteTelbezoOnuClassificationResponse returnValue = new DeleteTelbezoOnuClassificationResponse();
            returnValue.TargetPort = TargetPort.Clone();
            return returnValue;
        }

        
        
        //Inner type helps provide Request and Response objects strongly typed.
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs only for successful results; a failed result is wrapped
                // unchanged, and its errors are left to ThrowErrorExceptions.
                if (IsSuccess)
                {
                    // Compares the ports with Equals. For example, a request for one port that
                    // receives another port's rules throws here instead of returning them, and the
                    // throw comes out of TrySend itself.
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! " +
                            "TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                    }
                }
            }
            
            /// <summary>
            /// Typed view over the base request; the cast throws InvalidCastException if the base
            /// holds another type.
            /// </summary>
            public new GetTelbezoOnuClassificationRequest Request
            {
                get
                {
                    return (GetTelbezoOnuClassificationRequest)base.Request;
                }
            }
            
            public new GetTelbezoOnuClassificationResponse Response
            {
                get
                {
                    return (GetTelbezoOnuClassificationResponse)base.Response;
                }
            }
        }
    }
}
