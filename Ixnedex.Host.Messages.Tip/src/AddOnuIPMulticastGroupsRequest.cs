using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request to manage ONU multicast groups.
    /// </summary>
    public sealed class AddOnuIPMulticastGroupsRequest :
        PackableBase,
        IMessageRequest,
        IEquatable<AddOnuIPMulticastGroupsRequest>
    {
        private MacAddress onu;
        private BoundedList<OnuMulticastGroupConfig> groups;

        /// <summary>
        /// Message Class constructor.  Ensures the object is fully
        /// initialized.
        /// </summary>
        public AddOnuIPMulticastGroupsRequest()
            : base()
        {
            onu = new MacAddress();
            groups = new BoundedList<OnuMulticastGroupConfig>();
        }

        /// <summary>
        /// Initializes a new instance of the AddOnuIPMulticastGroupsRequest
        /// class with the specified field values.
        /// </summary>
        /// <param name="onu">Initial value for Onu.</param>
        /// <param name="groups">Initial value for Groups.</param>
        public AddOnuIPMulticastGroupsRequest(
            MacAddress onu,
            IEnumerable<OnuMulticastGroupConfig> groups)
            : this()
        {
            Onu = onu;
            // The groups are appended after the empty list is made by the default constructor, so
            // the list keeps its default entry bounds.
            Groups.AddRange(groups);
        }

        /// <summary>
        /// Target ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onu = value;
            }
        }

        /// <summary>
        /// Number of elements in Groups.
        /// </summary>
        public byte GroupsCount
        {
            get
            {
                return (byte)Groups.Count;
            }
        }

        /// <summary>
        /// ONU multicast groups.
        /// </summary>
        public BoundedList<OnuMulticastGroupConfig> Groups
        {
            get
            {
                return groups;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Swapping in a list with other bounds would let Groups leave the limits every new
                // instance starts with, so such a list is refused.
                if (value.MinimumEntries != groups.MinimumEntries ||
                    value.MaximumEntries != groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                groups = value;
            }
        }

        /// <summary>
        /// Gets the message ID this object corresponds to.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 495;
            }
        }

        /// <summary>
        /// Send this request to an OLT and returns the associated
        /// response.  Equivalent to calling olt.Send(request, response).
        /// </summary>
        /// <param name="olt">OLT to send request to.</param>
        /// <returns>Result of the transaction.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new empty response is handed over to be filled by the exchange; SendResult then
            // checks that its ONU matches the request's.
            return new SendResult(olt.Send(this, new AddOnuIPMulticastGroupsResponse()));
        }

        /// <summary>
        /// Send this request to an OLT and returns the associated
        /// response.  Equivalent to calling olt.Send(request, response, timeout).
        /// </summary>
        /// <param name="olt">OLT to send request to.</param>
        /// <param name="timeout">Timeout for communications.</param>
        /// <returns>Result of the transaction.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastGroupsResponse(), timeout));
        }

        /// <summary>
        /// Send this request to an OLT and returns the associated
        /// response.  Equivalent to calling olt.Send(request, response, timeoutMs).
        /// </summary>
        /// <param name="olt">OLT to send request to.</param>
        /// <param name="timeoutMs">Timeout for communications, in milliseconds.</param> 
        /// <returns>Result of the transaction.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastGroupsResponse(), timeoutMs));
        }

        /// <summary>
        /// Performs an equality comparison of the object against another.
        /// </summary>
        /// <param name="other">Object to compare against.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(AddOnuIPMulticastGroupsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return
                Onu.Equals(other.Onu) &&
                Groups.EntriesEqual(other.Groups);
        }

        /// <summary>
        /// Pack the object into the given binary writer.
        /// </summary>
        /// <param name="writer">Destination for message bytes.</param>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            // The count byte comes from GroupsCount, so it wraps for lists of 256 entries or more
            // while every entry is still written.
            writer.Write(GroupsCount);
            for (int i = 0; i < Groups.Count; ++i)
            {
                Groups[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks the object from the given binary reader.
        /// </summary>
        /// <param name="reader">Source for message bytes.</param>       
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
            byte groupsCount = default(byte);
            groupsCount = reader.ReadByte();
            Groups.Clear();
            // Entries are read until the list holds the count given by the prefix byte; a count of
            // zero reads nothing beyond it.
            while (Groups.Count < groupsCount)
            {
                OnuMulticastGroupConfig item = new OnuMulticastGroupConfig();
                item.Unpack(reader);
                Groups.Add(item);
            }
        }

        /// <summary>
        /// Calculate the minimum length of a byte array that can hold this message.
        /// </summary>
        /// <returns>Minimum length of a byte array that can hold this message.</returns>
        public int GetByteLength()
        {
            int length = 0;
            // Six bytes for the ONU MAC address and one count byte, then each entry's own length;
            // two entries of 5 bytes each would give 17.
            length += 6;
            length += sizeof(byte);
            for (int i = 0; i < Groups.Count; ++i)
            {
                length += Groups[i].GetByteLength();
            }

            return length;
        }

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        /// <returns>Deep copy of this object.</returns>
        public AddOnuIPMulticastGroupsRequest Clone()
        {
            AddOnuIPMulticastGroupsRequest obj = new AddOnuIPMulticastGroupsRequest();
            obj.Onu = Onu.Clone();
            obj.Groups = Groups.Clone();
            return obj;
        }

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        /// <returns>Deep copy of this object.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Create a response object from the values contained in this
        /// object.
        /// </summary>
        /// <returns>GetOnuIPMulticastGroupsResponse</returns>
        public GetOnuIPMulticastGroupsResponse ToGetResponse()
        {
            GetOnuIPMulticastGroupsResponse obj = new GetOnuIPMulticastGroupsResponse();
            obj.Onu = Onu.Clone();
            obj.Groups = Groups.Clone();
            return obj;
        }

        /// <summary>
        /// Create a request object from the values contained in this
        /// object.
        /// </summary>
        /// <returns>DeleteOnuIPMulticastGroupsRequest</returns>
        public DeleteOnuIPMulticastGroupsRequest ToDeleteRequest()
        {
            DeleteOnuIPMulticastGroupsRequest obj = new DeleteOnuIPMulticastGroupsRequest();
            obj.Onu = Onu.Clone();
            obj.Groups = Groups.Clone();
            return obj;
        }

        /// <summary>
        /// Result of a transaction with an OLT.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SendResult"/> class from an existing instance.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <exception cref="IDFieldMismatchException"/>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only when the exchange succeeded, so a failed exchange never
                // throws here even though its Response may not hold a usable ONU.
                if (this.IsSuccess)
                {
                    // A reply naming a different ONU from the one the request targeted is refused
                    // with IDFieldMismatchException, which the constructor throws.
                    if (!this.Request.Onu.Equals(this.Response.Onu))
                    {
                        throw new IDFieldMismatchException(string.Format(
                            "ID field mismatch! Onu value was {0}, is now {1}",
                            this.Request.Onu, this.Response.Onu));
                    }
                }
            }

            /// <summary>
            /// Request for this transaction.
            /// </summary>
            public new AddOnuIPMulticastGroupsRequest Request
            {
                get
                {
                    // The cast relies on Send having built this result from an
                    // AddOnuIPMulticastGroupsRequest.
                    return (AddOnuIPMulticastGroupsRequest)base.Request;
                }
            }

            /// <summary>
            /// Response for this transaction.
            /// </summary>
            public new AddOnuIPMulticastGroupsResponse Response
            {
                get
                {
                    return (AddOnuIPMulticastGroupsResponse)base.Response;
                }
            }
        }
    }
}
