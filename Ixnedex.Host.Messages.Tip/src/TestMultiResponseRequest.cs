/*
 * A request that asks for a series of responses, one per entry in a list of unsigned 16-bit
 * lengths. The list makes up the whole body: Pack writes the entries back to back with no count in
 * front, Unpack reads them until the stream ends, and GetByteLength gives two bytes per entry.
 * Each Send overload gives olt.Send this request and a new empty TestMultiResponseResponse, then
 * wraps the result in a SendResult that exposes both as their concrete types. Unlike the frame
 * request, SendResult here makes no ID-field check.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Make the OLT generate a bunch of responses for the host to process
    /// </summary>
    public sealed class TestMultiResponseRequest : PackableBase, IMessageRequest, IEquatable<TestMultiResponseRequest>
    {
        #region Fields

        /// <summary>
        /// Created in the parameterless constructor, and the setter only accepts lists whose
        /// MinimumEntries and MaximumEntries match it, so the bounds chosen at construction carry
        /// through every later replacement.
        /// </summary>
        private BoundedList<ushort> responseLengths;

        #endregion

        #region Constructors

        public TestMultiResponseRequest()
          : base()
        {
            // The list must exist before the enumerable constructor runs AddRange, which is why
            // that constructor chains to this one.
            responseLengths = new BoundedList<ushort>();
        }

        public TestMultiResponseRequest(IEnumerable<ushort> responseLengths)
          : this()
        {
            // Entries are appended to the default list rather than replacing it, so that list's
            // bounds stay in force.
            this.ResponseLengths.AddRange(responseLengths);
        }

        #endregion

        #region Properties

        public BoundedList<ushort> ResponseLengths
        {
            get { return responseLengths; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same bounds as the current one; anything else
                // throws ArgumentException, and null throws ArgumentNullException.
                if (value.MinimumEntries != this.responseLengths.MinimumEntries || value.MaximumEntries != this.responseLengths.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                responseLengths = value;
            }
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Explicitly implemented, so the identifier can only be read through an IMessagePart
            // reference.
            get { return 223; }
        }

        #endregion

        #region Send Methods

        public SendResult Send(OltCommunication olt)
        {
            // The empty response object is what olt.Send is given to fill, and the wrapper adds
            // typed access to it.
            return new SendResult(olt.Send(this, new TestMultiResponseResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TestMultiResponseResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TestMultiResponseResponse(), timeoutMs));
        }

        #endregion

        #region SendResult

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
              : base(result)
            {
            }

            public new TestMultiResponseRequest Request
            {
                // The cast relies on the wrapped SendMessageResponse coming from one of the Send
                // methods above, which pass this request type.
                get { return (TestMultiResponseRequest)base.Request; }
            }

            public new TestMultiResponseResponse Response
            {
                get { return (TestMultiResponseResponse)base.Response; }
            }
        }

        #endregion

        #region IEquatable<TestMultiResponseRequest> Members

        public bool Equals(TestMultiResponseRequest other)
        {
            // A null argument is unequal; otherwise only the list entries are compared, through
            // EntriesEqual.
            if (other == null)
                return false;
            return
              ResponseLengths.EntriesEqual(other.ResponseLengths);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // No count prefix: each entry is written as two bytes by BinaryWriter, so [5, 10]
            // becomes four bytes.
            for (int i = 0; i < ResponseLengths.Count; ++i)
            {
                writer.Write(ResponseLengths[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Clearing first means unpacking into a reused object replaces its entries instead of
            // appending to them.
            ResponseLengths.Clear();
            // Reading runs to the end of the stream, so this body must be the last thing in it and
            // the stream must support Position and Length. A leftover odd byte makes ReadUInt16
            // throw EndOfStreamException.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                ushort i = reader.ReadUInt16();
                ResponseLengths.Add(i);
            }
        }

        #endregion

        #region IByteLengthPackable Members

        public int GetByteLength()
        {
            int length = 0;
            // Two bytes per entry, matching Pack: three entries give 6.
            length += 2 * ResponseLengths.Count;
            return length;
        }

        #endregion

        #region ICloneable<TestMultiResponseRequest> Members

        /// <summary>
        /// Returns a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public TestMultiResponseRequest Clone()
        {
            TestMultiResponseRequest newObject = new TestMultiResponseRequest();
            // The clone goes through the setter, which checks its bounds against the new object's
            // default list.
            newObject.ResponseLengths = ResponseLengths.Clone();
            return newObject;
        }

        #endregion

        #region ICloneable

        object ICloneable.Clone()
        {
            // The untyped ICloneable call forwards to the typed Clone, so both return the same
            // deep copy.
            return this.Clone();
        }

        #endregion
    }
}
