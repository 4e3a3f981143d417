using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  Note: Requires FW version 1.8.0.1 or newer  *  Configures FEC (forward error correction) on the PON            <p>         See Op200: IEEE Forward Error             Correction for more information and use cases.</p>
    /// </summary>
    public class SetFecConfigurationRequest : GetFecConfigurationResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetFecConfigurationRequest>
    {
        /// <summary>
        /// The request carries the full FEC configuration: the port plus both error counts,
        /// inherited unchanged from the response base.
        /// </summary>
        public SetFecConfigurationRequest() : base()
        {
            // Default property values set in the base class constructor
            return;
        }

        /// <summary>
        /// This repeats the base constructor's assignments through the same validating setters.
        /// </summary>
        public SetFecConfigurationRequest(PortLabel eponPort, byte sfecAllowedBitErrors, byte tfecAllowedBitErrors) : this()
        {
            this.EponPort = eponPort;
            this.SfecAllowedBitErrors = sfecAllowedBitErrors;
            this.TfecAllowedBitErrors = tfecAllowedBitErrors;
            return;
        }

        /// <summary>
        /// Returns the ushort MessageID value for this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // 579 must match the ID returned by SetFecConfigurationResponse and the ID passed
                // to SetFecConfigurationDescriptor.
                return 579;
            }
        }

        /// <summary>
        /// An augmentation of the basic SendMessageResponse which contains properly typed Request and Response properties
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Constructor
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The port is only compared when the send succeeded. On failure the response may
                // not be filled in, so no mismatch is raised.
                if (this.IsSuccess)
                {
                    // Check that the ID fields match
                    if (this.Request.EponPort.Equals(this.Response.EponPort) == false)
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}", this.Request.EponPort, this.Response.EponPort));
                }
            }

            public new SetFecConfigurationRequest Request
            {
                get
                {
                    // The cast holds because every TrySend overload builds the result from this
                    // request.
                    return (SetFecConfigurationRequest)base.Request;
                }
            }

            public new SetFecConfigurationResponse Response
            {
                get
                {
                    // The cast holds because every TrySend overload passes a new
                    // SetFecConfigurationResponse as the response object.
                    return (SetFecConfigurationResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>No safety or convenience wrappers are applied, and no attempt is made to catch any exceptions thrown.</p>
        /// </summary>
        public SetFecConfigurationRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is created per send, so replies never share state between
            // calls.
            return new SetFecConfigurationRequest.SendResult(olt.Send(this, new SetFecConfigurationResponse()));
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>Protective wrappers apply generic handling of standard use case errors and other conditions.     Sending this message can throw possible exceptions if it fails.</p>
        /// </summary>
        public SetFecConfigurationRequest.SendResult Send(OltCommunication olt)
        {
            // The Send overloads differ from TrySend only by calling ThrowErrorExceptions on the
            // result before returning it.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>No safety or convenience wrappers are applied, other than the timeout. No attempt is made to catch any exceptions thrown.</p>
        /// </summary>
        public SetFecConfigurationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetFecConfigurationRequest.SendResult(olt.Send(this, new SetFecConfigurationResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>Protective wrappers apply generic handling of standard use case errors and other conditions.     Sending this message can throw possible exceptions if it fails.</p>
        /// </summary>
        public SetFecConfigurationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>No safety or convenience wrappers are applied, other than the timeout. No attempt is made to catch any exceptions thrown.</p>
        /// </summary>
        public SetFecConfigurationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetFecConfigurationRequest.SendResult(olt.Send(this, new SetFecConfigurationResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>Protective wrappers apply generic handling of standard use case errors and other conditions.     Sending this message can throw possible exceptions if it fails.</p>
        /// </summary>
        public SetFecConfigurationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(SetFecConfigurationRequest other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Only base fields are compared, since this type adds no data of its own.
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is exactly the base layout: 10 bytes.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        public SetFecConfigurationRequest Clone()
        {
            SetFecConfigurationRequest other = new SetFecConfigurationRequest();
            // The port is cloned so that the copy and the original do not share a mutable
            // PortLabel.
            other.EponPort = this.EponPort.Clone();
            other.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
            other.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        // TAG: Response
        public GetFecConfigurationResponse ToGetResponse()
        {
            // This builds a Get response carrying the same values, so a successful set can stand
            // in for a read of the configuration.
            GetFecConfigurationResponse other = new GetFecConfigurationResponse();
            other.EponPort = this.EponPort.Clone();
            other.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
            other.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
            return other;
        }


    }
}
