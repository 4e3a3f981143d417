/*
 * Builds the SetPath request that writes a path's id and two endpoints to the OLT, and wraps the
 * reply in a SendResult. The Try forms return the result without checking it, while the Send forms
 * call ThrowErrorExceptions before returning. Each form comes in default, TimeSpan and millisecond
 * timeout variants. SendResult checks that a successful reply carries the same id. Packing, byte
 * length and field equality come from SetPathRequestBase unchanged.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary> Manage user-defined path labels </summary>
    public class SetPathRequest : SetPathRequestBase, IMessageRequest, IEquatable<SetPathRequest>
    {
        #region - Constructor -

        /// <summary> Default constructor for SetPathRequest </summary>
        public SetPathRequest()
        {
        }

        /// <summary> Complete Constructor for SetPathRequest </summary>
        /// <param name="id"> Path ID (OLT or host-defined) </param>
        /// <param name="endpointA"> Path endpoint A </param>
        /// <param name="endpointB"> Path endpoint B </param>
        public SetPathRequest(ushort id, global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointA, global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointB)
            : this()
        {
            Id = id;
            EndpointA = endpointA;
            EndpointB = endpointB;
        }
        #endregion

        #region - IMessagePart Explicit Static Properties -

        ushort IMessagePart.MessageID
        {
            get
            {
                // 376 is 0x0178, the same message number that SetPathDescriptor registers.
                return (ushort)(376);
            }
        }
        #endregion


        #region - TrySend -

        /// <summary>
        /// Narrows the framework's result so that Request and Response come back as SetPath types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Failed results skip this check. Because a mismatch throws from the constructor,
                // even TrySend can throw IDFieldMismatchException. For example, sending id 5 and
                // getting back 6 reports "Id value was 5, is now 6".
                if (base.IsSuccess)
                {
                    if (!Request.Id.Equals(Response.Id))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", Request.Id, Response.Id));
                }

            }

            /// <summary> Request variant of this message </summary>
            public new SetPathRequest Request
            {
                get
                {
                    return (SetPathRequest)base.Request;
                }
            }

            /// <summary> Response variant of this message </summary>
            public new SetPathResponse Response
            {
                get
                {
                    return (SetPathResponse)base.Response;
                }
            }
        }


        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh SetPathResponse goes with each send, so separate results never share a
            // response object.
            return new SendResult(olt.Send(this, new SetPathResponse()));
        }

        /// <summary>
        /// Same send as TrySend, but error results become exceptions before the result is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPathResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the TimeSpan form, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPathResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion


        #region - Explicit IEquatable Members -

        /// <summary>
        /// Adds only the null check. The field comparison belongs to SetPathRequestBase.
        /// </summary>
        public bool Equals(SetPathRequest other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }
        #endregion


        #region - Pack/Unpack -

        public override void Pack(System.IO.BinaryWriter writer)
        {

            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {

            base.Unpack(reader);
        }
        #endregion


        #region - ByteLength Accessor -

        public override int GetByteLength()
        {
            var result = base.GetByteLength();
            return result;
        }
        #endregion

        #region - Clone -

        /// <summary> Perform a deep copy of the object </summary>
        /// <returns> A copy of this object </returns>
        public SetPathRequest Clone()
        {
            // Endpoints are cloned, so the copy can change without touching this request. This
            // needs EndpointA and EndpointB to be non-null.
            var result = new SetPathRequest();
            result.Id = Id;
            result.EndpointA = EndpointA.Clone();
            result.EndpointB = EndpointB.Clone();
            return result;
        }


        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region - Converters -

        /// <summary> Convert this SetRequest to a GetResponse </summary>
        /// <returns> Same content as this </returns>
        public GetPathResponse ToGetResponse()
        {
            // SetPathDescriptor's request converter calls this. It copies Id and cloned endpoints,
            // so the result shares no endpoint objects with this request.
            var result = new GetPathResponse();

            result.Id = Id;
            result.EndpointA = EndpointA.Clone();
            result.EndpointB = EndpointB.Clone();

            return result;
        }
        #endregion
    }
}
