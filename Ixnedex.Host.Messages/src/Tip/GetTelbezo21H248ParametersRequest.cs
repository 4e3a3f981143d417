using OltCommunicationLib;
using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The GET TELBEZO 2.1 H248 stack parameters Request.
    /// Gets TELBEZO 2.1 H248 parameters from an ONU.
    /// </summary>
    public class GetTelbezo21H248ParametersRequest : GetTelbezo21H248ParametersRequestBase, IMessageRequest, IEquatable<GetTelbezo21H248ParametersRequest>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the GetTelbezo21H248ParametersRequest class.
        /// </summary>
        public GetTelbezo21H248ParametersRequest() { }

        /// <summary>
        /// Initializes a new instance of the GetTelbezo21H248ParametersRequest class.
        /// </summary>
        /// <param name="targetOnu">
        /// Target ONU MAC address.  Is the MAC address of the ONU that you are querying for TELBEZO 2.1 H248 parameters.
        /// </param>
        public GetTelbezo21H248ParametersRequest(MacAddress targetOnu)
            : this()
        {
            // The target terminal is the only request field and the ID that the response must
            // echo.
            TargetOnu = targetOnu;
        }
        #endregion

        #region Unimplemented Abstract Members From Base Class
        #region MessageID
        /// <summary>
        /// Request and response both use message ID 610, and the descriptor registers that same ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 610; } }
        #endregion
        #endregion

        #region Sending
        /// <summary>
        /// Sends this GetTelbezo21H248Parameters request to the OLT using the
        /// given OltCommunication and checks result.
        /// If successful, the results are stored in a new GetTelbezo21H248ParametersResponse instance,
        /// which is available in the SendResult.Response property.
        /// </summary>
        /// <param name="olt">The OltCommunication of the target OLT.</param>
        /// <returns>The SendResult contaning a new GetTelbezo21H248ParametersResponse instance.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is created per send, so results of earlier sends are never
            // overwritten.
            return new SendResult(olt.Send((IMessageRequest)this, new GetTelbezo21H248ParametersResponse()));
        }

        /// <summary>
        /// Sends this GetTelbezo21H248Parameters request to the OLT using the
        /// given OltCommunication and checks result.
        /// If successful, the results are stored in a new GetTelbezo21H248ParametersResponse instance,
        /// which is available in the SendResult.Response property.
        /// </summary>
        /// <param name="olt">The OltCommunication of the target OLT.</param>
        /// <returns>The SendResult contaning a new GetTelbezo21H248ParametersResponse instance.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so a failed send surfaces as an
            // exception instead of a result flag.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this GetTelbezo21H248Parameters request to the OLT using the
        /// given OltCommunication, waits for the response up to the given timeout, 
        /// and checks result.
        /// If successful, the results are stored in a new GetTelbezo21H248ParametersResponse instance,
        /// which is available in the SendResult.Response property.
        /// </summary>
        /// <param name="olt">The OltCommunication of the target OLT.</param>
        /// <param name="timeout">The time to wait for the response to arrive.</param>
        /// <returns>The SendResult contaning a new GetTelbezo21H248ParametersResponse instance.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest)this, new GetTelbezo21H248ParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends this GetTelbezo21H248Parameters request to the OLT using the
        /// given OltCommunication, waits for the response up to the given timeout, 
        /// and checks result.
        /// If successful, the results are stored in a new GetTelbezo21H248ParametersResponse instance,
        /// which is available in the SendResult.Response property.
        /// </summary>
        /// <param name="olt">The OltCommunication of the target OLT.</param>
        /// <param name="timeout">The time to wait for the response to arrive.</param>
        /// <returns>The SendResult contaning a new GetTelbezo21H248ParametersResponse instance.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this GetTelbezo21H248Parameters request to the OLT using the
        /// given OltCommunication, waits for the response up to the given timeout, 
        /// and checks result.
        /// If successful, the results are stored in a new GetTelbezo21H248ParametersResponse instance,
        /// which is available in the SendResult.Response property.
        /// </summary>
        /// <param name="olt">The OltCommunication of the target OLT.</param>
        /// <param name="timeoutMs">The time to wait for the response to arrive, in ms.</param>
        /// <returns>The SendResult contaning a new GetTelbezo21H248ParametersResponse instance.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest)this, new GetTelbezo21H248ParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this GetTelbezo21H248Parameters request to the OLT using the
        /// given OltCommunication, waits for the response up to the given timeout, 
        /// and checks result.
        /// If successful, the results are stored in a new GetTelbezo21H248ParametersResponse instance,
        /// which is available in the SendResult.Response property.
        /// </summary>
        /// <param name="olt">The OltCommunication of the target OLT.</param>
        /// <param name="timeoutMs">The time to wait for the response to arrive, in ms.</param>
        /// <returns>The SendResult contaning a new GetTelbezo21H248ParametersResponse instance.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Holds the response from the OLT when sending this request via
        /// GetTelbezo21H248ParametersRequest.TrySend(OltCommunication).
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Holds the response from the line terminal together with the request that produced
            /// it.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply is rejected if it names a different terminal than the one
                // asked for, so answers cannot be matched to the wrong request. Failed replies are
                // not checked, since their Response may be absent.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
            }

            /// <summary>
            /// The GetTelbezo21H248ParametersRequest part of the result.
            /// </summary>
            public new GetTelbezo21H248ParametersRequest Request { get { return (GetTelbezo21H248ParametersRequest)base.Request; } }
            /// <summary>
            /// The GetTelbezo21H248ParametersResponse part of the result.
            /// Only available if request is successful.
            /// Access when ready to deal with errors.
            /// </summary>
            public new GetTelbezo21H248ParametersResponse Response { get { return (GetTelbezo21H248ParametersResponse)base.Response; } }
        }
        #endregion

        #region IEquatable<GetTelbezo21H248ParametersRequest> Members
        /// <summary>
        /// The request has no fields of its own, so equality is that of the base, which holds the
        /// target terminal.
        /// </summary>
        public bool Equals(GetTelbezo21H248ParametersRequest other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Packs the request into a BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the request from a BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the byte length of the request when serialized.
        /// </summary>
        /// <returns>The byte length of the request when serialized.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members

        public new GetTelbezo21H248ParametersRequest Clone()
        {
            GetTelbezo21H248ParametersRequest clone = new GetTelbezo21H248ParametersRequest();
            // The terminal address is cloned, so changing the copy leaves this request as it was.
            clone.TargetOnu = TargetOnu.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Turns this request into a set response for the same terminal. A set response carries
        /// only the terminal, the same as a get request.
        /// </summary>
        public SetTelbezo21H248ParametersResponse ToSetResponse()
        {
            SetTelbezo21H248ParametersResponse converted = new SetTelbezo21H248ParametersResponse();
            converted.TargetOnu = TargetOnu.Clone();

            return converted;
        }
    }
}
