/*
 * Implements the set request for an ONU port's VLAN settings, message ID 273, by reusing the get
 * response layout of a port label plus a VLAN TLV. Send and TrySend pass it to an OltCommunication
 * together with a new SetTelbezoOnuPortVlanResponse to fill. They wrap the outcome in a SendResult
 * that checks the echoed TargetPort. Send differs from TrySend only by calling
 * ThrowErrorExceptions before returning. Clone and ToGetResponse build new objects from Clone()
 * results of the fields; ToGetResponse yields the get response holding the same values.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Version = Ixnedex.Host.MessageFramework.Version;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetTelbezoOnuPortVlanRequest
        : GetTelbezoOnuPortVlanResponseBase
        , IMessageRequest
        , IEquatable<SetTelbezoOnuPortVlanRequest>
    {
        public SetTelbezoOnuPortVlanRequest()
        {
        }

        public SetTelbezoOnuPortVlanRequest(Structures.TelbezoOnuPortLabel targetPort,
            Structures.TelbezoOnuPortVlanTlv config)
            : this()
        {
            // Both go through the property setters, so a null port or TLV throws
            // ArgumentNullException.
            TargetPort = targetPort;
            Config = config;
        }

        #region Information properties

        ushort IMessagePart.MessageID { get { return 273; } }

        #endregion

        #region Sending Helpers

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success the reply must name the same port; a mismatch throws
                // IDFieldMismatchException from the constructor, so TrySend can throw here too.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// Typed views over the base properties; the casts match this request type and the
            /// fresh response object that TrySend hands to the OLT.
            /// </summary>
            public new SetTelbezoOnuPortVlanRequest Request
            {
                get
                {
                    return (SetTelbezoOnuPortVlanRequest)base.Request;
                }
            }

            public new SetTelbezoOnuPortVlanResponse Response
            {
                get
                {
                    return (SetTelbezoOnuPortVlanResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Leaves error results for the caller to inspect instead of throwing them.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoOnuPortVlanResponse()));
        }

        /// <summary>
        /// Same as TrySend, but ThrowErrorExceptions turns an unsuccessful result into an exception
        /// before it is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        /// <summary>
        /// The TimeSpan and millisecond overloads differ only in how the timeout is passed to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
            TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoOnuPortVlanResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt,
            TimeSpan timeout)
        {
            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        public SendResult TrySend(OltCommunication olt,
            int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoOnuPortVlanResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt,
            int timeoutMs)
        {
            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        #endregion

        #region Packing methods

        /// <summary>
        /// Equality is the base check on TargetPort and Config.
        /// </summary>
        public bool Equals(SetTelbezoOnuPortVlanRequest other)
        {
            if (other == null) { return false; }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// The size is the base size: 8 label bytes plus the TLV's own length.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        public SetTelbezoOnuPortVlanRequest Clone()
        {
            SetTelbezoOnuPortVlanRequest clone = new SetTelbezoOnuPortVlanRequest();
            clone.TargetPort = TargetPort.Clone();
            // The cloned TLV is cast back to the TLV base type before assignment, and the setter
            // rejects a null result.
            clone.Config = (Structures.TelbezoOnuPortVlanTlv)Config.Clone();
            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Assigns Clone() results of TargetPort and Config to the new get response rather than
        /// handing over this request's own field objects.
        /// </summary>
        public GetTelbezoOnuPortVlanResponse ToGetResponse()
        {
            GetTelbezoOnuPortVlanResponse converted = new GetTelbezoOnuPortVlanResponse();
            converted.TargetPort = TargetPort.Clone();
            converted.Config = (Structures.TelbezoOnuPortVlanTlv)Config.Clone();
            return converted;
        }
    }
}
