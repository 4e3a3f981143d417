/*
 * Builds and sends the request that asks the OLT for the 802.1p CoS translation of one ONU port.
 * The base class holds the single OnuPort field with change notification, equality and binary
 * pack/unpack. The derived request adds the message ID, the send helpers, cloning and conversion
 * to a Set response. Each Send overload calls the matching TrySend, which hands the request and a
 * fresh, empty response object to OltCommunication.Send and wraps the outcome in SendResult. There
 * a successful reply is checked for a changed OnuPort before the caller sees it.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuPort8021pCosTranslationRequestBase : PackableNotifyBase, IEquatable<GetOnuPort8021pCosTranslationRequestBase>
    {
        private Utilities.PortLabel onuPort;

        // Constructors
        public GetOnuPort8021pCosTranslationRequestBase()
        {
       this.onuPort = new Utilities.PortLabel();
        }

        public GetOnuPort8021pCosTranslationRequestBase(Utilities.PortLabel onuPort): this()
        {
       this.OnuPort = onuPort;
        }

        // OnuPort: Type: PortLabel
        // The port to manage.

        public Utilities.PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                // Assigning the value already held does nothing and raises no PropertyChanged;
                // otherwise a null value throws ArgumentNullException.
                if (value == this.OnuPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        /// <summary>
        /// Request equality rests on OnuPort alone, the only field the request carries.
        /// </summary>
        public bool Equals(GetOnuPort8021pCosTranslationRequestBase other)
        {
            if ((object)other == null) return false;

       if (!(OnuPort.Equals(other.OnuPort))) return false;

       return true;
        }

        /// <summary>
        /// The request body is just the packed OnuPort, which GetByteLength counts as 8 bytes, so
        /// that figure must match what PortLabel.Pack writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
       this.OnuPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any failure while reading OnuPort, whatever its type, is replaced by a
            // MessageUnpackException that names the field, and the underlying exception is not
            // carried along.
            try
            {
         this.OnuPort.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }
        }

        public virtual int GetByteLength()
        {
       int length = 0;
       length += 8; // OnuPort
       return length;
        }
    }
    
    public class GetOnuPort8021pCosTranslationRequest : GetOnuPort8021pCosTranslationRequestBase, IMessageRequest, IEquatable<GetOnuPort8021pCosTranslationRequest>, ICloneable
    {
        // IMessagePart
        UInt16 IMessagePart.MessageID { get { return 0xc7; } }

        // Constructors
        public GetOnuPort8021pCosTranslationRequest()
        {
        }

        public GetOnuPort8021pCosTranslationRequest(Utilities.PortLabel onuPort): this()
        {
       this.OnuPort = onuPort;
        }

        // Sending a request
        public GetOnuPort8021pCosTranslationRequest.SendResult TrySend(OltCommunication olt)
        {
       // A new, empty response object is passed to olt.Send with each call, and SendResult later
       // exposes the reply through its typed Response property.
       return new GetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new GetOnuPort8021pCosTranslationResponse()));
        }

        /// <summary>
        /// Send differs from TrySend only in calling ThrowErrorExceptions on the result, so
        /// failures surface as exceptions instead of being read from the result.
        /// </summary>
        public GetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt)
        {
       GetOnuPort8021pCosTranslationRequest.SendResult result = this.TrySend(olt);
       result.ThrowErrorExceptions();
       return result;
        }

        /// <summary>
        /// Same as the parameterless form, but the timeout is passed through to olt.Send; the int
        /// overload below takes it in milliseconds.
        /// </summary>
        public GetOnuPort8021pCosTranslationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new GetOnuPort8021pCosTranslationResponse(), timeout));
        }

        public GetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetOnuPort8021pCosTranslationRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOnuPort8021pCosTranslationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new GetOnuPort8021pCosTranslationResponse(), timeoutMs));
        }

        public GetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetOnuPort8021pCosTranslationRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        // Equality
        public bool Equals(GetOnuPort8021pCosTranslationRequest other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        // Packing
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
        /// The result of a GetOnuPort8021pCosTranslationRequest send
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs as soon as the send returns. On a successful exchange it compares the echoed
            /// OnuPort with the one sent and throws IDFieldMismatchException if they differ, so
            /// even TrySend can throw on a mismatched reply.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Check for ID fields that were modified in the response
                if (this.IsSuccess)
                {
           if (!(this.Request.OnuPort.Equals(this.Response.OnuPort)))
               throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
                }
            }

            /// <summary>
            /// The request sent
            /// </summary>
            public new GetOnuPort8021pCosTranslationRequest Request { get { return (GetOnuPort8021pCosTranslationRequest)base.Request; } }

            /// <summary>
            /// The response received, if any. 
            /// Only valid if IsSuccess is true.
            /// </summary>
            public new GetOnuPort8021pCosTranslationResponse Response { get { return (GetOnuPort8021pCosTranslationResponse)base.Response; } }
        }

        // Miscellaneous methods
        public new GetOnuPort8021pCosTranslationRequest Clone()
        {
            // The copy is given the result of OnuPort.Clone() rather than this request's PortLabel
            // instance.
            GetOnuPort8021pCosTranslationRequest temp = new GetOnuPort8021pCosTranslationRequest();
       temp.OnuPort = this.OnuPort.Clone();
       return temp;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The descriptor's request converter uses this. The Set response built here carries only
        /// OnuPort, taken through Clone, and leaves its other fields at their defaults.
        /// </summary>
        public SetOnuPort8021pCosTranslationResponse ToSetResponse()
        {
            SetOnuPort8021pCosTranslationResponse result = new SetOnuPort8021pCosTranslationResponse();
       result.OnuPort = this.OnuPort.Clone();
       return result;
        }
    }
}
