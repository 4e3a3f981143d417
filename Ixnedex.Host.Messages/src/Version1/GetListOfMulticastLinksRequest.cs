using System;
using System.Linq;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a strongly typed request for GetListOfMulticastLinks.
    /// </summary>
    /// <remarks>This class is suitable for direct use.  Inherit from this class only if you must override default
    /// message behavior.</remarks>
    public class GetListOfMulticastLinksRequest : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageRequest, System.ICloneable, System.IEquatable<GetListOfMulticastLinksRequest>
    {
  

        /// <summary>
        /// Initializes a new instance of the <see cref="GetListOfMulticastLinksRequest"/> class.
        /// </summary>
        public GetListOfMulticastLinksRequest()
            : base()
        {
             
             
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                // This message ID is what the OLT uses to tell which request it has received.
                return Ixnedex.Host.Messages.Version1.MessageIDMap.GetListOfMulticastLinksRequest;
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
            return new SendResult(olt.Send(this, new GetListOfMulticastLinksResponse()));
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
            return new SendResult(olt.Send(this, new GetListOfMulticastLinksResponse(), timeout));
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
            return new SendResult(olt.Send(this, new GetListOfMulticastLinksResponse(), timeoutMs));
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
        /// Determines if this instance of <c>GetListOfMulticastLinksRequest</c> is equal to another.
        /// </summary>
        /// <param name="other">The instance to test equality with.</param>
        /// <returns><c>true</c> if all field values are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(GetListOfMulticastLinksRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // With no fields to compare, any non-null instance is equal.
            return true;
        }

        /// <summary>
        /// Packs this message into the output stream.
        /// </summary>
        /// <param name="writer">The BinaryWriter to send output to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks this message from an input stream.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the length of the packed version of the message.
        /// </summary>
        /// <returns>The number of bytes that would be initialized if either <c>Pack</c> or
        /// <c>UnpackFrom</c> were used on this instance.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Zero bytes, matching the empty Pack and Unpack.
            return length;
        }
        /// <summary>
        /// Initializes a new instance of <c>GetListOfMulticastLinksRequest</c> with the values
        /// of this instance.
        /// </summary>
        /// <returns>A <c>GetListOfMulticastLinksRequest</c> with the same field values.</returns>
        public GetListOfMulticastLinksRequest Clone()
        {
            GetListOfMulticastLinksRequest result = new GetListOfMulticastLinksRequest();
            // There are no fields to copy, so a fresh instance is a complete copy.
            return result;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Represents a wrapper for response data from an OLT.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Unlike keyed requests, there is no ID field to check against the response.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
            }

            /// <summary>
            /// Gets the parsed version of the request message.
            /// </summary>
            public new GetListOfMulticastLinksRequest Request
            {
                get
                {
                    // This cast holds because only this class's TrySend builds a SendResult,
                    // always passing this request.
                    return (GetListOfMulticastLinksRequest)base.Request;
                }
            }
            /// <summary>
            /// Gets the parsed version of the response message.
            /// </summary>
            /// <remarks>If the message was successfully sent, this will be non-<c>null</c>.</remarks>
            public new GetListOfMulticastLinksResponse Response
            {
                get
                {
                    // The cast holds because TrySend always supplies a
                    // GetListOfMulticastLinksResponse; the value is null when no response was
                    // parsed.
                    return (GetListOfMulticastLinksResponse)base.Response;
                }
            }
        }
    }
}
