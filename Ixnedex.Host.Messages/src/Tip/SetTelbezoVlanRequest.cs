using System;
using System.IO;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///   Tip message SetTelbezoVlan.
    /// </summary>
    public class SetTelbezoVlanRequest : GetTelbezoVlanResponseBase, IMessageRequest, IEquatable<SetTelbezoVlanRequest>
    {
        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="SetTelbezoVlanRequest"/> class.
        /// </summary>
        public SetTelbezoVlanRequest()
        {
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="SetTelbezoVlanRequest"/> class.
        /// </summary>
        /// <param name="targetPort">The target telbezo port to get the VLAN configuration of.</param>
        /// <param name="config">The list of VLANs to set.</param>
        public SetTelbezoVlanRequest(TelbezoOnuPortLabelBase targetPort, TelbezoOnuPortVlanTlv config)
            : this()
        {
            // A null argument throws from the setter; the defaults stand until then.
            TargetPort = targetPort;
            Config = config;
        }


#region IMessagePart Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        ushort IMessagePart.MessageID
        {
            // The ID 0x0111 is shared by request and response.
            get { return 0x0111; }
        }

#endregion

#region Send Methods

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A SendResult is built only for a reply whose TargetPort matches the request on
            // success, since a mismatch throws from its constructor.
            return new SendResult(olt.Send(this, new SetTelbezoVlanResponse()));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // ThrowErrorExceptions adds the throw for a failed send; an ID mismatch has already
            // thrown in TrySend.
            SendResult result = this.TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeout">maximum time to wait for a response.</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload except that the wait is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new SetTelbezoVlanResponse(), timeout));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeout">maximum time to wait for a response.</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeoutMs">maximum time to wait for a response in milliseconds.</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new SetTelbezoVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeoutMs">maximum time to wait for a response in milliseconds.</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }
#endregion


#region SendResult Properties

        /// <summary>
        ///   Container object for both the <see cref="SendResult"/> and an
        ///   instance of <see cref="SetTelbezoVlanResponse"/>.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            ///   Internal constructor.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only the port ID is compared, and only on success; the VLAN config in the reply
                // is not checked against the request.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            ///   Gets the request message that was sent.
            /// </summary>
            public new SetTelbezoVlanRequest Request
            {
                // The cast holds because TrySend always passes this request.
                get { return (SetTelbezoVlanRequest)base.Request; }
            }

            /// <summary>
            ///   Gets the response returned.
            /// </summary>
            public new SetTelbezoVlanResponse Response
            {
                // The cast holds because TrySend always supplies a SetTelbezoVlanResponse.
                get { return (SetTelbezoVlanResponse)base.Response; }
            }
        }
#endregion

#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(SetTelbezoVlanRequest other)
        {
            if ((object)other == null) { return false; }
            // This class declares no fields, so equality is the base's comparison of port and
            // config.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This class adds nothing on the wire: the layout is the get-response layout, port
            // followed by the VLAN TLV.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public override int GetByteLength()
        {
            int length = 0;

            // No fields of its own, so the length equals the base length.
            length += base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        public SetTelbezoVlanRequest Clone()
        {
            SetTelbezoVlanRequest clone = new SetTelbezoVlanRequest();
            // The casts are needed because the abstract types' Clone returns object. Both parts
            // are cloned so the copy shares no mutable object with the original.
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.Config = (Structures.TelbezoOnuPortVlanTlv)Config.Clone();
            return clone;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        public GetTelbezoVlanResponse ToGetResponse()
        {
            // The get response is built from clones, so changing it later does not change this
            // request.
            GetTelbezoVlanResponse response = new GetTelbezoVlanResponse();
            response.TargetPort = (Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            response.Config = (Structures.TelbezoOnuPortVlanTlv)Config.Clone();
            return response;
        }
    }
}
