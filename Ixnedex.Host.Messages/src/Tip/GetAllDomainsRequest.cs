using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Requests all domains, with their usage counts, from the OLT.
    /// </summary>
    public class GetAllDomainsRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetAllDomainsRequest>, ICloneable
    {
        /// <summary>
        /// Creates a new message with all fields set to their default values.
        /// </summary>
        public GetAllDomainsRequest()
            : base()
        { }

        #region IMessageRequest Members

        /// <summary>
        /// The ID for this message.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Must match the ID returned by GetAllDomainsResponse and registered in
            // GetAllDomainsDescriptor, so the reply is paired with this request.
            get { return 0x017D; } /*381U*/
        } 

        /// <summary>
        /// Sends this message with the indicated OLT connection, and waits until a response is received.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT from which this message is being sent.
        /// </param>
        /// <returns>
        ///     The outcome of the send operation, from which it can be determined whether
        ///     a response was received successfully.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed each time so the reply is unpacked into a new list
            // rather than into one shared by earlier sends.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.GetAllDomainsResponse()));
        }

        /// <summary>
        /// Like <see cref="TrySend(OltCommunication)"/>, but throws an exception
        /// if a response is not received successfully.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT from which this message is being sent.
        /// </param>
        /// <returns>
        ///     The outcome of the send operation, if a response was received successfully.
        /// </returns>
        public SendResult Send(OltCommunication olt)
        {
            // The send still completes first; the exception is raised only afterwards, from the
            // result.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Like <see cref="TrySend(OltCommunication)"/>, but will wait for a specified
        /// amount of time for the OLT to respond with a response, after which it will
        /// time out.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT from which this message is being sent.
        /// </param>
        /// <param name="timeout">
        ///     The amount of time for which to wait for a response.
        /// </param>
        /// <returns>
        ///     The outcome of the send operation, from which it can be determined whether
        ///     a response was received successfully.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, with the wait bounded by the given span.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.GetAllDomainsResponse(), timeout));
        }

        /// <summary>
        /// Like <see cref="TrySend(OltCommunication)"/>, but throws an exception
        /// if a response is not received successfully, and but also takes a maximum amount of time
        /// to wait for a successful response.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT from which this message is being sent.
        /// </param>
        /// <param name="timeout">
        ///     The amount of time for which to wait for a response.
        /// </param>
        /// <returns>
        ///     The outcome of the send operation, if a response was received successfully.
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Like <see cref="TrySend(OltCommunication)"/>, but allows for a timeout value to be
        /// supplied directly in milliseconds.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT from which this message is being sent.
        /// </param>
        /// <param name="timeoutMs">
        ///     The amount of time for which to wait for a response.  Expressed in milliseconds.
        /// </param>
        /// <returns>
        ///     The outcome of the send operation, from which it can be determined whether
        ///     a response was received successfully.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the untimed overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.GetAllDomainsResponse(), timeoutMs));
        }

        /// <summary>
        /// Like <see cref="TrySend(OltCommunication)"/>, but throws an exception
        /// if a response is not received successfully.  Also allows for a timeout
        /// value to be supplied directly in milliseconds.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT from which this message is being sent.
        /// </param>
        /// <param name="timeoutMs">
        ///     The amount of time for which to wait for a response.  Expressed in milliseconds.
        /// </param>
        /// <returns>
        ///     The outcome of the send operation, if a response was received successfully.
        /// </returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        /// <summary>
        /// The result of sending a GetAllDomainsRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the framework result so callers get the request and response already cast to
            /// this message's types.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// The request that was sent.
            /// </summary>
            new public GetAllDomainsRequest Request
            {
                // The cast holds because the request passed to olt.Send is always this class.
                get { return (GetAllDomainsRequest)base.Request; }
            }
            /// <summary>
            /// The response for this send operation.
            /// </summary>
            new public GetAllDomainsResponse Response
            {
                // The cast holds because TrySend always supplies a GetAllDomainsResponse; on a
                // failed send this may hold no parsed reply.
                get { return (GetAllDomainsResponse)base.Response; }
            }
        }

        #region IEquatable<GetAllDomainsRequest> Members

        /// <summary>
        /// Indicates whether this instance of GetAllDomainsRequest is equal to
        /// another instance of GetAllDomainsRequest.
        /// </summary>
        /// <param name="other">An instance of GetAllDomainsRequest to compare with this one.</param>
        /// <returns>Indication of whether the instances are equal.</returns>
        public bool Equals(GetAllDomainsRequest other)
        {
            // The message has no fields, so any two non-null instances are equal.
            if (other == null)
                return false;

            return true;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the message into a sequence of bytes, using a binary writer.
        /// </summary>
        /// <param name="writer">
        ///     A binary writer object to write the resulting byte into.
        /// </param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks a message from a sequence of bytes, using a binary reader.
        /// </summary>
        /// <param name="reader">
        ///     A binary reader object to read the message's bytes from.
        /// </param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }



        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// The request has no body, so its length is always zero, which matches the empty Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            return byteLength;
        }

        #endregion

        #region ICloneable Members

        public GetAllDomainsRequest Clone()
        {
            // Nothing to copy, because the message has no fields.
            GetAllDomainsRequest clone = new GetAllDomainsRequest();
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
