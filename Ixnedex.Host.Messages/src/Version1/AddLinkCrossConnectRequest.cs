using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for message 0x001C; every field and its wire layout come from the base, so this
    /// class adds only sending, cloning and conversion.
    /// </summary>
    public class AddLinkCrossConnectRequest : AddLinkCrossConnectRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddLinkCrossConnectRequest>
    {
        #region Helper Types

        /// <summary>
        /// Contains the result of sending an request from AddLinkCrossConnectRequest
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, because a failed send may carry no response
                // to compare against.
                if (IsSuccess)
                {
                    var response = Response;
                    var request = Request;
                    // The head-end must echo TargetLink; a different link means the reply belongs
                    // to another request, so construction throws rather than returning a
                    // mismatched result.
                    if (!request.TargetLink.Equals(response.TargetLink))
                    {
                        var message = String.Format("ID field mismatch! TargetLink value was {0}, is now {1}", request.TargetLink, response.TargetLink);
                        // This throws even from TrySend, so a mismatch is never reported through
                        // the result object.
                        throw new IDFieldMismatchException(message);
                    }
                }
            }
            
            /// <summary>
            /// Gets the outbound packet sent with this result
            /// </summary>
            public new AddLinkCrossConnectRequest Request
            {
                get { return (AddLinkCrossConnectRequest)base.Request; }
            }

            /// <summary>
            /// Gets the inbound packet received on this result
            /// </summary>
            public new AddLinkCrossConnectResponse Response
            {
                get { return (AddLinkCrossConnectResponse)base.Response; }
            }
        }

        #endregion

        /// <summary>
        ///  Default constructor.
        /// </summary>
        public AddLinkCrossConnectRequest()
        {}
        /// <summary>
        ///  Constructor with all non-flag fields.
        /// </summary>
        /// <param name="targetLink">
        /// Link to connect to another link
        /// </param>
        /// /// <param name="crossConnected">
        /// Link to cross connect to
        /// </param>
        public AddLinkCrossConnectRequest(LogLink targetLink, LogLink crossConnected)
            :this()
        {
            TargetLink = targetLink;
            CrossConnected = crossConnected;
        }

        /// <summary>
        /// Must match the descriptor's 0x001C and the response's ID, or the reply would not pair
        /// with this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x001C; } }


        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <returns>A SendResult, containing the OLT response, if any</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed in for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse()));
        }

        /// <summary>
        /// Sends this message to the given OLT, and throws an exception if the call fails.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <returns>A SendResult, containing the OLT response</returns>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Send differs from TrySend only by raising the result's error exceptions here.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeout">The amount of time to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response, if any</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the given OLT.  This call will fail with an exception if the call fails.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeout">The amount of time to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response, if any</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///  Tests equality of two AddLinkCrossConnectRequest packets
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether or not the packets are identical.</returns>
        public Boolean Equals(AddLinkCrossConnectRequest other)
        {
            if(ReferenceEquals(other, null)) return false;
            // Only the base compares fields; the null check keeps a null argument from reaching
            // it.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack the content of the struct into the provided stream.
        /// </summary>
        /// <param name="writer">Where the buffer is written to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the content of the struct from a provided buffer.
        /// </summary>
        /// <param name="reader">Where the buffer is read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes required to store this packet.
        /// </summary>
        /// <returns>The number of bytes required to store this packet</returns>
        public override int GetByteLength()
        {
            int currentLength = base.GetByteLength();

            // Nothing is added beyond the base fields, so the length is the base length.
            return currentLength + 0;
        }
        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this instance.
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public new AddLinkCrossConnectRequest Clone()
        {
            var theClone = new AddLinkCrossConnectRequest();
            // TargetLink and CrossConnected must be non-null here, since Clone is called on them
            // directly.
            theClone.TargetLink = TargetLink.Clone();
            theClone.CrossConnected = CrossConnected.Clone();
            // The flag is copied too, so a clone packs the same optional CrossConnected as the
            // source.
            theClone.HasCrossConnected = HasCrossConnected;

            return theClone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Clones this instance to a DeleteLinkCrossConnectRequest instance.
        /// </summary>
        public DeleteLinkCrossConnectRequest ToDeleteRequest()
        {
            // HasCrossConnected is not copied, so the delete request keeps its own default for the
            // flag.
            var theClone = new DeleteLinkCrossConnectRequest();
            theClone.TargetLink = TargetLink.Clone();
            theClone.CrossConnected = CrossConnected.Clone();
            
            return theClone;
        }

        /// <summary>
        /// Clones this instance to a GetLinkCrossConnectResponse instance.
        /// </summary>
        public GetLinkCrossConnectResponse ToGetResponse()
        {
            var theClone = new GetLinkCrossConnectResponse();
            theClone.TargetLink = TargetLink.Clone();
            theClone.CrossConnected = CrossConnected.Clone();
            
            return theClone;
        }
    }
}
