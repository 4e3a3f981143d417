using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set request for message 0xa4. It reuses the get-response base, so it packs the same fields:
    /// the ONU, the alternate ethertype and the two direction flags.
    /// </summary>
    public class SetOnuAdditionalVlanEthertypeRequest : GetOnuAdditionalVlanEthertypeResponseBase,
                                                        IMessageRequest,
                                                        IEquatable<SetOnuAdditionalVlanEthertypeRequest>
    {
        public SetOnuAdditionalVlanEthertypeRequest()
        { }

        public SetOnuAdditionalVlanEthertypeRequest(MacAddress onu, ushort altEthType, bool useUp, bool useDown) : this()
        {
            Onu = onu;
            AltEthType = altEthType;
            UseUp = useUp;
            UseDown = useDown;
        }

        /// <summary>
        /// This must match the ID given in SetOnuAdditionalVlanEthertypeDescriptor, which is 0xa4.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0xa4; }
        }



        /// <summary>
        /// Sends the message over the given olt communication object, using the default timeout.
        /// </summary>
        /// <param name="olt">The olt communication object to use to send the message.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed for the reply to be unpacked into. SendResult then
            // checks that the reply names the same ONU.
            return new SendResult(olt.Send(this, new SetOnuAdditionalVlanEthertypeResponse()));
        }

        /// <summary>
        /// Like TrySend but throws an exception instead returning an error.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Sends the message over the given olt communication object, at the given timeout.
        /// </summary>
        /// <param name="olt">The olt communication object to use to send the message.</param>
        /// <param name="timeout">The timeout within which to send the message.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuAdditionalVlanEthertypeResponse(), timeout));
        }

        /// <summary>
        /// Like TrySend but throws an exception instead returning an error.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Sends the message over the given olt communication object, at the given timeout.
        /// </summary>
        /// <param name="olt">The olt communication object to use to send the message.</param>
        /// <param name="timeoutMs">The timeout in milliseconds within which to send the message.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuAdditionalVlanEthertypeResponse(), timeoutMs));
        }


        /// <summary>
        /// Like TrySend but throws an exception instead returning an error.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Equality is decided entirely by the base fields, because this class adds no state of its
        /// own.
        /// </summary>
        public bool Equals(SetOnuAdditionalVlanEthertypeRequest other)
        {
            if (other == null)
                return false;

            return (base.Equals(other));
        }

        /// <summary>
        /// Packing, unpacking and length all defer to the base, so the wire layout is defined
        /// there.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int result = 0;

            result += base.GetByteLength();

            return result;
        }

        /// <summary>
        /// Provides a deep copy of the current instance.
        /// </summary>
        /// <returns>The copy of this instance.</returns>
        public SetOnuAdditionalVlanEthertypeRequest Clone()
        {
            // The ONU is cloned rather than shared, so changes to the copy do not reach this
            // request.
            var result = new SetOnuAdditionalVlanEthertypeRequest();

            result.Onu = Onu.Clone();
            result.AltEthType = AltEthType;
            result.UseUp = UseUp;
            result.UseDown = UseDown;

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Builds the get response that a successful set implies, using the same ONU, ethertype and
        /// flags. The ONU is cloned.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeResponse ToGetResponse()
        {
            var result = new GetOnuAdditionalVlanEthertypeResponse();

            result.Onu = Onu.Clone();
            result.AltEthType = AltEthType;
            result.UseUp = UseUp;
            result.UseDown = UseDown;

            return result;
        }

        /// <summary>
        /// This is built on every send. When the send succeeds it throws IDFieldMismatchException
        /// if the response names a different ONU than the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ID check only applies on success, because a failed send may carry no usable
                // response.
                if (IsSuccess)
                {
                    // Verify that everything was sent with the messages as we originally requested.
                    if (!Request.Onu.Equals(Response.Onu))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",
                            Request.Onu, Response.Onu));
                    }
                }
            }

            /// <summary>
            /// These hide the base properties so callers get typed access. The casts hold because
            /// TrySend always pairs this request with a SetOnuAdditionalVlanEthertypeResponse.
            /// </summary>
            public new SetOnuAdditionalVlanEthertypeRequest Request
            {
                get { return (SetOnuAdditionalVlanEthertypeRequest)base.Request; }
            }

            public new SetOnuAdditionalVlanEthertypeResponse Response
            {
                get { return (SetOnuAdditionalVlanEthertypeResponse)base.Response; }
            }
        }
    }
}
