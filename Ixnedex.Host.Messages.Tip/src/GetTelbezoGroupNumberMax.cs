/*
 * Sends a target port label to an OLT as message 282 and reads back that label plus a one-byte
 * group limit. A caller builds the request and calls a Send overload. The overload wraps the
 * outcome in a SendResult, which holds a fresh response and throws IDFieldMismatchException if a
 * successful reply names another port. Each type packs its fields in a fixed order that Unpack and
 * GetByteLength mirror. The response converts to a SetTelbezoGroupNumberMaxRequest carrying both
 * of its values, and the request converts to a SetTelbezoGroupNumberMaxResponse carrying its port.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using TelbezoOnuPortLabel = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel;
using IMessageRequest = Ixnedex.Host.MessageFramework.IMessageRequest;
using IMessageResponse = Ixnedex.Host.MessageFramework.IMessageResponse;
using SendMessageResponse = OltCommunicationLib.SendMessageResponse;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side of message 282. Its only field is the port label, which the setter keeps
    /// non-null.
    /// </summary>
    public sealed class GetTelbezoGroupNumberMaxRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoGroupNumberMaxRequest>
    {
        #region Fields
        private TelbezoOnuPortLabel targetPort;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new GetTelbezoGroupNumberMaxRequest.
        /// </summary>
        public GetTelbezoGroupNumberMaxRequest()
        {
            // Initialize all fields
            this.targetPort = new TelbezoOnuPortLabel();

        }

        /// <summary>
        /// Creates a new GetTelbezoGroupNumberMaxRequest using the specified data.
        /// </summary>
        /// <param name="targetPort">Must be non-null.</param>
        public GetTelbezoGroupNumberMaxRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            this.TargetPort = targetPort;
        }
        #endregion
        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.targetPort = value;
            }
        }
        #endregion
        #region IMessagePart Members
        /// <summary>
        /// Shared by the request and the response.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 282; }
        }
        #endregion // IMessagePart Members

        #region Sending
        /// <summary>
        /// Send this GetTelbezoGroupNumberMaxRequest using the standard settings of OltCommunication.
        /// </summary>
        /// <param name="olt">The OLT through which to send the request.</param>
        /// <returns>Information about the success of the send.</returns>
        public SendResult Send(global::OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response is made on each call for olt.Send to fill. Wrapping the result in
            // SendResult can throw when the reply names a different port.
            var response = new GetTelbezoGroupNumberMaxResponse();
            var result = olt.Send(this, response);
            return new SendResult(result);
        }

        /// <summary>
        /// Send this GetTelbezoGroupNumberMaxRequest using the standard settings for OltCommunication with a specified timeout.
        /// </summary>
        /// <param name="olt">The OLT through which to send the request.</param>
        /// <param name="timeout">The duration to wait before timing out.</param>
        /// <returns>Information about the success of the send.</returns>
        public SendResult Send(global::OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var response = new GetTelbezoGroupNumberMaxResponse();
            var result = olt.Send(this, response, timeout);
            return new SendResult(result);
        }

        /// <summary>
        /// Send this GetTelbezoGroupNumberMaxRequest using the standard settings for OltCommunication with a specified timeout.
        /// </summary>
        /// <param name="olt">The OLT through which to send the request.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait before timing out.</param>
        /// <returns>Information about the success of the send.</returns>
        public SendResult Send(global::OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var response = new GetTelbezoGroupNumberMaxResponse();
            var result = olt.Send(this, response, timeoutMs);
            return new SendResult(result);
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The port comparison runs only when IsSuccess is true, so a failed send is returned
            /// without the check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && // Make sure all information is valid first
                    !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! TargetPort value was {0}, is now {1}",
                        this.Request.TargetPort,
                        this.Response.TargetPort));
                }
            }

            /// <summary>
            /// The casts are valid because every Send overload pairs this request with a
            /// GetTelbezoGroupNumberMaxResponse.
            /// </summary>
            public new GetTelbezoGroupNumberMaxRequest Request
            {
                get { return (GetTelbezoGroupNumberMaxRequest)base.Request; }
            }

            public new GetTelbezoGroupNumberMaxResponse Response
            {
                get { return (GetTelbezoGroupNumberMaxResponse)base.Response; }
            }
        }
        #endregion // Sending

        #region Equality Members

        /// <summary>
        /// Equality rests on the port label alone; a null argument gives false.
        /// </summary>
        public bool Equals(GetTelbezoGroupNumberMaxRequest other)
        {
            if (other == null) { return false; }
            return
                this.TargetPort.Equals(other.TargetPort);
        }
        #endregion // Equality Members
        #region Packing

        /// <summary>
        /// The request's wire form is just the port label; Unpack fills that label in place.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
        }

        /// <summary>
        /// Equals the label's own length, since nothing else is packed.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += this.TargetPort.GetByteLength();
            return length;
        }
        public GetTelbezoGroupNumberMaxRequest Clone()
        {
            var clone = new GetTelbezoGroupNumberMaxRequest();
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Builds a Set response holding a cloned port label, so the two objects never share one
        /// label instance.
        /// </summary>
        public SetTelbezoGroupNumberMaxResponse ToSetResponse()
        {
            var converted = new SetTelbezoGroupNumberMaxResponse();
            converted.TargetPort = this.TargetPort.Clone();
            return converted;
        }
        #endregion // Packing

    }

    public sealed class GetTelbezoGroupNumberMaxResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoGroupNumberMaxResponse>
    {
        #region Fields
        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Written as one byte, so it ranges from 0 to 255. It stays 0 until Unpack or the setter
        /// changes it.
        /// </summary>
        private Byte maxGroups;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new GetTelbezoGroupNumberMaxResponse.
        /// </summary>
        public GetTelbezoGroupNumberMaxResponse()
        {
            // Initialize all fields
            this.targetPort = new TelbezoOnuPortLabel();
            this.maxGroups = 0;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The setter refuses null, so Pack, Equals and Clone can use the label without checks.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.targetPort = value;
            }
        }
        public Byte MaxGroups
        {
            get { return this.maxGroups; }
            set { this.maxGroups = value; }
        }
        #endregion
        #region IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            get { return 282; }
        }
        #endregion // IMessagePart Members
        #region Equality Members

        public bool Equals(GetTelbezoGroupNumberMaxResponse other)
        {
            if (other == null) { return false; }
            return
                this.TargetPort.Equals(other.TargetPort) &&
                this.MaxGroups.Equals(other.MaxGroups);
        }
        #endregion // Equality Members
        #region Packing

        /// <summary>
        /// The layout is the port label followed by one byte for MaxGroups. Unpack reads in that
        /// order, and GetByteLength adds 1 for the byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            writer.Write(this.MaxGroups);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
            // Reads exactly one byte, matching the single byte Pack writes.
            this.MaxGroups = reader.ReadByte();
        }

        /// <summary>
        /// For example, a label that packs to 3 bytes gives 3 + 1 = 4.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += this.TargetPort.GetByteLength();
            length += 1; // maxGroups
            return length;
        }
        /// <summary>
        /// Deep copy: the label is cloned and the byte is copied by value.
        /// </summary>
        public GetTelbezoGroupNumberMaxResponse Clone()
        {
            var clone = new GetTelbezoGroupNumberMaxResponse();
            clone.TargetPort = this.TargetPort.Clone();
            clone.MaxGroups = this.MaxGroups;
            return clone;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Copies a cloned port label and the MaxGroups byte into a new Set request.
        /// </summary>
        public SetTelbezoGroupNumberMaxRequest ToSetRequest()
        {
            var converted = new SetTelbezoGroupNumberMaxRequest();
            converted.TargetPort = this.TargetPort.Clone();
            converted.MaxGroups = this.MaxGroups;
            return converted;
        }
        #endregion // Packing

    }
}
