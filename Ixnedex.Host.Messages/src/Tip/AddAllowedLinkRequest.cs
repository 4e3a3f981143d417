using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Add an allowed Link(s)</summary>
    public class AddAllowedLinkRequest : GetAllowedLinksResponseBase, IMessageRequest, IEquatable<AddAllowedLinkRequest>
    {
        #region Constructors

        public AddAllowedLinkRequest()
            :base()
        {
        }

        /// <summary>
        /// The request starts with no link MACs; the given MACs are appended in order and
        /// duplicates are kept as given.
        /// </summary>
        public AddAllowedLinkRequest(PortLabel eponPort, IEnumerable<MacAddress> linkMacs)
            :this()
        {
            this.EponPort = eponPort;
            // AddRange throws if linkMacs is null, so a null sequence is rejected here rather than
            // at pack time.
            this.LinkMacs.AddRange(linkMacs);
        }

        /// <summary>
        /// The params overload lets callers write `new AddAllowedLinkRequest(port, mac1, mac2)`;
        /// with no MACs the request carries an empty list.
        /// </summary>
        public AddAllowedLinkRequest(PortLabel eponPort, params MacAddress[] linkMacs)
            :this()
        {
            this.EponPort = eponPort;
            this.LinkMacs.AddRange(linkMacs);
        }
        #endregion

        #region Send Functions

        /// <summary>
        /// Request and response share 0x0127, which is how the framework pairs this request with
        /// its response.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x0127; }
        }

        /// <summary>
        /// Sends the <see cref="AddAllowedLinkRequest"/> to the <paramref name="olt"/> and waits for a matching response.
        /// </summary>
        /// <returns>An <see cref="SendResult"/> object. Even if send was not successful (e.g. no response received), this object will be returned with <see cref="SendResult.IsSuccess"/> set to false and <see cref="SendResult.ErrorTypes"/> containing enum flags describing the result of the send </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to Send each time so the reply is decoded into a
            // new instance instead of one reused between sends.
            return new SendResult(olt.Send(this, new AddAllowedLinkResponse()));
        }

        /// <summary>
        /// Sends the <see cref="AddAllowedLinkRequest"/> to the <paramref name="olt"/> and waits for a matching response. If an error occurs, an exception is thrown.
        /// </summary>
        /// <returns>An <see cref="SendResult"/> object. Can be used to access additional information about the sent request and received response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send only adds the throw on top of TrySend, so both keep the same matching and
            // timeout behaviour.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the <see cref="AddAllowedLinkRequest"/> to the <paramref name="olt"/> and waits for a matching response.
        /// </summary>
        /// <param name="timeout">The maximum amount of time to wait for a response</param>
        /// <returns>An <see cref="SendResult"/> object. Even if send was not successful (e.g. no response received), this object will be returned with <see cref="SendResult.IsSuccess"/> set to false and <see cref="SendResult.ErrorTypes"/> containing enum flags describing the result of the send </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddAllowedLinkResponse(), timeout));
        }

        /// <summary>
        /// Sends the <see cref="AddAllowedLinkRequest"/> to the <paramref name="olt"/> and waits for a matching response. If an error occurs, an exception is thrown.
        /// </summary>
        /// <param name="timeout">The maximum amount of time to wait for a response</param>
        /// <returns>An <see cref="SendResult"/> object. Can be used to access additional information about the sent request and received response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the <see cref="AddAllowedLinkRequest"/> to the <paramref name="olt"/> and waits for a matching response.
        /// </summary>
        /// <param name="timeoutMs">The maximum number of milliseconds to wait for a response</param>
        /// <returns>An <see cref="SendResult"/> object. Even if send was not successful (e.g. no response received), this object will be returned with <see cref="SendResult.IsSuccess"/> set to false and <see cref="SendResult.ErrorTypes"/> containing enum flags describing the result of the send </returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddAllowedLinkResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the <see cref="AddAllowedLinkRequest"/> to the <paramref name="olt"/> and waits for a matching response. If an error occurs, an exception is thrown.
        /// </summary>
        /// <param name="timeoutMs">The maximum number of milliseconds to wait for a response</param>
        /// <returns>An <see cref="SendResult"/> object. Can be used to access additional information about the sent request and received response</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #region Equality Functions

        /// <summary>
        /// No fields are declared here, so equality is whatever the base compares (port and link
        /// MACs).
        /// </summary>
        public bool Equals(AddAllowedLinkRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }
        #endregion

        #region Pack Functions

        /// <summary>
        /// The wire layout comes entirely from the base; Pack, Unpack and GetByteLength must stay
        /// in step if fields are ever added here.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion

        #region Unpack Functions

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        #region Length Functions

        /// <summary>
        /// Gets the byte length when it's packed in a byte array
        /// </summary>
        /// <returns>The number of bytes when the structure would be packed</returns>
        public override int GetByteLength()
        {
            Int32 dynamicLength = base.GetByteLength();
            return dynamicLength;
        }
        #endregion

        #region Cloning Functions

        /// <summary>
        /// Create a copy of this message
        /// </summary>
        /// <returns>A copy of the current message</returns>
        public AddAllowedLinkRequest Clone()
        {
            // EponPort and LinkMacs are cloned so editing the copy never changes this request.
            AddAllowedLinkRequest copy = new AddAllowedLinkRequest();

            copy.EponPort = this.EponPort.Clone();
            copy.LinkMacs = this.LinkMacs.Clone();

            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Response/Request Creation

        /// <summary>
        /// Creates a new instance of <see cref="GetAllowedLinksResponse"/> and copies all the matching request fields into the response
        /// </summary>
        /// <returns>The converted response instance</returns>
        public GetAllowedLinksResponse ToGetResponse()
        {
            // The add request carries the same port and MAC list as a get-links response, so both
            // fields copy across directly.
            GetAllowedLinksResponse converted = new GetAllowedLinksResponse();

            converted.EponPort = this.EponPort.Clone();
            converted.LinkMacs = this.LinkMacs.Clone();
            
            return converted;
        }

        /// <summary>
        /// Creates a new instance of <see cref="DeleteAllowedLinkRequest"/> and copies all the matching request fields into the response
        /// </summary>
        /// <returns>The converted response instance</returns>
        public DeleteAllowedLinkRequest ToDeleteRequest()
        {
            // Deleting takes the same port and MAC list, so a delete request built from an add
            // undoes exactly the links it added.
            DeleteAllowedLinkRequest converted = new DeleteAllowedLinkRequest();

            converted.EponPort = this.EponPort.Clone();
            converted.LinkMacs = this.LinkMacs.Clone();
            
            return converted;
        }
        #endregion

        #region Result Class

        /// <summary>
        /// A description of the results of a <see cref="AddAllowedLinkRequest"/> send
        /// </summary>
        /// <remarks>Additional useful information about the sent request and received response can be accessed via this class</remarks>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // EponPort is the ID field: a successful reply for a different port counts as a
                // mismatch and throws, even from TrySend, since this runs in the constructor.
                if (this.IsSuccess && !this.Request.EponPort.Equals(this.Response.EponPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}", this.Request.EponPort, this.Response.EponPort));
            }

            /// <summary>
            /// These casts hold only because the response passed to Send was an
            /// AddAllowedLinkResponse.
            /// </summary>
            public new AddAllowedLinkRequest Request
            {
                get { return (AddAllowedLinkRequest)base.Request; }
            }

            public new AddAllowedLinkResponse Response
            {
                get { return (AddAllowedLinkResponse)base.Response; }
            }
        }
        #endregion
    }
}
