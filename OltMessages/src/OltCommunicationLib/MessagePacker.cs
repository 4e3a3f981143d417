using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltMessages;

namespace OltCommunicationLib
{
    /// <summary>
    /// Provides packing and unpacking of VelvaLin into and out of
    /// byte arrays that can be sent with Tk Message Headers over OLT
    /// communication interfaces.
    /// 
    /// Created to support all packet based communication.
    /// </summary>
    public static class MessagePacker
	{
		/// <summary>
		/// Pack a request for transmission over an Olt interface.
		/// Also generates a header for the request.
		/// </summary>
		/// <param name="request">The request to pack</param>
		/// <param name="corrTag">The Correlation Tag</param>
		/// <returns>A byte array with the packed message ready for transmission</returns>
		public static byte[] PackRequest(IMessageRequest request, ushort corrTag)
        {
            // Overload that discards the generated header.
            MessageHeader header;
            return PackRequest(request, corrTag, out header);
        }

		/// <summary>
		/// Pack a request for transmission over an Olt interface.
		/// Also generates a header for the request.
		/// </summary>
		/// <param name="request">The request to pack</param>
		/// <param name="corrTag">The Correlation Tag</param>
		/// <param name="header">Generated corresponding message header</param>
		/// <returns>A byte array with the packed message ready for transmission</returns>
		public static byte[] PackRequest(IMessageRequest request, ushort corrTag, out MessageHeader header)
        {
            // The payload is packed first because its length must go into the header, which is
            // written ahead of it.
            byte[] messageBytes = request.Pack();
            header = new MessageHeader()
            {
                MessageID = request.MessageID,
                CorrelationTag = corrTag,
                MessageLength = (ushort)messageBytes.Length,
            };

            // Disposing the writer also closes the stream, which is why ToArray is called inside
            // the using block. MemoryStream.ToArray still works on a closed stream.
            using (MemoryStream ms = new MemoryStream())
            using (BigEndianBinaryWriter writer = new BigEndianBinaryWriter(ms))
            {
                // The header must be written before the payload; the frame layout is header then
                // body, in big-endian byte order.
                header.Pack(writer);
                writer.Write(messageBytes);

                return ms.ToArray();
            }
        }

		/// <summary>
		/// Pack a response for transmission over an Olt interface.
		/// Also generates a header for the response.
		/// </summary>
		/// <param name="response">The response to pack</param>
		/// <param name="corrTag">The Correlation Tag</param>
		/// <param name="retCode">The Tk return code</param>
		/// <param name="seqNum">Optional Tk sequence number</param>
		/// <returns>A byte array with the packed message ready for transmission</returns>
		public static byte[] PackResponse(IMessageResponse response, ushort corrTag, ReturnCodes retCode, ushort? seqNum)
        {
            // Overload that discards the generated header.
            MessageHeader header;
            return PackResponse(response, corrTag, retCode, seqNum, out header);
        }

		/// <summary>
		/// Pack a response for transmission over an Olt interface.
		/// Also generates a header for the response.
		/// </summary>
		/// <param name="response">The response to pack</param>
		/// <param name="corrTag">The Correlation Tag</param>
		/// <param name="retCode">The Tk return code</param>
		/// <param name="seqNum">Optional Tk sequence number</param>
		/// <param name="header">Generated corresponding message header</param>
		/// <returns>A byte array with the packed message ready for transmission</returns>
		public static byte[] PackResponse(IMessageResponse response, ushort corrTag, ReturnCodes retCode, ushort? seqNum, out MessageHeader header)
        {
            // The payload is packed first so its length is known before the header is built.
            byte[] messageBytes = response.Pack();
            header = new MessageHeader()
            {
                MessageID = response.MessageID,
                CorrelationTag = corrTag,
                MessageLength = (ushort)(messageBytes.Length + 2),
                ReturnCode = retCode,
            };

            // A sequence number is added only when one is given. It adds another 2 bytes to the
            // counted length.
            if (seqNum != null)
            {
                header.SequenceNumber = seqNum.Value;
                // This addition can overflow the ushort silently if the payload is near 65535
                // bytes.
                header.MessageLength += 2;
            }

            using (MemoryStream ms = new MemoryStream())
            using (BigEndianBinaryWriter writer = new BigEndianBinaryWriter(ms))
            {
                // The header must be written before the payload, as for requests.
                header.Pack(writer);
                writer.Write(messageBytes);

                return ms.ToArray();
            }
        }

