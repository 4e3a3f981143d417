/*
 * Builds a request asking the OLT for an ONU's dynamic bridging entries, where the request is
 * identified only by a port label. Each Send and TrySend overload passes this request and a new,
 * empty GetOnuDynamicBridgingEntriesResponse to OltCommunication.Send, then wraps the reply in
 * SendResult. On a successful reply, SendResult checks that the reply echoes the same port. Pack
 * and Unpack serialize only the port, and GetByteLength reports its fixed 8 bytes.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuDynamicBridgingEntriesRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOnuDynamicBridgingEntriesRequest>
    {
        /// <summary>
        /// Never null: both constructors set it and the Port setter rejects null.
        /// </summary>
        private PortLabel port;


        public GetOnuDynamicBridgingEntriesRequest()
            : base()
        {
            port = new PortLabel();

        }

        public GetOnuDynamicBridgingEntriesRequest(PortLabel port)
            : this()
        {
            Port = port;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                // A value equal by == to the current one returns early, so no change notification
                // is raised; null is rejected only after this comparison.
                if (value == Port)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }


        /// <summary>
        /// Reached only through IMessagePart, and fixed at 53 for every instance.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 53; } }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port acts as the ID field. If a successful reply carries a different port,
                // this constructor throws IDFieldMismatchException, so TrySend can throw in that
                // case too. Unsuccessful results skip the check.
                if (IsSuccess)
                {
                    if (! Request.Port.Equals(Response.Port))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                    }
                }
            }

            /// <summary>
            /// These hide the base properties with typed casts. The casts hold because every
            /// TrySend overload pairs this request with a GetOnuDynamicBridgingEntriesResponse.
            /// </summary>
            public new GetOnuDynamicBridgingEntriesRequest Request { get { return (GetOnuDynamicBridgingEntriesRequest) base.Request; } }
            public new GetOnuDynamicBridgingEntriesResponse Response { get { return (GetOnuDynamicBridgingEntriesResponse) base.Response; } }
        }



        public SendResult TrySend(OltCommunication olt)
        {
              return new SendResult(olt.Send(this,
                                             new GetOnuDynamicBridgingEntriesResponse()));
        }
        /// <summary>
        /// Runs TrySend, then calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
              return new SendResult(olt.Send(this,
                                             new GetOnuDynamicBridgingEntriesResponse(),
                                             timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }
        /// <summary>
        /// Takes the timeout in milliseconds; otherwise it matches the TimeSpan overload.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
              return new SendResult(olt.Send(this,
                                             new GetOnuDynamicBridgingEntriesResponse(),
                                             timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }


        /// <summary>
        /// Equality rests on Port alone; a null other returns false.
        /// </summary>
        public Boolean Equals(GetOnuDynamicBridgingEntriesRequest other)
        {
            if (other == null)
                return false;

            return
                Port.Equals(other.Port);
        }
        public override void Pack(BinaryWriter writer)
        {

            Port.Pack(writer);
        }

        /// <summary>
        /// Only a MessageUnpackException from Port.Unpack is rewrapped, naming Port and keeping its
        /// FailurePath; any other exception type passes through unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);

            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Port", e.FailurePath);
            }
        }


        public virtual int GetByteLength()
        {
            int retVal = 0;

            // The port counts as a fixed 8 bytes, so the total is always 8.
            retVal += 8; // Port

            return retVal;
        }
        public GetOnuDynamicBridgingEntriesRequest Clone()
        {
            GetOnuDynamicBridgingEntriesRequest ret = new GetOnuDynamicBridgingEntriesRequest();
            // Assigns a clone of Port, so the copy and the source do not share one PortLabel
            // instance.
            ret.Port = this.Port.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
