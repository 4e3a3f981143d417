using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that carries a target link address and raw frame bytes. On the wire the 6-byte link
    /// comes first and the frame bytes follow with no length prefix.
    /// </summary>
    public sealed class TransmitEthernetFrameDownstreamRequest
        : PackableBase,
          IMessageRequest,
          IEquatable<TransmitEthernetFrameDownstreamRequest>
    {
		#region Constructors

		public TransmitEthernetFrameDownstreamRequest()
        {
            // Start with non-null fields so Pack, Equals and Clone never meet a null, and so the
            // ToSend setter has bounds to compare against.
            link = new MacAddress();
            // Built with the default bounds. The ToSend setter compares any replacement list
            // against these bounds, so changing them here changes what the setter accepts.
            toSend = new BoundedList<byte>(
                                    );
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so ToSend already exists when AddRange
        /// runs. A null link throws ArgumentNullException from the Link setter.
        /// </summary>
        public TransmitEthernetFrameDownstreamRequest(MacAddress link, IEnumerable<byte> toSend)
            : this()
        {
            this.Link = link;
            // Appends to the list made by this(), leaving the list's bounds unchanged.
            this.ToSend.AddRange(toSend);
        }
        #endregion

// Begin Control Variables
		MacAddress link;
        BoundedList<byte> toSend;
// End Control Variables

		#region IMessageRequest public members

		/// <summary>
        /// Sets or Gets the Link .
        /// </summary>
        public MacAddress Link
        {
            get
            {
				return link;
            }
            set
            {
				// Null is refused because Pack, Equals and Clone call into Link without checking
				// it.
				if(value == null) {
					throw new ArgumentNullException();
				}
                link = value;
            }
        }
        /// <summary>
        /// Sets or Gets the ToSend .
        /// Frame contents
        /// </summary>
        public BoundedList<byte> ToSend
        {
            get
            {
				return toSend;
            }
            set
            {
				if(value == null) {
					throw new ArgumentNullException();
				}
				// A replacement list must keep the same entry bounds as the current one. Clone
				// relies on this, since a cloned list is assigned back through this setter.
				if(value.MinimumEntries != toSend.MinimumEntries ||
					value.MaximumEntries != toSend.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
                toSend = value;
            }
        }

		#endregion

		#region IPackable implementation

		/// <summary>
		/// Layout is the 6-byte link, then every frame byte in order. With no count field, the
		/// frame length is known only from where the message ends.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
            // Bytes are written one by one. An empty ToSend produces a message of just the 6 link
            // bytes.
            for(int tmpToSendIdx = 0; tmpToSendIdx < this.ToSend.Count; tmpToSendIdx++) {
                writer.Write(this.ToSend[tmpToSendIdx]);
            }
        }

		/// <summary>
		/// Must mirror Pack: the link is read first, then the rest of the stream is taken as frame
		/// bytes.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
        {
            Link.Unpack(reader);
            // Cleared first so that unpacking into a reused instance does not append to old
            // contents.
            this.ToSend.Clear();
            // Reads until the end of the underlying stream, so the reader must hold exactly this
            // one message. Any trailing bytes would become part of the frame.
            while(reader.BaseStream.Position < reader.BaseStream.Length) {
                byte val14 = reader.ReadByte();
                this.ToSend.Add(val14);
            }
        }

		#endregion
		#region IMessagePart members

		ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the ID in the response and the descriptor (108) so the request, reply
                // and metadata are matched together.
                return 108;
            }
        }

		#endregion
		#region Send helper functions

		/// <summary>
		/// Typed result of a send. On success it checks that the reply names the same link as the
		/// request.
		/// </summary>
		public sealed class SendResult
            : SendMessageResponse
        {
			internal SendResult(SendMessageResponse result)
                : base(result)
            {
				// Link is the ID field, so a reply for a different link is treated as an error
				// rather than returned. Response is only dereferenced when IsSuccess is true.
				if(IsSuccess && (!Request.Link.Equals(Response.Link)
					))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link
					));
				}
            }


            /// <summary>
            /// Returns a strongly typed version of the original request message
            /// </summary>
            public new TransmitEthernetFrameDownstreamRequest Request
            {
                get { return base.Request as TransmitEthernetFrameDownstreamRequest; }
            }


            /// <summary>
            /// Returns a strongly typed version of the original response message, or null if it did not
            /// execute successfully
            /// </summary>
            public new TransmitEthernetFrameDownstreamResponse Response
            {
                get { return base.Response as TransmitEthernetFrameDownstreamResponse; }
            }
        }


        /// <summary>
        /// Sends the command using default timeout parameters
        /// </summary>
        /// <returns>Action status and, if successful, a parameterized response</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(
                            olt.Send(
                                    this,
                                    new TransmitEthernetFrameDownstreamResponse()
                                    )
                            );
        }

        /// <summary>
        /// Sends the command with a specified timeout parameter
        /// </summary>
        /// <param name="timeout">Length of time to wait for a response</param>
        /// <returns>Action status and, if successful, a parameterized response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                            olt.Send(
                                    this,
                                    new TransmitEthernetFrameDownstreamResponse(),
                                    timeout
                                    )
                            );
        }

        /// <summary>
        /// Sends the command with a specified timeout parameter
        /// </summary>
        /// <param name="timeoutMs">Amount of time to wait, in miliseconds, for a response</param>
        /// <returns>Action status and, if successful, a parameterized response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                            olt.Send(
                                    this,
                                    new TransmitEthernetFrameDownstreamResponse(),
                                    timeoutMs
                                    )
                            );
        }
		#endregion

		#region IBytePackable support

		/// <summary>
		/// Size in bytes as written by Pack: 6 for the link plus one per frame byte. For example, a
		/// 60-byte frame gives 66.
		/// </summary>
		public int GetByteLength()
        {
            int sum = 0;
            sum += 6;
            sum += this.ToSend.Count;
            return sum;
        }

		#endregion

		#region IEquatable<TransmitEthernetFrameDownstreamRequest> Members

		/// <summary>
		/// Equality covers the link and the frame contents, compared entry by entry. It ignores
		/// list identity and bounds.
		/// </summary>
		public bool Equals(TransmitEthernetFrameDownstreamRequest other)
        {
            if (other == null) {
                return false;
            }
            return (this.Link.Equals(other.Link))
                        && (this.ToSend.EntriesEqual(other.ToSend));
        }

		#endregion

		/// <summary>
		/// Deep copy: the link and the byte list are both cloned, so changing the copy leaves this
		/// instance untouched.
		/// </summary>
		public TransmitEthernetFrameDownstreamRequest Clone()
        {
            TransmitEthernetFrameDownstreamRequest rtn = new TransmitEthernetFrameDownstreamRequest();
            rtn.Link = this.Link.Clone();
            rtn.ToSend = this.ToSend.Clone();
            return rtn;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