		/// <summary>
		/// Unpack a request from an Olt interface
		/// </summary>
		/// <param name="bytes">Array to unpack</param>
		/// <param name="header">MessageHeader</param>
		/// <returns>The unpacked request</returns>
		public static IMessageRequest UnpackRequest(MessageManagement management, byte[] bytes, out MessageHeader header)
        {
            // Reads a transmit-direction header first, then the body from the same stream
            // position, so the header must be fully consumed before the body is unpacked.
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                // Request frames use the transmit header layout, which has no return code. Feeding
                // a response frame here would misread the fields.
                header = MessageHeader.UnpackTx(ms);

                // The message ID picks the concrete request type. An ID the management object does
                // not know raises InvalidOperationException instead of returning null.
                IMessageDescriptor descriptor = management.GetMessageDescriptor(header.MessageID);
                if (descriptor == null)
                {
                    throw new System.InvalidOperationException(
                        "Message ID " + header.MessageID + " not found");
                }

                // The request type needs a public parameterless constructor. Activator throws
                // otherwise, and the cast throws if the type does not implement IMessageRequest.
                IMessageRequest request = (IMessageRequest)
                    System.Activator.CreateInstance(descriptor.RequestType);
                // The body is read from wherever the header left off. The reader is not disposed,
                // and the stream is closed when the outer using block ends.
                request.Unpack(new BigEndianBinaryReader(ms));

                return request;
            }
        }

		/// <summary>
		/// Unpack a request from an Olt interface.
		/// </summary>
		/// <param name="bytes">Array to unpack</param>
		/// <returns>The unpacked request</returns>
		public static IMessageRequest UnpackRequest(MessageManagement management, byte[] bytes)
        {
            MessageHeader header;
            return UnpackRequest(management, bytes, out header);
        }

		/// <summary>
		/// Unpack a response an Olt interface.
		/// </summary>
		/// <param name="bytes">Array to unpack</param>
		/// <param name="header">MessageHeader</param>
		/// <returns>The unpacked response</returns>
		public static IMessageResponse UnpackResponse(MessageManagement management, byte[] bytes, out MessageHeader header)
        {
            // Same as UnpackRequest, but with the receive-direction header, which carries the
            // return code and may carry a sequence number.
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                // Response frames must be read with the receive header layout. Using the transmit
                // layout would leave the stream at the wrong offset for the body.
                header = MessageHeader.UnpackRx(ms);

                IMessageDescriptor descriptor = management.GetMessageDescriptor(header.MessageID);
                if (descriptor == null)
                {
                    throw new System.InvalidOperationException(
                        "Message ID " + header.MessageID + " not found");
                }

                // The response type needs a public parameterless constructor and must implement
                // IMessageResponse, or this line throws.
                IMessageResponse response = (IMessageResponse)
                    System.Activator.CreateInstance(descriptor.ResponseType);
                // The body is unpacked whatever return code is in the header; callers should check
                // header.ReturnCode before trusting the fields.
                response.Unpack(new BigEndianBinaryReader(ms));

                return response;
            }
        }

		/// <summary>
		/// Unpack a response an Olt interface.
		/// </summary>
		/// <param name="bytes">Array to unpack</param>
		/// <returns>The unpacked response</returns>
		public static IMessageResponse UnpackResponse(MessageManagement management, byte[] bytes)
        {
            MessageHeader header;
            return UnpackResponse(management, bytes, out header);
        }
	}
}
