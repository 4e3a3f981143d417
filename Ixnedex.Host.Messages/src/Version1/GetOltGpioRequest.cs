/*
 * Wraps a GPIO pin read request around GetOltGpioRequestBase, which supplies PinIdx and does the
 * packing, unpacking, sizing and base equality. The TrySend overloads pass this request and a
 * fresh GetOltGpioResponse to OltCommunication.Send and wrap the outcome in SendResult. SendResult
 * checks that a successful reply echoes the same PinIdx. The Send overloads then call
 * ThrowErrorExceptions on that result. Clone and ToSetResponse each copy PinIdx into a new object.
 */
using System;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltGpioRequest : GetOltGpioRequestBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetOltGpioRequest>
    {
        public GetOltGpioRequest()
            : base()
        {
        }

        public GetOltGpioRequest(
            Byte pinIdx)
            : this()
        {
            this.PinIdx = pinIdx;
        }

        /// <summary>
        /// The message ID is exposed only through an explicit IMessagePart implementation, so
        /// callers reach it through that interface rather than as a public member of this class.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)0x48; } }

        public GetOltGpioRequest.SendResult TrySend(OltCommunication olt)
        {
            // Each send creates a new, empty response object for olt.Send to fill; the untimed,
            // TimeSpan and millisecond overloads differ only in which Send overload they call.
            return new GetOltGpioRequest.SendResult(olt.Send(this, new GetOltGpioResponse()));
        }

        public GetOltGpioRequest.SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions on the result, so errors carried in
            // the result become exceptions while a successful result is returned as is.
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltGpioRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOltGpioRequest.SendResult(olt.Send(this, new GetOltGpioResponse(), timeout));
        }

        public GetOltGpioRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltGpioRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new GetOltGpioRequest.SendResult(olt.Send(this, new GetOltGpioResponse(), timeoutMs));
        }

        public GetOltGpioRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The echo check runs only on success, and it runs inside the constructor, so
                // TrySend itself can throw IDFieldMismatchException. Example: a request for pin 3
                // answered with PinIdx 5 throws "ID field mismatch! PinIdx value was 3, is now 5".
                if (this.IsSuccess)
                {
                    if (!this.Request.PinIdx.Equals(this.Response.PinIdx))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! PinIdx value was {0}, is now {1}", this.Request.PinIdx, this.Response.PinIdx));
                    }

                }
            }

            /// <summary>
            /// These hide the base properties with typed versions; the casts assume the wrapped
            /// result carries the GetOltGpioRequest and GetOltGpioResponse that TrySend handed to
            /// olt.Send.
            /// </summary>
            public new GetOltGpioRequest Request { get { return (GetOltGpioRequest)base.Request; } }
            public new GetOltGpioResponse Response { get { return (GetOltGpioResponse)base.Response; } }
        }

        public bool Equals(GetOltGpioRequest other)
        {
            // A null argument is unequal; otherwise the result rests entirely on the base type's
            // comparison, since this class declares no fields of its own.
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            return true;
        }

        /// <summary>
        /// Serializes the object to the byte stream, formatted correctly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Deseralizes the object from the byte stream.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the object cannot be succesfully deserialized.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			base.Unpack(reader);
        }

        /// <summary>
        /// Measures the number of bytes required to serialize the object.
        /// </summary>
        public override Int32 GetByteLength()
        {
            // No fields are added here, so the length is exactly what the base reports.
            Int32 length = base.GetByteLength();
            return length;
        }

        public GetOltGpioRequest Clone()
        {
            GetOltGpioRequest clone = new GetOltGpioRequest();
            // PinIdx is the only value copied into the fresh instance, matching the single
            // constructor parameter.
            clone.PinIdx = this.PinIdx;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Produces a corresponding set message with the same field values.
        /// </summary>
        /// <returns>The generated set message.</returns>
        public SetOltGpioResponse ToSetResponse()
        {
            SetOltGpioResponse result = new SetOltGpioResponse();
            result.PinIdx = this.PinIdx;
            return result;
        }
    }
}
