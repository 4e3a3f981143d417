using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request to add pre-defined PPPoE entries to OLT PPPoE tables. Since 2.3.0 plan.
    /// </summary>
    public class AddPppoeEntriesRequest : GetPppoeEntriesResponseBase, IMessageRequest, IEquatable<AddPppoeEntriesRequest>, ICloneable
    {
        /// <summary>
        /// Default constructor for a Request to add pre-defined PPPoE entries to OLT PPPoE tables. Since 2.3.0 plan.
        /// </summary>
        public AddPppoeEntriesRequest() : base()
        {
        }

        /// <summary>
        /// Constructor for a Request to add pre-defined PPPoE entries to OLT PPPoE tables. Since 2.3.0 plan.
        /// </summary>
        /// <param name="entries">Up to 250 destination entries.</param>
        public AddPppoeEntriesRequest(ushort destID, IEnumerable<DestPppoeEntry> entries)
            : this()
        {
            // Same as the base constructor but chained through this class's own default
            // constructor; the entries keep the default list's bounds.
            this.DestID = destID;
            this.Entries.AddRange(entries);
        }

        /// <summary>
        /// Constructor for a Request to add pre-defined PPPoE entries to OLT PPPoE tables. Since 2.3.0 plan.
        /// </summary>
        /// <param name="entries">Up to 250 destination entries.</param>
        public AddPppoeEntriesRequest(ushort destID, params DestPppoeEntry[] entries)
            : this()
        {
            this.DestID = destID;
            this.Entries.AddRange(entries);
        }

        #region IMessagePart Members

        /// <summary>
        /// Both the request and its response use the ID 2 &lt;&lt; 8 | 48 = 560 (0x0230), so the ID
        /// alone does not tell them apart.
        /// </summary>
        ushort IMessagePart.MessageID 
        {
            get
            {
                // The high byte is 2 and the low byte is 48.
                return (ushort)(2 << 8 | 48);
            }
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Class containing the result of a request send.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Checks the DestID only when the send succeeded; a failed send is built without this
            /// check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    // The response must echo the request's DestID. A different value throws at
                    // construction, so the caller never receives a mismatched result.
                    if (!this.Request.DestID.Equals(this.Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
                    }
                }
            }

            /// <summary>
            /// Get the request associated with this send.
            /// </summary>
            new public AddPppoeEntriesRequest Request
            {
                // These casts hold because every TrySend pairs this request with a new
                // AddPppoeEntriesResponse.
                get { return (AddPppoeEntriesRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response from the module. 
            /// </summary>
            /// <exception cref="MissingMessageException">
            /// Thrown if no response was received.
            /// </exception>
            new public AddPppoeEntriesResponse Response
            {
                get { return (AddPppoeEntriesResponse)base.Response; }
            }

        }


        /// <summary>
        /// Attempts to send the request using the given interface to the OLT, and returns an object with the results of the send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication"/> to send the request on.</param>
        /// <returns>An AddPppoeEntriesRequest.SendResult indicating the result of sending the request.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed on each send for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new AddPppoeEntriesResponse()));
        }


        /// <summary>
        /// Attempts to send the request using the given interface to the OLT, blocks for the response, and returns an object with the results of the send.
        /// Throws exceptions if an error occurs processing the send, but does not throw errors for received error responses.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication"/> to send the request on.</param>
        /// <returns>An AddPppoeEntriesRequest.SendResult indicating the result of sending the request.</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingMessageException">Thrown if no response is received.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.BadMessageFormatException">Thrown if the response cannot be unpacked correctly.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingBytesException">Thrown if fewer bytes than expected are present for unpacking.</exception>
        /// <exception cref="System.IO.IOException">Thrown if the underlying request/response connection experiences an error. Versions &lt; 5.50 will throw ApplicationExceptions.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so errors in the send itself
            // surface as exceptions while a received error response does not.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Attempts to send the request using the given interface to the OLT, blocks for the response, and returns an object with the results of the send.
        /// A MissingMessageException is thrown if no response is received.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication"/> to send the request on.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response.</param>
        /// <returns>An AddPppoeEntriesRequest.SendResult indicating the result of sending the request.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // This overload passes the TimeSpan timeout on to the send.
            return new SendResult(olt.Send(this, new AddPppoeEntriesResponse(), timeout));
        }


        /// <summary>
        /// Attempts to send the request using the given interface to the OLT, blocks for the response, and returns an object with the results of the send.
        /// A MissingMessageException is thrown if no response is received.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication"/> to send the request on.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response.</param>
        /// <returns>An AddPppoeEntriesRequest.SendResult indicating the result of sending the request.</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingMessageException">Thrown if no response is received.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.BadMessageFormatException">Thrown if the response cannot be unpacked correctly.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingBytesException">Thrown if fewer bytes than expected are present for unpacking.</exception>
        /// <exception cref="System.IO.IOException">Thrown if the underlying request/response connection experiences an error. Versions &lt; 5.50 will throw ApplicationExceptions.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Attempts to send the request using the given interface to the OLT, blocks for the response, and returns an object with the results of the send.
        /// A MissingMessageException is thrown if no response is received.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication"/> to send the request on.</param>
        /// <param name="timeoutMs">The maximum amount of time in milliseconds to wait for a response.</param>
        /// <returns>An AddPppoeEntriesRequest.SendResult indicating the result of sending the request.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // This overload passes the timeout in milliseconds on to the send.
            return new SendResult(olt.Send(this, new AddPppoeEntriesResponse(), timeoutMs));
        }


        /// <summary>
        /// Attempts to send the request using the given interface to the OLT, blocks for the response, and returns an object with the results of the send.
        /// A MissingMessageException is thrown if no response is received.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication"/> to send the request on.</param>
        /// <param name="timeoutMs">The maximum amount of time in milliseconds to wait for a response.</param>
        /// <returns>An AddPppoeEntriesRequest.SendResult indicating the result of sending the request.</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingMessageException">Thrown if no response is received.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.BadMessageFormatException">Thrown if the response cannot be unpacked correctly.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MissingBytesException">Thrown if fewer bytes than expected are present for unpacking.</exception>
        /// <exception cref="System.IO.IOException">Thrown if the underlying request/response connection experiences an error. Versions &lt; 5.50 will throw ApplicationExceptions.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion





        #region Generated Equals

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(AddPppoeEntriesRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // The request adds no fields, so equality is DestID plus entries.
            return base.Equals(other);
        }
        #endregion

        #region Generated Pack

        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the same as the Get response: DestID, count, entries.
            base.Pack(writer); // Base type fields
        }
        #endregion

        #region Generated Unpack

        /// <summary>
        /// Extracts the current message part from an instance of type <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> that contains the information of the message part.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader); // Base type fields
        }
        #endregion

        #region Generated GetByteLength

        /// <summary>
        /// Returns the number of bytes required to pack the current message part.
        /// </summary>
        /// <returns>The number of bytes required to pack the current message part.</returns>
        public override int GetByteLength()
        {
            int ret = base.GetByteLength(); // Base fields
            return ret;
        }
        #endregion

        #region Generated Clone

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public AddPppoeEntriesRequest Clone()
        {
            AddPppoeEntriesRequest ret = new AddPppoeEntriesRequest();
            ret.DestID = this.DestID;
            // The list is cloned so the copy and the original do not share entry storage.
            ret.Entries = this.Entries.Clone();
            return ret;
        }

        /// <summary>
        /// Explicit implementation, so ICloneable callers get the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region Generated ToXResponse

        /// <summary>
        /// Creates a new object that is the appropriate Response type for the current Request object.
        /// </summary>
        public GetPppoeEntriesResponse ToGetResponse()
        {
            // Turns the add request into a Get response with the same DestID and the same entries,
            // copied into a cloned list.
            GetPppoeEntriesResponse ret = new GetPppoeEntriesResponse();
            ret.DestID = this.DestID;
            ret.Entries = this.Entries.Clone();
            return ret;
        }
        #endregion
    }
}
