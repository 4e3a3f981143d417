using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Deletes learning config for a destination
    /// </summary>
    public sealed class DeleteDestinationLearningControlRequest : PackableBase, IMessageRequest, IEquatable<DeleteDestinationLearningControlRequest>
    {
        /// <summary>
        /// 0 is only the default. Pack writes it unchanged as a 2-byte value.
        /// </summary>
        private ushort destID;

        public DeleteDestinationLearningControlRequest()
        {
            this.destID = 0;
        }

        public DeleteDestinationLearningControlRequest(ushort destID)
            : this()
        {
            this.DestID = destID;
        }

        #region Public Properties

        /// <summary>
        /// Destination ID (must correspond to an existing destination)
        /// </summary>
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }
        #endregion Public Properties


        #region IMessagePart Members

        /// <summary>
        /// 493 (0x01ED) is shared with the response and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 493; }
        }

        #endregion



        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the default
        /// amount of time for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // SendResult validates the reply and may throw IDFieldMismatchException, so this call
            // can throw even when the OLT did answer.
            return new SendResult(olt.Send(this, new DeleteDestinationLearningControlResponse()));
        }


        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the given
        /// amount of time for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationLearningControlResponse(), timeout));
        }


        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the given
        /// amount of time (in ms) for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeoutMs">milliseconds to wait for a response</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationLearningControlResponse(), timeoutMs));
        }
                
        /// <summary>
        /// The result of sending a DeleteDestinationLearningControlRequest to the OLT
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only a successful result has a valid Response. On failure the echo check is
                // skipped, since Response must not be read then.
                if (IsSuccess)
                {
                    // The OLT echoes DestID back. A different value means the reply belongs to
                    // another destination, so it is rejected rather than returned.
                    if (!Request.DestID.Equals(Response.DestID))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! DestID value was {0}, is now {1}",
                                Request.DestID, Response.DestID));
                }
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new DeleteDestinationLearningControlRequest Request
            {
                get { return (DeleteDestinationLearningControlRequest)base.Request; }
            }

            /// <summary>
            /// The response received.  Only valid if IsSuccess = true
            /// </summary>
            public new DeleteDestinationLearningControlResponse Response
            {
                get { return (DeleteDestinationLearningControlResponse)base.Response; }
            }
        }

        public bool Equals(DeleteDestinationLearningControlRequest other)
        {
            if (other == null) return false;
            return this.DestID.Equals(other.DestID);
        }

        /// <summary>
        /// BinaryWriter writes the ushort in little-endian byte order, 2 bytes. Unpack reads back
        /// the same width.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.DestID);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// Always 2, the size of DestID as a ushort.
        /// </summary>
        public int GetByteLength()
        {
int rtn = 0;
            rtn += 2;
            return rtn;
        }

        #region ICloneable Members

        /// <summary>
        /// Value copy: the ushort needs no deep clone.
        /// </summary>
        public DeleteDestinationLearningControlRequest Clone()
        {
            DeleteDestinationLearningControlRequest copy = new DeleteDestinationLearningControlRequest();
            copy.DestID = this.DestID;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
