using System;
using System.Linq;
using System.IO;
using OltCommunicationLib;

namespace PcHostGui
{
    /// <summary>
    /// Holds the associated Request and Response byte arrays for a single message
    /// to/from the OLT. Response may be null if not applicable (i.e. a fire and
    /// forget message such as a BER traffic packet)
    /// </summary>
    public class MessageBufferEntry : ICloneable
    {
        private byte[] request;
        private MessageHeader requestHeader;
        private byte[] response;
        private MessageHeader responseHeader;

        /// <summary>
        /// Gets or sets the complete request message
        /// </summary>
        public byte[] Request
        {
            get { return this.request; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.request = value;
                // The header is parsed as soon as the bytes are set so RequestHeader never lags
                // behind Request; the setter is the only place either field changes.
                this.requestHeader = MessageHeader.UnpackTx(value);
            }
        }

        /// <summary>
        /// Gets the parsed request header. Can be used to check source/destination
        /// addresses, opcode, etc.
        /// </summary>
        public MessageHeader RequestHeader
        {
            get { return this.requestHeader; }
        }

        /// <summary>
        /// Gets or sets the complete response message. Response can be set
        /// to null.
        /// </summary>
        public byte[] Response
        {
            get { return this.response; }
            set
            {
                // Null clears both the bytes and the parsed header together, which keeps
                // ResponseHeader null exactly when Response is null.
                if (value == null)
                {
                    this.response = null;
                    this.responseHeader = null;
                }
                else
                {
                    this.response = value;
                    this.responseHeader = MessageHeader.UnpackRx(value);
                }
            }
        }

        /// <summary>
        /// Gets the parsed response header. Can be used to check source/destination
        /// addresses, opcode, etc. May be null if not response was received
        /// </summary>
        public MessageHeader ResponseHeader
        {
            get { return this.responseHeader; }
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="MessageBufferEntry"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        public MessageBufferEntry(byte[] request)
        {
            this.Request = request;
        }

        /// <summary>
        /// Serializes this instance to an array of bytes
        /// </summary>
        public byte[] Serialize()
        {
            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriter(stream);
                // Layout is a 32-bit little-endian length followed by that many bytes, first for
                // the request and then for the response. A missing response is written as length
                // 0, so a 12-byte request with no response serializes to 4 + 12 + 4 = 20 bytes.
                writer.Write(this.request.Length);
                writer.Write(this.request);
                if (this.response == null)
                {
                    writer.Write(0);
                }
                else
                {
                    writer.Write(this.response.Length);
                    writer.Write(this.response);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Creates a new MessageBufferEntry object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public MessageBufferEntry Clone()
        {
            // ToArray copies the arrays, so the clone shares no buffers with this instance. Going
            // through the property setters also re-parses both headers.
            return new MessageBufferEntry(request.ToArray())
            {
                Response = response == null ? null : response.ToArray()
            };
        }

        /// <summary>
        /// Explicit interface implementation so callers holding the concrete type get the typed
        /// Clone without a cast.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Deserializes an instance of the <see cref="MessageBufferEntry"/> class.
        /// </summary>
        /// <param name="bytes">The byte array that contains an instance's data.</param>
        public static MessageBufferEntry Deserialize(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                var reader = new BinaryReader(stream);
                var requestLength = reader.ReadInt32();
                // ReadBytes returns fewer bytes than asked if the stream ends early, so a
                // truncated buffer yields a short request rather than an exception here; the
                // following ReadInt32 throws on end of stream.
                var result = new MessageBufferEntry(reader.ReadBytes(requestLength));
                var responseLength = reader.ReadInt32();
                // A length of 0 is read back as a missing response, so an empty response array and
                // a null one both come back as null after a round trip.
                if (responseLength > 0)
                    result.Response = reader.ReadBytes(responseLength);
                return result;
            }
        }
    }
}
