/*
 * Request half of the Get ONU port frame enqueuing map exchange: it carries only a port label,
 * packs and unpacks that label as its whole wire body, and sends itself over an OltCommunication
 * link. Each Send overload hands the link a fresh GetOnuPortFrameEnqueuingMapResponse as the reply
 * object and wraps the outcome in SendResult. On success, SendResult checks that the reply names
 * the same port. Clone and ToSetResponse give their results a cloned port label rather than this
 * request's own instance.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Messages

    /// <summary>
    /// A GetOnuPortFrameEnqueuingMapRequest is the request associated with the
    /// GetOnuPortFrameEnqueuingMapResponse message.
    /// </summary>
    public sealed class GetOnuPortFrameEnqueuingMapRequest : PackableBase, IMessageRequest, IEquatable<GetOnuPortFrameEnqueuingMapRequest>
    {
        #region Instance variables

        /// <summary>
        /// Never null: the constructor sets it, and the OnuPort setter rejects null.
        /// </summary>
        private PortLabel onuPort;

        #endregion

        #region Constructors

        public GetOnuPortFrameEnqueuingMapRequest()
        {
            onuPort = new PortLabel();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then stores the given label through the
        /// setter, so a null argument throws ArgumentNullException.
        /// </summary>
        public GetOnuPortFrameEnqueuingMapRequest(PortLabel onuPort)
            : this()
        {
            OnuPort = onuPort;
        }

        #endregion

        #region Properties

        public PortLabel OnuPort
        {
            get
            {
                return onuPort;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onuPort = value;
            }
        }

        #endregion

        #region Superclass overrides

        #region IMessagePart implementation
        
        ushort IMessagePart.MessageID
        {
            get
            {
                return 197;
            }
        }

        #endregion

        #endregion

        public SendResult Send(OltCommunication olt)
        {
            // The empty response object is passed to the link as the reply object for this
            // request.
            return new SendResult(olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse(), timeoutMs));
        }
        
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only when the send succeeded. A reply whose OnuPort differs from the
                // request's, compared with PortLabel.Equals, makes this constructor throw
                // IDFieldMismatchException, so the caller gets no SendResult at all.
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", 
                        Request.OnuPort, Response.OnuPort));
                }
            }

            public new GetOnuPortFrameEnqueuingMapRequest Request
            {
                get { return (GetOnuPortFrameEnqueuingMapRequest)base.Request; }
            }

            public new GetOnuPortFrameEnqueuingMapResponse Response
            {
                get { return (GetOnuPortFrameEnqueuingMapResponse)base.Response; }
            }
        }

        #region IndividualImplementations

		#region Comparison and cloning methods

        public bool Equals(GetOnuPortFrameEnqueuingMapRequest other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Only the port is compared, since it is the request's sole field.
                return this.OnuPort.Equals(other.OnuPort);
            }
        }

		#region Pack/Unpack

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The port label is the entire body, and GetByteLength counts only that label to agree
			// with what this writes.
			this.OnuPort.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Reads into the existing label object rather than replacing it.
			this.OnuPort.Unpack(reader);
		}

		#endregion // Pack/Unpack

        public int GetByteLength()
        {
            int length = 0;

            length += OnuPort.GetByteLength();

            return length;
        }
        
        public GetOnuPortFrameEnqueuingMapRequest Clone()
        {
            GetOnuPortFrameEnqueuingMapRequest message = new GetOnuPortFrameEnqueuingMapRequest();
            
            // The label is cloned because Unpack writes into the existing PortLabel, so sharing
            // one instance would let one message change the other.
            message.OnuPort = this.OnuPort.Clone();
            
            return message;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        public SetOnuPortFrameEnqueuingMapResponse ToSetResponse()
        {
            SetOnuPortFrameEnqueuingMapResponse result = new SetOnuPortFrameEnqueuingMapResponse();

            // The Set response receives only a clone of the port, since the port is all this
            // request holds.
            result.OnuPort = this.OnuPort.Clone();
            
            return result;
        }

        #endregion
    }

    #endregion
}
