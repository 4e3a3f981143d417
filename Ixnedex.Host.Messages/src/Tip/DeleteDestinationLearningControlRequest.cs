using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that deletes the learning setting for one destination ID, which is also the ID field
    /// checked against the reply.
    /// </summary>
    public class DeleteDestinationLearningControlRequest :
        PackableNotifyBase,
        IMessageRequest,
        IEquatable<DeleteDestinationLearningControlRequest>
    {
        private UInt16 destID;

        public DeleteDestinationLearningControlRequest()
        {
            // Zero is the default ID until one is set.
            destID = 0;
        }

        public DeleteDestinationLearningControlRequest(UInt16 destID)
        : this()
        {
            DestID = destID;
        }

        public UInt16 DestID
        {
            get { return destID; }
            set
            {
                // An unchanged value raises no change event.
                if (value == DestID) { return; }
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)MessageType.Message_DeleteDestinationLearningControl; }
        }

        //
        // try to send the current message request to the OLT
        //
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationLearningControlResponse()));
        }

        //
        // send the current message request to the OLT or throw an exception when fails
        //
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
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
            return new SendResult(olt.Send(this, new DeleteDestinationLearningControlResponse(), timeout));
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
            return new SendResult(olt.Send(this, new DeleteDestinationLearningControlResponse(), timeoutMs));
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
        public bool Equals(DeleteDestinationLearningControlRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return DestID.Equals(other.DestID);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Written as a 2-byte value, matching GetByteLength.
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {

                // A short stream makes ReadUInt16 throw; that surfaces as MessageUnpackException
                // naming DestID.
                DestID = reader.ReadUInt16();


            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }

        }

        public virtual int GetByteLength()
        {
            var length = 0;

            length += 2;

            return length;
        }

        public DeleteDestinationLearningControlRequest Clone()
        {
            var newObj = new DeleteDestinationLearningControlRequest();

            newObj.DestID = this.DestID;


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
                // Only successful replies are compared; a mismatch throws from the constructor, so
                // TrySend can throw too.
                if (IsSuccess)
                {
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                    }
                }
            }

            public new DeleteDestinationLearningControlRequest Request
            {
                get
                {
                    return (DeleteDestinationLearningControlRequest)base.Request;
                }
            }

            public new DeleteDestinationLearningControlResponse Response
            {
                get
                {
                    return (DeleteDestinationLearningControlResponse)base.Response;
                }
            }
        }
    }
}
