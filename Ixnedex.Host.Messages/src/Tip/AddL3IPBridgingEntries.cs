/*
 * Defines message 315 as a request and response pair. The request carries a list of L3 link
 * entries, packed as a one-byte count followed by each entry's own packed bytes. The response has
 * no fields at all. Callers fill the request, then call TrySend or Send with an OltCommunication.
 * TrySend wraps the outcome of olt.Send in a SendResult typed to these two classes, and Send also
 * calls ThrowErrorExceptions on it. The list object is created in the constructor and can be
 * swapped only through the LinkEntries setter, which keeps the list's minimum and maximum bounds
 * fixed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddL3IPBridgingEntriesRequest : PackableNotifyBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<AddL3IPBridgingEntriesRequest>
    {
        #region Constructors

        public AddL3IPBridgingEntriesRequest()
        {
			// The list starts empty with BoundedList's default bounds, and the setter later
			// requires any replacement list to have these same bounds.
			linkEntries = new BoundedList<OltL3LinkEntries>();
        }

        public AddL3IPBridgingEntriesRequest(
            IEnumerable<OltL3LinkEntries> linkEntries)
            : this()
        {
            // Entries are appended to the list that this() just created, not assigned as a new
            // list, so the default bounds stay in place.
            LinkEntries.AddRange(linkEntries);
        }

        public AddL3IPBridgingEntriesRequest(
            params OltL3LinkEntries[] linkEntries)
            : this()
        {
            LinkEntries.AddRange(linkEntries);
        }
        #endregion
        #region Properties
		
		/// <summary>
		/// The cast keeps only the low 8 bits, so the one-byte wire count matches the list only
		/// while it holds at most 255 entries.
		/// </summary>
		public Byte LinkEntriesCount { get { return (Byte)LinkEntries.Count; } }
        private BoundedList<OltL3LinkEntries> linkEntries;

        public BoundedList<OltL3LinkEntries> LinkEntries
        {
            get
            {
                return linkEntries;
            }
            set
            {
                // Assigning the list that is already held returns early and raises no
                // PropertyChanged event.
                if (value == LinkEntries)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Bounds are compared against the current list, so the bounds fixed at
                // construction last for the whole life of the request.
                if (value.MinimumEntries != linkEntries.MinimumEntries
                    || value.MaximumEntries != linkEntries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkEntries"));
            }
        }
        #endregion
        #region IMessagePart
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // The response returns the same ID, which is how the two classes are paired as one
                // message.
                return 315;
            }
        }
        #endregion

        #region Send Members

        public AddL3IPBridgingEntriesRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh, empty response is handed to olt.Send to be filled. Any error reporting is
            // left to whoever reads the returned result.
            return new AddL3IPBridgingEntriesRequest.SendResult(olt.Send(this, new AddL3IPBridgingEntriesResponse()));
        }

        public AddL3IPBridgingEntriesRequest.SendResult Send(OltCommunication olt)
        {
            AddL3IPBridgingEntriesRequest.SendResult result = TrySend(olt);
            // Send is TrySend followed by ThrowErrorExceptions, so errors recorded in the result
            // surface as exceptions here.
            result.ThrowErrorExceptions();
            return result;
        }

        public AddL3IPBridgingEntriesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new AddL3IPBridgingEntriesRequest.SendResult(olt.Send(this, new AddL3IPBridgingEntriesResponse(), timeout));
        }

        public AddL3IPBridgingEntriesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            AddL3IPBridgingEntriesRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public AddL3IPBridgingEntriesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new AddL3IPBridgingEntriesRequest.SendResult(olt.Send(this, new AddL3IPBridgingEntriesResponse(), timeoutMs));
        }

        public AddL3IPBridgingEntriesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            AddL3IPBridgingEntriesRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<AddL3IPBridgingEntriesRequest> Members

        public bool Equals(AddL3IPBridgingEntriesRequest other)
        {
            if (other == null)
                return false;
            // Only the list contents decide equality, compared through EntriesEqual.
            return LinkEntries.EntriesEqual(other.LinkEntries);
        }
        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
		{
			// Wire layout: with 2 entries of n bytes each, this writes 1 + 2n bytes, which matches
			// GetByteLength.
			writer.Write(LinkEntriesCount);
			for (int LinkEntriesIndex = 0; LinkEntriesIndex < LinkEntries.Count; LinkEntriesIndex++)
			{
                LinkEntries[LinkEntriesIndex].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			Byte LinkEntriesCount_temp = 0;
			try
			{
				// Any failure reading the count byte, such as running out of stream, becomes a
				// MessageUnpackException that names this field.
				LinkEntriesCount_temp = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LinkEntriesCount");
			}
			try
			{
				// The list is cleared first, so unpacking into a reused request replaces its
				// entries instead of appending to them.
				LinkEntries.Clear();
				// Exactly the read count of entries is unpacked; a count of 0 leaves the list
				// empty.
				while (LinkEntries.Count < LinkEntriesCount_temp)
				{
					OltL3LinkEntries segment = new OltL3LinkEntries();
					segment.Unpack(reader);
					LinkEntries.Add(segment);
				}
			}
			catch (MessageUnpackException ex)
			{
				// Only MessageUnpackException is caught and re-wrapped, with "LinkEntries" put in
				// front of the inner failure path. Other exceptions pass through unchanged.
				throw new MessageUnpackException("LinkEntries", ex.FailurePath);
			}
		}
        #endregion

        #region IHasByteLength

        /// <inheritdoc />
        public virtual int GetByteLength()
        {
            // Mirrors Pack: one byte for the count plus each entry's own length.
            int length = 0;
            //LinkEntriesCount
            length++;
            //LinkEntries
			for (int LinkEntriesIndex = 0; LinkEntriesIndex < LinkEntries.Count; LinkEntriesIndex++)
			{
				length += LinkEntries[LinkEntriesIndex].GetByteLength();
			}
            return length;
        }
        #endregion

        #region ICloneable Members

        public AddL3IPBridgingEntriesRequest Clone()
        {
            AddL3IPBridgingEntriesRequest clone = new AddL3IPBridgingEntriesRequest();
            // This goes through the LinkEntries setter, so the cloned list must have the same
            // bounds as the new request's default list, or the setter throws.
            clone.LinkEntries = LinkEntries.Clone();
            return clone;
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Narrows Request and Response to this message's types by casting the base values.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }
            public new AddL3IPBridgingEntriesRequest Request { get { return (AddL3IPBridgingEntriesRequest)base.Request; } }
            public new AddL3IPBridgingEntriesResponse Response { get { return (AddL3IPBridgingEntriesResponse)base.Response; } }
        }
    }
    /// <summary>
    /// Has no fields, so Pack and Unpack do nothing, GetByteLength is 0, and every non-null
    /// instance is equal to every other.
    /// </summary>
    public class AddL3IPBridgingEntriesResponse : PackableNotifyBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<AddL3IPBridgingEntriesResponse>
    {
        #region Constructors

        public AddL3IPBridgingEntriesResponse()
        {
        }
		#endregion
        #region IMessagePart
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 315;
            }
        }
        #endregion

        #region IEquatable<AddL3IPBridgingEntriesResponse> Members

        public bool Equals(AddL3IPBridgingEntriesResponse other)
        {
            if (other == null)
                return false;
            return true;
        }
        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        #region IHasByteLength

        /// <inheritdoc />
        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }
        #endregion

        #region ICloneable Members

        public AddL3IPBridgingEntriesResponse Clone()
        {
            AddL3IPBridgingEntriesResponse clone = new AddL3IPBridgingEntriesResponse();
            return clone;
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
