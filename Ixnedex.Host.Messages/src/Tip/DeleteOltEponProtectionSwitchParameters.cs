/*
 * Defines the request and response for deleting an OLT EPON port's protection switch parameters,
 * each carrying a single PortLabel that is packed as the whole message body. A caller fills
 * EponPort on the request and calls TrySend or Send. The request pairs itself with a fresh
 * response, hands both to OltCommunication.Send, and wraps the outcome in SendResult. SendResult
 * checks that a successful response echoes the same port.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteOltEponProtectionSwitchParametersRequest :
        PackableNotifyBase,
        IMessageRequest,
        IEquatable<DeleteOltEponProtectionSwitchParametersRequest>
    {
        /// <summary>
        /// Never null: it is created in the constructor and guarded by the setter.
        /// </summary>
        private Utilities.PortLabel eponPort;

        public DeleteOltEponProtectionSwitchParametersRequest()
        {
            eponPort = new Utilities.PortLabel();
        }

        public DeleteOltEponProtectionSwitchParametersRequest(Utilities.PortLabel eponPort)
            : this()
        {
            EponPort = eponPort;
        }

        public Utilities.PortLabel EponPort
        {
            get { return eponPort; }
            set
            {
                // Skips the assignment and PropertyChanged when the new port == the current one;
                // null is rejected only after that check.
                if (value == EponPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)MessageType.Message_DeleteOltEponProtectionSwitchParameters; }
        }

        //
        // try to send the current message request to the OLT
        //
        public SendResult TrySend(OltCommunication olt)
        {
            // A new, empty response is created on every call for OltCommunication.Send to fill.
            // The SendResult constructor below can still throw on a port mismatch, so TrySend does
            // not avoid every exception.
            return new SendResult(olt.Send(this, new DeleteOltEponProtectionSwitchParametersResponse()));
        }

        //
        // send the current message request to the OLT or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Send differs from TrySend only by this call on the result.
            result.ThrowErrorExceptions();
            return result;
        }

        //
        // try to send the current message request to the OLT given the 
        //  timeout. Note: the actual timeout may vary because of the OLT
        //  communication module implementation
        //
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltEponProtectionSwitchParametersResponse(), timeout));
        }

        //
        // send the current message request to the OLT given the 
        //  timeout or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        //
        // try to send the current message request to the OLT given the timeout in milliseconds
        //
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltEponProtectionSwitchParametersResponse(), timeoutMs));
        }

        //
        // send the current message request to the OLT given the timeout or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        //
        // test to see if the given object is equal to the current object
        //
        public bool Equals(DeleteOltEponProtectionSwitchParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the port takes part in equality, compared with PortLabel.Equals.
            return EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The port's own Pack writes the whole body; GetByteLength counts it as 8 bytes.
            EponPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing PortLabel in place, so the EponPort setter and its
                // PropertyChanged event are not triggered. Any exception from it is rethrown as
                // MessageUnpackException naming EponPort.
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }

        }

        public virtual int GetByteLength()
        {
            var length = 0;

            // Fixed size: a request body is counted as 8 bytes whatever the port holds.
            length += 8;

            return length;
        }

        public DeleteOltEponProtectionSwitchParametersRequest Clone()
        {
            var newObj = new DeleteOltEponProtectionSwitchParametersRequest();

            // The copy is given EponPort.Clone() rather than this object's PortLabel reference.
            newObj.EponPort = EponPort.Clone();


            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful exchanges are checked. The port is an ID field, so a response
                // naming a different port than the request throws IDFieldMismatchException here,
                // during construction, before the caller sees the result.
                if (IsSuccess)
                {
                    if (!Request.EponPort.Equals(Response.EponPort))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! EponPort value was {0}, is now {1}", Request.EponPort, Response.EponPort));
                    }
                }
            }

            public new DeleteOltEponProtectionSwitchParametersRequest Request
            {
                get
                {
                    // Narrows the base request to this type; TrySend passes only this request type
                    // to OltCommunication.Send.
                    return (DeleteOltEponProtectionSwitchParametersRequest)base.Request;
                }
            }

            public new DeleteOltEponProtectionSwitchParametersResponse Response
            {
                get
                {
                    return (DeleteOltEponProtectionSwitchParametersResponse)base.Response;
                }
            }
        }
    }

    public class DeleteOltEponProtectionSwitchParametersResponse :
        PackableNotifyBase,
        IMessageResponse,
        IEquatable<DeleteOltEponProtectionSwitchParametersResponse>
    {
        /// <summary>
        /// The response echoes the port as its whole body; SendResult compares it against the
        /// request's.
        /// </summary>
        private Utilities.PortLabel eponPort;

        public DeleteOltEponProtectionSwitchParametersResponse()
        {
            eponPort = new Utilities.PortLabel();
        }

        public Utilities.PortLabel EponPort
        {
            get { return eponPort; }
            set
            {
                if (value == EponPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)MessageType.Message_DeleteOltEponProtectionSwitchParameters; }
        }

        //
        // test to see if the given object is equal to the current object
        //
        public bool Equals(DeleteOltEponProtectionSwitchParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Same in-place read as the request: any exception is reported as
                // MessageUnpackException for EponPort.
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }

        }

        public virtual int GetByteLength()
        {
            var length = 0;

            // Counted as 8 bytes, matching the request.
            length += 8;

            return length;
        }

        public DeleteOltEponProtectionSwitchParametersResponse Clone()
        {
            var newObj = new DeleteOltEponProtectionSwitchParametersResponse();

            newObj.EponPort = EponPort.Clone();


            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
