using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region MessageRequest

    /// <summary>
    /// Request to reset the card behind a TELBEZO 2.1 ONU port.
    /// </summary>
    public class Telbezo21ResetCardRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<Telbezo21ResetCardRequest>
    {
        private TelbezoOnuPortLabelBase targetPort;

        /// <summary>
        /// Constructor for Message Request object.
        /// </summary>
        public Telbezo21ResetCardRequest()
        {
            //initialize fields
            targetPort = new TelbezoOnuPortLabel21();
        }

        public Telbezo21ResetCardRequest(TelbezoOnuPortLabelBase targetPort) : this()
        {
            TargetPort = targetPort;
        }


        /// <summary>
        /// TargetPort
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the same instance does nothing and raises no change event.
                if (value == TargetPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        ushort IMessagePart.MessageID
        {
            // Request and response share this ID, and it must match the value given to the
            // descriptor.
            get { return 0x25c; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed to be filled in by the reply.
            return new SendResult(olt.Send(this,new Telbezo21ResetCardResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult returnMe = TrySend(olt);
            // Send differs from TrySend only in turning an error in the result into an exception.
            returnMe.ThrowErrorExceptions();
            return returnMe;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,new Telbezo21ResetCardResponse(),timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult returnMe = TrySend(olt, timeout);
            returnMe.ThrowErrorExceptions();
            return returnMe;
        }

        public SendResult TrySend(OltCommunication olt,int timeoutMs)
        {
            return new SendResult(olt.Send(this,new Telbezo21ResetCardResponse(),timeoutMs));
        }

        public SendResult Send(OltCommunication olt,int timeoutMs)
        {
            SendResult returnMe = TrySend(olt,timeoutMs);
            returnMe.ThrowErrorExceptions();
            return returnMe;
        }

        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply must name the same port as the request; if not, building the
                // result throws rather than handing back a reply for another port.
                if (IsSuccess)
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}",Request.TargetPort,Response.TargetPort));
            }
            //Hides base interface, for intellisense purposes.
            public new Telbezo21ResetCardRequest Request
            {
                get { return (Telbezo21ResetCardRequest)base.Request; }
            }
            //Hides base interface, for intellisense purposes.
            public new Telbezo21ResetCardResponse Response
            {
                get { return (Telbezo21ResetCardResponse)base.Response; }
            }
        }

        public bool Equals(Telbezo21ResetCardRequest other)
        {
            if (other == null)
                return false;
            return TargetPort.Equals(other.TargetPort);
        }

        #region IMessagePart Members

        /// <summary>
        /// Packs the message into the writer.
        /// </summary>
        /// <param name="writer">BinaryWriter that the data is to be written to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from the reader.
        /// </summary>
        /// <param name="reader">BinaryReader that the data is to be read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // The concrete port label type is decided while unpacking, so the whole object is
                // replaced rather than filled in place.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }

        #endregion

        /// <summary>
        /// Will scan the fields in the message and return the how long this would take to be packed.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += TargetPort.GetByteLength();
            return length;
        }

        /// <summary>
        /// Version of the Clone method that returns the type of the class.
        /// </summary>
        /// <returns>Clone of the this object.</returns>
        public Telbezo21ResetCardRequest Clone()
        {
            Telbezo21ResetCardRequest returnMe = new Telbezo21ResetCardRequest();
            // The port label is cloned so the copy does not share it with this request.
            returnMe.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return returnMe;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
    #endregion

    #region MessageResponse

    /// <summary>
    /// Response to the request to reset the card behind a TELBEZO 2.1 ONU port.
    /// </summary>
    public class Telbezo21ResetCardResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<Telbezo21ResetCardResponse>
    {
        private TelbezoOnuPortLabelBase targetPort;

        /// <summary>
        /// Constructor for Message Response object.
        /// </summary>
        public Telbezo21ResetCardResponse()
        {
            //initialize fields
            targetPort = new TelbezoOnuPortLabel21();
        }

        /// <summary>
        /// TargetPort
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                if (value == TargetPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x25c; }
        }

        public bool Equals(Telbezo21ResetCardResponse other)
        {
            if (other == null)
                return false;
            return TargetPort.Equals(other.TargetPort);
        }

        #region IMessagePart Members

        /// <summary>
        /// Packs the message into the writer.
        /// </summary>
        /// <param name="writer">BinaryWriter that the data is to be written to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from the reader.
        /// </summary>
        /// <param name="reader">BinaryReader that the data is to be read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // As in the request, the port label object is replaced by the unpacked one.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }

        #endregion

        /// <summary>
        /// Will scan the fields in the message and return the how long this would take to be packed.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += TargetPort.GetByteLength();
            return length;
        }

        /// <summary>
        /// Version of the Clone method that returns the type of the class.
        /// </summary>
        /// <returns>Clone of the this object.</returns>
        public Telbezo21ResetCardResponse Clone()
        {
            Telbezo21ResetCardResponse returnMe = new Telbezo21ResetCardResponse();
            returnMe.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return returnMe;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
    #endregion

}
