/*
 * Holds the reply to the frame-transmit request, which carries only the link's MacAddress as its
 * whole payload, counted as six bytes. It reports message ID 108, the same as the request. The
 * request's SendResult compares this Link with the request's Link and throws
 * IDFieldMismatchException when a successful reply names another link.
 */
using System;

using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TransmitEthernetFrameDownstreamResponse
        : PackableBase,
          IMessageResponse,
          IEquatable<TransmitEthernetFrameDownstreamResponse>
    {
		#region Constructors

		public TransmitEthernetFrameDownstreamResponse()
        {
            // Created here so Link is never null; Unpack reads into this instance in place.
            link = new MacAddress();
        }
        #endregion

// Begin Control Variables
		MacAddress link;
// End Control Variables

		#region IMessageResponse public members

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
				// Null is refused, which lets Pack, Unpack, Equals and Clone use Link without a
				// null check.
				if(value == null) {
					throw new ArgumentNullException();
				}
                link = value;
            }
        }

		#endregion

		#region IPackable implementation

		public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
        }

		public override void Unpack(System.IO.BinaryReader reader)
        {
            Link.Unpack(reader);;
        }

		#endregion
		#region IMessagePart members

		ushort IMessagePart.MessageID
        {
            get
            {
                return 108;
            }
        }

		#endregion
		#region IBytePackable support

		public int GetByteLength()
        {
            int sum = 0;
            // Six bytes for the single address; the request's frame bytes are not echoed back.
            sum += 6;
            return sum;
        }

		#endregion

		#region IEquatable<TransmitEthernetFrameDownstreamResponse> Members

		public bool Equals(TransmitEthernetFrameDownstreamResponse other)
        {
            if (other == null) {
                return false;
            }
            // A null other gives false; otherwise equality depends on Link alone.
            return (this.Link.Equals(other.Link))
                ;
        }

		#endregion

		public TransmitEthernetFrameDownstreamResponse Clone()
        {
            TransmitEthernetFrameDownstreamResponse rtn = new TransmitEthernetFrameDownstreamResponse();
            rtn.Link = this.Link.Clone();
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
