/*
 * Models the set-discovery-parameters request, which carries the port together with the new
 * discovery frequency and window size, and sends it over an OltCommunication link. The Send
 * overloads pair it with a newly constructed SetDiscoveryParametersResponse and wrap the reply in
 * SendResult, which throws when a successful reply names a different port. The wire layout (the
 * port, then a two-byte frequency, then a four-byte window size) matches
 * GetDiscoveryParametersResponse, and ToGetResponse copies the values across.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetDiscoveryParametersRequest : PackableBase, IMessageRequest, IEquatable<SetDiscoveryParametersRequest>
    {
        private PortLabel port;
        private UInt16 frequency;
        private UInt32 windowSize;

        public SetDiscoveryParametersRequest()
            : base()
        {
            port = new PortLabel();
            frequency = default(UInt16);
            windowSize = default(UInt32);
        }

        /// <summary>
        /// Assigns through the properties, so a null port throws ArgumentNullException. The default
        /// constructor runs first, so both numbers are zero until they are assigned here.
        /// </summary>
        public SetDiscoveryParametersRequest(
            PortLabel port,
            UInt16 frequency,
            UInt32 windowSize
        )
            : this()
        {
            Port = port;
            Frequency = frequency;
            WindowSize = windowSize;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }

        /// <summary>
        /// Frequency accepts any UInt16 without checks; the descriptor's text gives zero as the
        /// value that disables discovery.
        /// </summary>
        public UInt16 Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        public UInt32 WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 0x16D; }
        }


        /// <summary>
        /// The three overloads pass no timeout, a TimeSpan, or a count of milliseconds to olt.Send,
        /// and each returns the checked SendResult.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var actualReply = olt.Send(this, new SetDiscoveryParametersResponse());
            var result = new SendResult(actualReply);
            return result;
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var actualReply = olt.Send(this, new SetDiscoveryParametersResponse(), timeout);
            var result = new SendResult(actualReply);
            return result;
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var actualReply = olt.Send(this, new SetDiscoveryParametersResponse(), timeoutMs);
            var result = new SendResult(actualReply);
            return result;
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checks the port only when the send succeeded; the port is the only field the set
                // response carries to compare.
                if(IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    string message = string.Format("ID field mismatch! Port value was {0}, is now {1}",
                       Request.Port, Response.Port);

                    throw new IDFieldMismatchException(message);
                }
            }

            public new SetDiscoveryParametersRequest Request
            {
                get { return (SetDiscoveryParametersRequest)base.Request; }
            }

            public new SetDiscoveryParametersResponse Response
            {
                get { return (SetDiscoveryParametersResponse)base.Response; }
            }
        }

        #region IEquatable<SetDiscoveryParametersRequest> Members

        /// <summary>
        /// Returns true only when the port, frequency and window size all match; a null argument
        /// returns false.
        /// </summary>
        public bool Equals(SetDiscoveryParametersRequest other)
        {
            if((Object)other == (Object)null) { return false; }
            if(!Port.Equals(other.Port)) { return false; }
            if(!Frequency.Equals(other.Frequency)) { return false; }
            if(!WindowSize.Equals(other.WindowSize)) { return false; }
            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Writes the same layout as GetDiscoveryParametersResponse.Pack, and Unpack below reads it
        /// back in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(Frequency);
            writer.Write(WindowSize);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            Frequency = reader.ReadUInt16();
            WindowSize = reader.ReadUInt32();
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// For a port label of N bytes this gives N + 6: two bytes for the frequency and four for
        /// the window size.
        /// </summary>
        public int GetByteLength()
        {
            int totalSize = 0;
            totalSize += Port.GetByteLength();
            totalSize += 2; //Frequency
            totalSize += 4; //WindowSize
            return totalSize;
        }

        #endregion

        #region ICloneable Members

        public SetDiscoveryParametersRequest Clone()
        {
            var clone = new SetDiscoveryParametersRequest();
            clone.Port = Port.Clone();
            clone.Frequency = Frequency;
            clone.WindowSize = WindowSize;
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Reverse of GetDiscoveryParametersResponse.ToSetRequest: builds the get response that
        /// carries these values, with the port cloned.
        /// </summary>
        public GetDiscoveryParametersResponse ToGetResponse()
        {
            var result = new GetDiscoveryParametersResponse();
            result.Port = Port.Clone();
            result.Frequency = Frequency;
            result.WindowSize = WindowSize;
            return result;
        }
    }
}
