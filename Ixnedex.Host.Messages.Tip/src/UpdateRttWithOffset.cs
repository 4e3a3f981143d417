namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using MessageFramework;
    using OltCommunicationLib;
    using Utilities;

    /// <summary>
    /// Update RTT for all links with Offset
    /// </summary>
    public sealed class UpdateRttWithOffsetRequest : PackableBase, IMessageRequest, IEquatable<UpdateRttWithOffsetRequest>
    {
        /// <summary>
        /// Port label and offset are packed in declaration order; the field order here is the wire
        /// order.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel oltEponPort;
        private int signedOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateRttWithOffsetRequest"/> class.
        /// </summary>
        public UpdateRttWithOffsetRequest()
        {
            // Starts with an empty port label so Pack, Equals and Clone never meet a null port.
            this.oltEponPort = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            this.signedOffset = 0x00000000;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateRttWithOffsetRequest"/> class.
        /// </summary>
        /// <param name="oltEponPort">
        /// OLT EPON port
        /// </param>
        /// <param name="signedOffset">
        /// Signed Offset
        /// </param>
        public UpdateRttWithOffsetRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel oltEponPort, int signedOffset) : this()
        {
            this.OltEponPort = oltEponPort;
            this.SignedOffset = signedOffset;
        }

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }

            set
            {
                // Null is refused so the port can always be packed, compared and cloned without
                // checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.oltEponPort = value;
            }
        }

        /// <summary>
        /// Signed Offset
        /// </summary>
        public int SignedOffset
        {
            get
            {
                return this.signedOffset;
            }

            set
            {
                this.signedOffset = value;
            }
        }

        /// <summary>
        /// The message ID used to identify this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Request and response share 0x0228, and the descriptor must return the same
                // value.
                return 0x0228;
            }
        }

        /// <summary>
        /// Sends this message to the olt using the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">The transceiver object to use</param>
        /// <returns>The result of this send, including the other message.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed to receive the reply, and SendResult checks that
            // its port matches the request's.
            return new SendResult(olt.Send(this, new UpdateRttWithOffsetResponse()));
        }

        /// <summary>
        /// Sends this message to the olt using the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">The transceiver object to use</param>
        /// <param name="timeout">The timeout to use</param>
        /// <returns>The result of this send, including the other message.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new UpdateRttWithOffsetResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the olt using the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">The transceiver object to use</param>
        /// <param name="timeoutMs">The timeout to use in milliseconds</param>
        /// <returns>The result of this send, including the other message.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new UpdateRttWithOffsetResponse(), timeoutMs));
        }

        /// <summary>
        /// Check if a <see cref="UpdateRttWithOffsetRequest"/> is equal to this one.
        /// </summary>
        /// <param name="other">The <see cref="UpdateRttWithOffsetRequest"/> to test</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(UpdateRttWithOffsetRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Port equality is delegated to PortLabel.Equals; the offset is compared by value.
            return this.OltEponPort.Equals(other.OltEponPort) && this.SignedOffset.Equals(other.SignedOffset);
        }

        /// <summary>
        /// Pack the <see cref="UpdateRttWithOffsetRequest"/> to an array of bytes.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
            // The offset goes out as a signed 4-byte little-endian int after the port bytes, so
            // negative offsets survive the round trip.
            writer.Write(this.SignedOffset);
        }

        /// <summary>
        /// Unpack the <see cref="UpdateRttWithOffsetRequest"/> from an array of bytes.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing port label rather than a new one, then reads the 4-byte
            // offset in the order Pack wrote it.
            this.OltEponPort.Unpack(reader);
            this.SignedOffset = reader.ReadInt32();
        }

        /// <summary>
        /// Get the length of this object once it is packed into a byte array.
        /// </summary>
        /// <returns>
        /// The length as an integer.
        /// </returns>
        public int GetByteLength()
        {
            int i = 0;

            // Length is the port label's own length plus 4 bytes for the int offset; for example a
            // 2-byte label gives 6.
            i += this.OltEponPort.GetByteLength();
            i += 0x00000004;
            return i;
        }

        /// <summary>
        /// Performs a deep copy of this instance to another of the same type.
        /// </summary>
        /// <returns>
        /// A clone of this instance.
        /// </returns>
        public UpdateRttWithOffsetRequest Clone()
        {
            UpdateRttWithOffsetRequest _result = new UpdateRttWithOffsetRequest();
            // The port is cloned so that changing the copy's label leaves this request untouched.
            _result.OltEponPort = this.OltEponPort.Clone();
            _result.SignedOffset = this.SignedOffset;
            return _result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// A container object for the result of a send operation.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
        	/// <summary>
        	/// The check only runs on success; a failed send has no usable response, so no mismatch
        	/// is raised for it.
        	/// </summary>
        	internal SendResult(SendMessageResponse result) : base(result)
        	{
        		if (this.IsSuccess)
    	        {
        			// The reply must echo the requested port; a different port means the reply
        			// belongs to some other request and is refused by throwing.
        			if (!this.Request.OltEponPort.Equals(this.Response.OltEponPort))
        			{
        				throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", this.Request.OltEponPort, this.Response.OltEponPort));
        			}
	        	}
        	}
        	
        	/// <summary>
        	/// The request message object.
        	/// </summary>
            public new UpdateRttWithOffsetRequest Request
            {
                get
                {
                    return (UpdateRttWithOffsetRequest)base.Request;
                }
            }
            
            /// <summary>
            /// The response message object.
            /// </summary>
            public new UpdateRttWithOffsetResponse Response
            {
                get
                {
                    return (UpdateRttWithOffsetResponse)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// Update RTT for all links with Offset
    /// </summary>
    public sealed class UpdateRttWithOffsetResponse : PackableBase, IMessageResponse, IEquatable<UpdateRttWithOffsetResponse>
    {
        /// <summary>
        /// The response carries only the port, which serves as the ID field checked against the
        /// request.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel oltEponPort;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateRttWithOffsetResponse"/> class.
        /// </summary>
        public UpdateRttWithOffsetResponse()
        {
            this.oltEponPort = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
        }

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.oltEponPort = value;
            }
        }

        /// <summary>
        /// The message ID used to identify this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0228;
            }
        }

        /// <summary>
        /// Check if a <see cref="UpdateRttWithOffsetResponse"/> is equal to this one.
        /// </summary>
        /// <param name="other">The <see cref="UpdateRttWithOffsetResponse"/> to test</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(UpdateRttWithOffsetResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.OltEponPort.Equals(other.OltEponPort));
        }

        /// <summary>
        /// Pack the <see cref="UpdateRttWithOffsetResponse"/> to an array of bytes.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }

        /// <summary>
        /// Unpack the <see cref="UpdateRttWithOffsetResponse"/> from an array of bytes.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the port in place, so the port label's own Unpack decides how many bytes are
            // used.
            this.OltEponPort.Unpack(reader);
        }

        /// <summary>
        /// Get the length of this object once it is packed into a byte array.
        /// </summary>
        /// <returns>
        /// The length as an integer.
        /// </returns>
        public int GetByteLength()
        {
            int i = 0;

            i += this.OltEponPort.GetByteLength();
            return i;
        }

        /// <summary>
        /// Performs a deep copy of this instance to another of the same type.
        /// </summary>
        /// <returns>
        /// A clone of this instance.
        /// </returns>
        public UpdateRttWithOffsetResponse Clone()
        {
            UpdateRttWithOffsetResponse _result = new UpdateRttWithOffsetResponse();
            _result.OltEponPort = this.OltEponPort.Clone();
            return _result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Marked developer-only in both category and options, and has no converters to other messages.
    /// </summary>
    internal sealed class UpdateRttWithOffsetDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(UpdateRttWithOffsetRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(UpdateRttWithOffsetResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                return 0x0228;
            }
        }

        public override string ShortName
        {
            get
            {
                return "UpdateRttWithOffset";
            }
        }

        public override string LongName
        {
            get
            {
                return "Update RTT with Offset";
            }
        }

        public override string Description
        {
            get
            {
                return "Update RTT for all links with Offset";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Ixnedex.Host.Messages.Tip.Categories.Developer;
            }
        }

        public override MessageOptions Options
        {
            get
            {
            	return MessageOptions.Developer;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        
        /// <summary>
        /// The port is the ID field shared by request and response; the offset is a field of the
        /// request only.
        /// </summary>
        public sealed override IEnumerable<IFieldDescriptor> GetLocalIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OltEponPortIDFieldDescriptor(),
            };
        }

        public sealed override IEnumerable<IFieldDescriptor> GetLocalRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new SignedOffsetRequestFieldDescriptor(),
            };
        }

        private class OltEponPortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "OltEponPort";
                }
            }

            public override string LongName
            {
                get
                {
                    return "OLT EPON Port";
                }
            }

            public override string Description
            {
                get
                {
                    return "OLT EPON port";
                }
            }

            /// <summary>
            /// Request and response both accept the port, so this descriptor checks for either type
            /// before casting.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(UpdateRttWithOffsetRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((UpdateRttWithOffsetRequest)parent).OltEponPort;
                }
                else if (parent != null && typeof(UpdateRttWithOffsetResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((UpdateRttWithOffsetResponse)parent).OltEponPort;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(UpdateRttWithOffsetRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((UpdateRttWithOffsetRequest)parent).OltEponPort = value;
                }
                else if (parent != null && typeof(UpdateRttWithOffsetResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((UpdateRttWithOffsetResponse)parent).OltEponPort = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class SignedOffsetRequestFieldDescriptor : FieldDescriptor<int>
        {
            public override string ShortName
            {
                get
                {
                    return "SignedOffset";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Signed Offset";
                }
            }

            public override string Description
            {
                get
                {
                    return "Signed Offset";
                }
            }
            
            /// <summary>
            /// Only the request holds an offset, so a response parent is refused with
            /// ArgumentException.
            /// </summary>
            public override int GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(UpdateRttWithOffsetRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((UpdateRttWithOffsetRequest)parent).SignedOffset;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, int value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(UpdateRttWithOffsetRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((UpdateRttWithOffsetRequest)parent).SignedOffset = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
