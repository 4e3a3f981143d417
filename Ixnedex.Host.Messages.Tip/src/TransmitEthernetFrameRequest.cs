/*
 * A request, message 222, that sends one Ethernet frame out of an OLT port, given as a port label
 * plus the raw frame bytes. Pack writes the port and then the frame bytes with no length, and
 * Unpack reads the port and then takes every remaining byte as the frame. Each Send overload gives
 * olt.Send this request and a new TransmitEthernetFrameResponse. When the send succeeds,
 * SendResult checks that the response's port equals the request's and throws
 * IDFieldMismatchException if not.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TransmitEthernetFrameRequest : PackableBase, IMessageRequest, IEquatable<TransmitEthernetFrameRequest>
    {
        #region Fields

        private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
        /// <summary>
        /// Both fields are set in the parameterless constructor, and the setters reject null, so
        /// neither field is ever null.
        /// </summary>
        private BoundedList<byte> frame;

        #endregion

        #region Constructors

        public TransmitEthernetFrameRequest()
          : base()
        {
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            frame = new BoundedList<byte>();
        }

        public TransmitEthernetFrameRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port, IEnumerable<byte> frame)
          : this()
        {
            // The Port setter throws ArgumentNullException for a null port. The frame bytes are
            // appended to the default list, so its bounds still apply.
            this.Port = port;
            this.Frame.AddRange(frame);
        }

        #endregion

        #region Properties

        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
            }
        }

        public BoundedList<byte> Frame
        {
            get { return frame; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Same bounds rule as the frame descriptor relies on: the replacement must share
                // MinimumEntries and MaximumEntries with the current list.
                if (value.MinimumEntries != this.frame.MinimumEntries || value.MaximumEntries != this.frame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                frame = value;
            }
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 222; }
        }

        #endregion

        #region Send Methods

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TransmitEthernetFrameResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TransmitEthernetFrameResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TransmitEthernetFrameResponse(), timeoutMs));
        }

        #endregion

        #region SendResult

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
              : base(result)
            {
                // The Port comparison runs only when IsSuccess is true; a failed send is returned
                // without it.
                if (IsSuccess)
                {
                    // The exception is thrown from the constructor, so Send throws instead of
                    // returning when the OLT's answer names a different port than the one
                    // requested.
                    if (!this.Request.Port.Equals(this.Response.Port))
                        throw new IDFieldMismatchException("ID field mismatch! Port value was " + this.Request.Port + ", is now " + this.Response.Port);
                }
            }

            public new TransmitEthernetFrameRequest Request
            {
                get { return (TransmitEthernetFrameRequest)base.Request; }
            }

            public new TransmitEthernetFrameResponse Response
            {
                get { return (TransmitEthernetFrameResponse)base.Response; }
            }
        }

        #endregion

        #region IEquatable<TransmitEthernetFrameRequest> Members

        public bool Equals(TransmitEthernetFrameRequest other)
        {
            if (other == null)
                return false;
            return
              Port.Equals(other.Port)
              && Frame.EntriesEqual(other.Frame);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            {
                // Port comes first in its own PortLabel encoding, and the frame bytes follow with
                // no length prefix.
                Port.Pack(writer);
            }

            {
                for (int i = 0; i < Frame.Count; ++i)
                {
                    writer.Write(Frame[i]);
                }
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            {
                Port.Unpack(reader);
            }

            {
                Frame.Clear();
                // The frame length comes only from the stream length: every byte after the port is
                // taken as frame. This body must therefore end the stream, and the stream must
                // support Position and Length.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte i = reader.ReadByte();
                    Frame.Add(i);
                }
            }
        }

        #endregion

        #region IByteLengthPackable Members

        public int GetByteLength()
        {
            int length = 0;
            length += Port.GetByteLength();
            // One byte per frame entry on top of the port's length: a 60-byte frame adds 60.
            length += Frame.Count;
            return length;
        }

        #endregion

        #region ICloneable<TransmitEthernetFrameRequest> Members

        /// <summary>
        /// Returns a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public TransmitEthernetFrameRequest Clone()
        {
            TransmitEthernetFrameRequest newObject = new TransmitEthernetFrameRequest();
            // The port and the frame are each cloned, so the copy shares no mutable state with the
            // original. The frame clone still has to pass the setter's bounds check.
            newObject.Port = Port.Clone();
            newObject.Frame = Frame.Clone();
            return newObject;
        }

        #endregion

        #region ICloneable

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
