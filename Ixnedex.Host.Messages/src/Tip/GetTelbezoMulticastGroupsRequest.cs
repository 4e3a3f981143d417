/*
 * Defines the request half of message 0x0117, which asks for the multicast groups of one ONU port
 * and carries only that port's label. TrySend hands the request and a new response object to
 * OltCommunication.Send and wraps the outcome in SendResult. The SendResult constructor checks
 * that a successful reply names the same port. Send does the same work and then calls
 * ThrowErrorExceptions. Pack, Unpack and GetByteLength all cover the single label, and Clone and
 * Equals work on it too.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastGroupsRequest :
        PackableNotifyBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetTelbezoMulticastGroupsRequest>
    {
        #region Constructors

        public GetTelbezoMulticastGroupsRequest()
            : base()
        {
            // Starts with a TelbezoOnuPortLabel21 so TargetPort is never null; Pack and GetByteLength
            // rely on that.
            this.targetPort = new TelbezoOnuPortLabel21();
            
        }
        
        /// <summary>
        /// Assigns through the property, so a null targetPort throws ArgumentNullException after
        /// the default label has already been created.
        /// </summary>
        public GetTelbezoMulticastGroupsRequest(
            TelbezoOnuPortLabelBase targetPort
            )
            : this()
        {
            this.TargetPort = targetPort;
            
        }
        #endregion Constructors

        #region Private Variables
    
        /// <summary>
        ///  Target ONU port
        /// </summary>
        TelbezoOnuPortLabelBase targetPort;
        #endregion Private Variables

        #region Public Properties
        
        /// <summary>
        /// Format: 
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // The constructor's default label means targetPort is never null, so a null value
                // never matches here and goes on to the check below. A value that == reports equal
                // to the current one returns without raising PropertyChanged.
                if (value == this.TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetPort = value;
                // Raised only after the field has changed, so listeners read the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        #endregion Public Properties

        #region IMessagePart Implementation

        /// <summary>
        /// Must match the ID given to the descriptor base so the framework ties this class to the
        /// same message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0117; }
        }
        #endregion

        #region IMessageRequest Implementation

        /// <summary>
        /// Sends with no timeout argument; the overloads below differ only in passing a TimeSpan or
        /// a millisecond count on to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetTelbezoMulticastGroupsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // ThrowErrorExceptions runs on the wrapped result, so Send raises the errors that
            // TrySend leaves inside the result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetTelbezoMulticastGroupsResponse(),
                    timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetTelbezoMulticastGroupsResponse(),
                    timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed view of SendMessageResponse that casts Request and Response back to this message's
        /// own classes.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The echo check runs only on success. A mismatch throws IDFieldMismatchException
                // from this constructor, so even TrySend can throw; for example, a request for one
                // port answered with another port's label fails here.
                if (this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }

            public new GetTelbezoMulticastGroupsRequest Request
            {
                get
                {
                    return (GetTelbezoMulticastGroupsRequest)base.Request;
                }
            }

            public new GetTelbezoMulticastGroupsResponse Response
            {
                get
                {
                    return (GetTelbezoMulticastGroupsResponse)base.Response;
                }
            }
        }
        #endregion IMessageRequest Implementation

        #region Packing/Unpacking
        
        public override void Pack(BinaryWriter writer)
        {
            // Writes the label and nothing else, so the packed request is exactly the label's
            // bytes.
            targetPort.Pack(writer);
            
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack picks the concrete label type from the stream, which may differ
                // from the default TelbezoOnuPortLabel21.
                this.TargetPort =  TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Rethrows with the field name plus the inner failure path, so the error points at
                // TargetPort.
                throw new MessageUnpackException(
                    "TargetPort", e.FailurePath);
            }
            
        }
        #endregion

        #region IHasByteLength Implementation
        
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            // The count comes from the current label, whose concrete type may have changed after
            // Unpack; if the label reports 4 bytes, the request is 4 bytes long.
            byteCount += this.targetPort.GetByteLength();
            
            return byteCount;
        }
        #endregion IHasByteLength Implementation

        #region Clone
        
        public GetTelbezoMulticastGroupsRequest Clone()
        {
            GetTelbezoMulticastGroupsRequest clone =
                new GetTelbezoMulticastGroupsRequest();
            // Clones the label so the copy and the original do not share it; the setter replaces
            // the default label that the new instance created.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return clone;
        }
        #endregion Clone

        #region IEquatable Methods
        
        object ICloneable.Clone()
        { 
            return this.Clone();  
        }

        /// <summary>
        /// Returns false for null and otherwise compares only TargetPort, the request's single
        /// field.
        /// </summary>
        public bool Equals(GetTelbezoMulticastGroupsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.TargetPort.Equals(other.TargetPort));
        }
        #endregion IEquatable Methods
    }

}
