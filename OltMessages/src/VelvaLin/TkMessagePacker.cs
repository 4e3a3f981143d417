/*
 * Converts message objects to and from byte arrays for the OLT link, each array being a header
 * followed by a body. The public unpack methods differ only in the arguments they pass to one
 * private Unpack: the type mask, whether the header is read in received or sent form, and whether
 * ID fields are compared. Unpack reads the header and rejects received non-autonomous messages
 * that have a bad return code. It then finds or is given the message object and fills it from the
 * rest of the stream. Packing runs the other way: Pack finds the message ID from the class's
 * classifier attributes, packs the body, then prefixes a header carrying the body length.
 */
using System;
using System.IO;

using AutoPacker;
using MeldeRo;
using OltMessages;

namespace VelvaLin
{
    /// <summary>
    /// Packing and unpacking of OLT messages
    /// </summary>
    public static class TkMessagePacker
    {
        /// <summary>
        /// Unpack a message sent from the host to the OLT.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>message object</returns>
        public static TkMessageParseResult UnpackSent(byte[] bytes)
        {
            // No message object is given, so Unpack picks the class from the header's message ID;
            // the OLT mask and the sent header form are used for bytes going from host to OLT.
            return Unpack(
                bytes,
                null,
                MessageTypes.Invalid,
                MessageTypes.OLT_Message_Type_Mask,
                false,
                false);
        }

        /// <summary>
        /// Unpack a message sent from the host to the OLT.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>message object</returns>
        public static TkMessageParseResult UnpackSent(
            byte[] bytes,
            TkMessageBase originalMessage,
            MessageTypes originalMessageType)
        {
            // Fills originalMessage in place instead of creating a new object; originalMessageType
            // is passed through as the assoc type.
            return Unpack(
                bytes,
                originalMessage,
                originalMessageType,
                MessageTypes.OLT_Message_Type_Mask,
                false,
                false);
        }

        /// <summary>
        /// Unpack a message received from the OLT.
        /// </summary>
        /// <param name="bytes">message bytes</param>
        /// <returns>message</returns>
        public static TkMessageParseResult UnpackReceived(byte[] bytes)
        {
            // Received form: the header is read with UnpackRx and its return code is checked.
            return Unpack(
                bytes,
                null,
                MessageTypes.Invalid,
                MessageTypes.ONU_Message_Type_Mask,
                true,
                false);
        }

        /// <summary>
        /// Unpack a message received from the OLT.
        /// </summary>
        /// <param name="bytes">message bytes</param>
        /// <returns>message</returns>
        public static TkMessageParseResult UnpackReceived(
            byte[] bytes,
            TkMessageBase originalMessage,
            MessageTypes originalMessageType)
        {
            return Unpack(
                bytes,
                originalMessage,
                originalMessageType,
                MessageTypes.ONU_Message_Type_Mask,
                true,
                false);
        }

        /// <summary>
        /// Unpack a response to a request.
        /// </summary>
        /// <param name="bytes">message bytes</param>
        /// <param name="request">the request</param>
        /// <returns>message</returns>
        public static TkMessageParseResult UnpackResponse(
            byte[] bytes,
            TkMessageBase request,
            MessageTypes assocType)
        {
            // The only caller that sets compareIDFields. The request object itself is filled with
            // the response contents and returned in the result.
            return Unpack(
                bytes,
                request,
                assocType,
                MessageTypes.ONU_Message_Type_Mask,
                true,
                true);
        }


        private static TkMessageParseResult Unpack(
            byte[] bytes,
            TkMessageBase origMessage,
            MessageTypes origMessageType,
            MessageTypes unpackMask,
            bool received,
            bool compareIDFields)
        {
            try
            {
                // A new SendingUtil is made on each call, so the compare setting never carries
                // over between calls.
                SendingUtil u = new SendingUtil();
                u.CompareIDFields = compareIDFields;

                MemoryStream ms = new MemoryStream(bytes);
                // Reading the header advances ms past it, so the body reader created below starts
                // at the first body byte.
                TkMessageHeader header = received ?
                    TkMessageHeader.UnpackRx(ms) :
                    TkMessageHeader.UnpackTx(ms);

                if (received)
                {
                    // Autonomous message IDs skip the return code check; only non-autonomous
                    // received messages with an invalid code raise TkBadReturnCodeException.
                    if (
                        !header.IsMessageIDAutonomous &&
                        !header.IsReturnCodeValid)
                    {
                        throw new TkBadReturnCodeException
                        {
                            BytesReceived = bytes,
                            ReturnCode = header.ReturnCode,
                        };
                    }
                }

                if (origMessage == null)
                {
                    //  No request is present.  Look up the type from the
                    //  classifier attributes
                    Type messageType = TkMessageClassifierAttribute.GetMessageType(header.MessageID);

                    if (messageType == null)
                    {
                        throw new TkMessageUnpackException(
                            bytes,
                            "No message definition found for message " + header.MessageID + "!");
                    }

                    // Needs a public parameterless constructor on the looked-up class; the assoc
                    // type is then taken from the same header ID.
                    origMessage = (TkMessageBase)Activator.CreateInstance(messageType);
                    origMessageType = TkMessageClassifierAttribute.GetAssocType(header.MessageID);
                }

                u.AutoUnpack(
                    origMessage,
                    new Utilities.BigEndianBinaryReader(ms),
                    origMessageType,
                    unpackMask);

                return new TkMessageParseResult(
                    origMessage,
                    origMessageType,
                    header);
            }
            catch (TkBadReturnCodeException)
            {
                // A bad return code reaches the caller as its own type; every other failure is
                // wrapped in TkMessageUnpackException together with the input bytes.
                throw;
            }
            catch (Exception e)
            {
                throw new TkMessageUnpackException(bytes, e);
            }
        }


