using System;
using System.Linq;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a strongly typed request for GetOltRstpPassThrough.
    /// </summary>
    /// <remarks>This class is suitable for direct use.  Inherit from this class only if you must override default
    /// message behavior.</remarks>
    public class GetOltRstpPassThroughRequest : GetOltRstpPassThroughRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, System.ICloneable, System.IEquatable<GetOltRstpPassThroughRequest>
    {
  

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltRstpPassThroughRequest"/> class.
        /// </summary>
        public GetOltRstpPassThroughRequest()
            : base()
        {
             
             
        }
        /// <summary>
        /// Initializes a new instance of <see cref="GetOltRstpPassThroughRequest"/> with the given
        /// field for Target.
        /// </summary>
        /// <param name="target">The value of the Target field.</param>
        public GetOltRstpPassThroughRequest(Ixnedex.Host.Messages.Version1.Structures.PortLabel target)
            : this()
        {
            // Target goes through the base property, so any checks there apply here too.
            this.Target = target;
        }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                // The OLT uses this ID to recognise the request.
                return Ixnedex.Host.Messages.Version1.MessageIDMap.GetOltRstpPassThroughRequest;
            }
        }

        /// <summary>
        /// Sends the request over the given OLT connection, waiting for a response.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        /// <returns>A <c>SendResult</c> containing the status of the OLT response.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The response object is created empty here, and the connection fills it from the
            // reply.
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughResponse()));
        }
        /// <summary>
        /// Sends the request over the given OLT connection, waiting for a response.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        /// <returns>A <c>SendResult</c> containing the status of the OLT response.</returns>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">
        /// <para>The ONU did not respond before the stated amount of time.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltCommunicationLib.OltStatusCode.Success"/>.</para>
        /// </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            // A failed status is turned into an exception only after the result is built, so
            // TrySend never throws for status alone.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request over the given OLT connection, waiting for a response.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        /// <param name="timeout">The amount of time to wait for a response.</param>
        /// <returns>A <c>SendResult</c> containing the status of the OLT response.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughResponse(), timeout));
        }

        /// <summary>
        /// Sends the request over the given OLT connection, waiting for a response.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        /// <param name="timeout">The amount of time to wait for a response.</param>
        /// <returns>A <c>SendResult</c> containing the status of the OLT response.</returns>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">
        /// <para>The ONU did not respond before the stated amount of time.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltCommunicationLib.OltStatusCode.Success"/>.</para>
        /// </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request over the given OLT connection, waiting for a response.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        /// <param name="timeoutMs">The amount of time to wait for a response in milliseconds.</param>
        /// <returns>A <c>SendResult</c> containing the status of the OLT response.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request over the given OLT connection, waiting for a response.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        /// <param name="timeoutMs">The amount of time to wait for a response in milliseconds.</param>
        /// <returns>A <c>SendResult</c> containing the status of the OLT response.</returns>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">
        /// <para>The ONU did not respond before the stated amount of time.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltCommunicationLib.OltStatusCode.Success"/>.</para>
        /// </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Determines if this instance of <c>GetOltRstpPassThroughRequest</c> is equal to another.
        /// </summary>
        /// <param name="other">The instance to test equality with.</param>
        /// <returns><c>true</c> if all field values are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(GetOltRstpPassThroughRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // All fields live on the base class, so its comparison is the whole test.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this message into the output stream.
        /// </summary>
        /// <param name="writer">The BinaryWriter to send output to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this message from an input stream.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the packed version of the message.
        /// </summary>
        /// <returns>The number of bytes that would be initialized if either <c>Pack</c> or
        /// <c>UnpackFrom</c> were used on this instance.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// Initializes a new instance of <c>GetOltRstpPassThroughRequest</c> with the values
        /// of this instance.
        /// </summary>
        /// <returns>A <c>GetOltRstpPassThroughRequest</c> with the same field values.</returns>
        public GetOltRstpPassThroughRequest Clone()
        {
            GetOltRstpPassThroughRequest result = new GetOltRstpPassThroughRequest();
            // Target is cloned so that the copy and the original never share a port label.
            result.Target = this.Target.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Initializes a new instance of <c>SetOltRstpPassThroughResponse</c> with the ID field
        /// values of this instance.
        /// </summary>
        /// <returns>A <c>SetOltRstpPassThroughResponse</c> with the same ID field values.</returns>
        public SetOltRstpPassThroughResponse ToSetResponse()
        {
            // Only Target is copied, because a write response carries just the ID field.
            SetOltRstpPassThroughResponse result = new SetOltRstpPassThroughResponse();
            result.Target = this.Target.Clone();
            return result;
        }

        /// <summary>
        /// Represents a wrapper for response data from an OLT.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The pairing check runs only on success; otherwise Response may be null.
                if (this.IsSuccess)
                {
                    // A reply for another port means request and response were paired wrongly. It
                    // throws from the constructor, so even TrySend can throw here.
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                    }
                }
            }

            /// <summary>
            /// Gets the parsed version of the request message.
            /// </summary>
            public new GetOltRstpPassThroughRequest Request
            {
                get
                {
                    return (GetOltRstpPassThroughRequest)base.Request;
                }
            }
            /// <summary>
            /// Gets the parsed version of the response message.
            /// </summary>
            /// <remarks>If the message was successfully sent, this will be non-<c>null</c>.</remarks>
            public new GetOltRstpPassThroughResponse Response
            {
                get
                {
                    return (GetOltRstpPassThroughResponse)base.Response;
                }
            }
        }
    }
}
