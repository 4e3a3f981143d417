/*
 * Request for message 506: it carries one DestID and serializes it as two bytes. Its send helpers
 * pair it with a new GetIpv4StaticBindingsResponse for the communication object to fill. Each
 * TrySend overload wraps the raw result in SendResult, whose constructor checks on success that
 * the response echoed the same DestID. Each Send overload calls the matching TrySend and then
 * ThrowErrorExceptions, so errors surface as exceptions. Equals and Clone consider DestID only.
 */
#pragma warning disable 0162, 219, 162, 0168

using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv4StaticBindingsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetIpv4StaticBindingsRequest>
    {
        private UInt16 destID;

        // Constructors
        public GetIpv4StaticBindingsRequest()
        {
            destID = 0;
        }

        public GetIpv4StaticBindingsRequest(UInt16 destID) : this()
        {
            DestID = destID;
        }

        // Properties
        public UInt16 DestID {
            get {
                return destID;
            }
            set {
                // Returns early on an unchanged value, so setting the same DestID twice raises
                // PropertyChanged only once.
                if (value == DestID) {
                    return;
                }

                destID = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            // Matches the 506 passed to the descriptor and returned by the response.
            get { return 506; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetIpv4StaticBindingsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// The TimeSpan and Int32 overloads differ only in the timeout handed to olt.Send; the
        /// untimed overload leaves the timeout to that call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetIpv4StaticBindingsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetIpv4StaticBindingsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs only on success, and it throws even from TrySend because every
                // TrySend builds a SendResult. For example, a request for DestID 3 answered with
                // DestID 4 raises IDFieldMismatchException instead of returning a result.
                if (IsSuccess) {
                    if (!Request.DestID.Equals(Response.DestID)) {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}",
                            Request.DestID, Response.DestID));
                    }
                }
            }

            /// <summary>
            /// Typed views of the base Request and Response, cast on each access.
            /// </summary>
            public new GetIpv4StaticBindingsRequest Request { get { return (GetIpv4StaticBindingsRequest)base.Request; } }
            public new GetIpv4StaticBindingsResponse Response { get { return (GetIpv4StaticBindingsResponse)base.Response; } }
        }

        public bool Equals(GetIpv4StaticBindingsRequest other)
        {
            if (other == null) {
                return false;
            }

            return
                DestID.Equals(other.DestID) &&
            true;
        }

        // IMessagePart Methods
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 as two little-endian bytes, matching GetByteLength.
            writer.Write(DestID);
        }
        public override void Unpack(BinaryReader reader)
        {
            try {
                // Any read failure, such as a stream that ends early, is replaced by a
                // MessageUnpackException naming DestID, and the original exception is dropped.
                DestID = reader.ReadUInt16();
            }
            catch (Exception ex) {
                throw new MessageUnpackException("DestID");
            }
        }
        public virtual int GetByteLength()
        {
            Int32 retValue = 0;
            // DestID is the only field, so the length is always 2.
            retValue += 2;
            return retValue;
        }

        public GetIpv4StaticBindingsRequest Clone()
        {
            // Builds a new request and copies DestID through the setter.
            GetIpv4StaticBindingsRequest clone = new GetIpv4StaticBindingsRequest();
            clone.DestID = DestID;
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
