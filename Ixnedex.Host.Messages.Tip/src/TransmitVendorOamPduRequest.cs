#pragma warning disable CS1591
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

#endregion

// ReSharper disable CheckNamespace
// ReSharper disable BuiltInTypeReferenceStyle

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Defines a TransmitVendorOamPduRequest data structure for the message framework.</summary> 
    /// <remarks>Don't modify this file. It has been auto-generated.</remarks>
    public sealed class TransmitVendorOamPduRequest : PackableBase, IMessageRequest, IHasByteLength, IEquatable<TransmitVendorOamPduRequest>
    {
        /// <summary>
        /// Link is the ID field; the send result checks that the response carries the same link.
        /// </summary>
        private MacAddress link;
        private BoundedList<Byte> toSend;

        // Initialize all entries to their default value for safe casting.
        /// <summary>Initializes a new instance of the TransmitVendorOamPduRequest class.</summary>
        public TransmitVendorOamPduRequest()
        {
            // Both fields start as non-null objects so Pack, Equals and Clone never have to handle
            // null.
            link = new MacAddress();
            toSend = new BoundedList<Byte>();
        }

        /// <summary>Initializes a new instance of the TransmitVendorOamPduRequest class.</summary>
        public TransmitVendorOamPduRequest(MacAddress link, IEnumerable<Byte> toSend) : this()
        {
            Link = link;
            // Items are added to the existing bounded list rather than replacing it, so its entry
            // limits stay as the constructor set them.
            ToSend.AddRange(toSend);
        }

        #region Properties

        /// <summary>Gets or sets the Link value.</summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
            }
        }

        /// <summary>Gets or sets the bounded list of ToSend values.</summary>
        public BoundedList<Byte> ToSend
        {
            get { return toSend; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same entry limits as the current one, so these
                // limits never change after construction.
                if (value.MinimumEntries != toSend.MinimumEntries || value.MaximumEntries != toSend.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                toSend = value;
            }
        }

        #endregion

        #region IMessagePart Methods

        ushort IMessagePart.MessageID => 0x004A;

        #endregion

        /// <summary>Sends over the OLT and waits for a response.</summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse()));
        }

        /// <summary>Sends over the OLT and waits for a response, monitoring the time taken.</summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeout));
        }
        
        /// <summary>Sends over the OLT and waits for a response, monitoring the time taken.</summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeoutMs));
        }

        #region IEquatable<TransmitVendorOamPduRequest> Overrides

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        public bool Equals(TransmitVendorOamPduRequest other)
        {
            if (other == null)
                return false;

            // The frames are compared entry by entry, so two requests holding equal bytes in
            // different list objects are equal.
            return Link.Equals(other.Link)
                    && ToSend.EntriesEqual(other.ToSend);
        }

        #endregion

        #region IPackable Overrides

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // The link is written first, then the frame bytes one at a time with no length prefix;
            // the reader relies on the stream end to find where the frame stops.
            Link.Pack(writer);
            for (int i = 0; i < ToSend.Count; i++)
                writer.Write(ToSend[i]);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
            // The list is cleared first so unpacking into a reused object does not append to the
            // old frame.
            ToSend.Clear();
            // Every byte left in the stream after the link is taken as frame content, so this
            // message must be the last thing in the stream; an empty remainder gives an empty
            // frame.
            while(reader.BaseStream.Position < reader.BaseStream.Length)
            {
                byte v = reader.ReadByte();
                ToSend.Add(v);
            }
        }

        #endregion

        #region IHasByteLength Overrides

        /// <inheritdoc />
        public int GetByteLength()
        {
            int calc = 0;
            // The six bytes are the link address. For example, a 10-byte frame gives 6 + 10 = 16.
            calc += 6;
            calc += ToSend.Count;
            return calc;
        }

        #endregion

        #region Public Clone

        /// <summary>Creates a clone of this object.</summary>
        public TransmitVendorOamPduRequest Clone()
        {
            TransmitVendorOamPduRequest all = new TransmitVendorOamPduRequest();
            all.Link = Link.Clone();
            // The clone's list keeps the same entry limits, so it passes the check in the ToSend
            // setter.
            all.ToSend = ToSend.Clone();
            return all;
        }

        #endregion

        #region ICloneable Overrides

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Send Result Class

        /// <summary>Defines the result returned from a Send command.</summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply for a different link is treated as an error rather than
                // handed back as a match; failed sends are not checked.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! Link value was {0}, is now {1}", 
                            Request.Link, 
                            Response.Link));

            }

            /// <summary>Gets the request message that was sent.</summary>
            public TransmitVendorOamPduRequest Request => (TransmitVendorOamPduRequest)base.Request;

            /// <summary>Gets the response message that was received.</summary>
            public TransmitVendorOamPduResponse Response => (TransmitVendorOamPduResponse)base.Response;
        }

        #endregion
    }
}

// ReSharper restore CheckNamespace
// ReSharper restore BuiltInTypeReferenceStyle
#pragma warning restore CS1591