        /// <summary>
        /// Unpack an autonomous message received from the OLT.
        /// </summary>
        /// <param name="bytes">message bytes</param>
        /// <returns>message</returns>
        public static TkAutonomousMessage UnpackAutonomous(byte[] bytes)
        {
            // Goes through UnpackReceived, so a non-autonomous ID with a bad return code throws
            // TkBadReturnCodeException before the checks below.
            TkMessageParseResult unpackResult = UnpackReceived(bytes);

            // Both the classifier's assoc type and the object's runtime type must be autonomous;
            // any other registered message is rejected here.
            if (unpackResult.AssocType != MessageTypes.TK_AUTO_MSG ||
                !(unpackResult.Message is TkAutonomousMessage))
            {
                throw new TkMessageUnpackException(
                    bytes,
                    "Message ID " + unpackResult.Header.MessageID + " is not a TkAutonomousMessage!");
            }

            return (TkAutonomousMessage)unpackResult.Message;
        }


        /// <summary>
        /// Pack a request to be sent to the OLT.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="assocType"></param>
        /// <param name="corrTag"></param>
        /// <returns></returns>
        public static byte[] PackRequest(
            TkMessageBase message,
            MessageTypes assocType,
            ushort corrTag)
        {
            // Requests carry no return code or sequence number, so both header fields keep
            // whatever TkMessageHeader sets by default.
            return Pack(
                message,
                assocType,
                MessageTypes.OLT_Message_Type_Mask,
                corrTag,
                null,
                null);
        }


        /// <summary>
        /// Pack a response to an incoming request.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="assocType"></param>
        /// <param name="corrTag"></param>
        /// <param name="returnCode"></param>
        /// <param name="sequenceNumber"></param>
        /// <returns></returns>
        public static byte[] PackResponse(
            TkMessageBase message,
            MessageTypes assocType,
            ushort corrTag,
            OltMessages.ReturnCodes returnCode,
            Nullable<ushort> sequenceNumber)
        {
            // Uses the ONU mask, unlike PackRequest; sequenceNumber may be null, which leaves that
            // header field at its default.
            return Pack(
                message,
                assocType,
                MessageTypes.ONU_Message_Type_Mask,
                corrTag,
                returnCode,
                sequenceNumber);
        }


        private static byte[] Pack(
            TkMessageBase message,
            MessageTypes assocType,
            MessageTypes packMask,
            ushort corrTag,
            Nullable<OltMessages.ReturnCodes> returnCode /* can be null */,
            Nullable<ushort> sequenceNumber /* can be null */)
        {
            ushort messageID;

            // Resolved before packing so that an unsupported assoc type fails with a message
            // naming the class and the type, e.g. "TkDisablePort does not support OLT_SET_VALUE!".
            try
            {
                messageID = GetMessageIDForType(message.GetType(), assocType);
            }
            catch
            {
                throw new TkMessagePackException(
                    message,
                    message.GetType().Name + " does not support " + assocType + "!");
            }

            try
            {
                // The body goes to its own stream first because the header needs the body length
                // before it can be written.
                using (MemoryStream ms = new MemoryStream())
                {
                    TkMessageHeader header = new TkMessageHeader();
                    header.MessageID = messageID;
                    header.CorrelationTag = corrTag;
                    if (returnCode.HasValue)
                    {
                        header.ReturnCode = returnCode.Value;
                    }
                    if (sequenceNumber.HasValue)
                    {
                        header.SequenceNumber = sequenceNumber.Value;
                    }

                    BinaryWriter bw = new Utilities.BigEndianBinaryWriter(ms);
                    SendingUtil s = new SendingUtil();
                    s.AutoPack(
                        message,
                        bw,
                        assocType,
                        packMask);

                    byte[] messageBytes = ms.ToArray();

                    // The cast keeps only the low 16 bits of the length; a 12-byte body gives
                    // MessageLength 12.
                    header.MessageLength = (ushort)messageBytes.Length;
                    using (MemoryStream ms2 = new MemoryStream())
                    {
                        // The header is written first, then the body, so the result is the header
                        // bytes followed by exactly MessageLength body bytes.
                        header.Pack(ms2);
                        ms2.Write(messageBytes, 0, messageBytes.Length);
                        return ms2.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in header or body packing is wrapped together with the message
                // object.
                throw new TkMessagePackException(message, e);
            }
        }


        private static ushort GetMessageIDForType(
            Type MessageType,
            MessageTypes assocType
            )
        {
            // inherit is true, so classifiers declared on base classes are searched as well.
            object[] attrList = MessageType.GetCustomAttributes(typeof(TkMessageClassifierAttribute), true);

            foreach (TkMessageClassifierAttribute att in attrList)
            {
                // The first match wins; for TkManagePort with OLT_SET_VALUE the loop passes over
                // the ONU_RESP_OP_B attribute and returns 0x16.
                if (att.AssocType == assocType)
                {
                    return att.MessageID;
                }
            }

            // When nothing matches, Pack catches this and rethrows it as TkMessagePackException.
            throw new ApplicationException();
        }
    }
}
