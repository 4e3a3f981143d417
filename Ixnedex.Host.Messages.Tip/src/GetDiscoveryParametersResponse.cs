/*
 * Holds the reply to a get-discovery-parameters request: the port plus the discovery frequency and
 * window size. Pack and Unpack use the same order (the port, then Frequency as two bytes, then
 * WindowSize as four), and GetByteLength adds up those same sizes. ToSetRequest turns the reply
 * into a set request with identical values.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDiscoveryParametersResponse : PackableBase, IMessageResponse, IEquatable<GetDiscoveryParametersResponse>
    {
        private PortLabel port;
        private UInt16 frequency;
        private UInt32 windowSize;

        public GetDiscoveryParametersResponse()
            : base()
        {
            // Port is created here so it is never null; the numeric fields start at zero until
            // Unpack or a setter fills them.
            port = new PortLabel();
            frequency = default(UInt16);
            windowSize = default(UInt32);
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
            get { return 0x16C; }
        }


        #region IEquatable<GetDiscoveryParametersResponse> Members

        /// <summary>
        /// Compares port, frequency and window size in that order and stops at the first
        /// difference; a null argument gives false.
        /// </summary>
        public bool Equals(GetDiscoveryParametersResponse other)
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
        /// BinaryWriter writes UInt16 and UInt32 little-endian. Unpack must read in exactly this
        /// order, or every later field shifts.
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
        /// Example: a port label of N bytes gives N + 2 + 4 = N + 6, which matches what Pack
        /// writes.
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

        public GetDiscoveryParametersResponse Clone()
        {
            var clone = new GetDiscoveryParametersResponse();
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
        /// Copies every field into a new set request and clones the port, so the set request's
        /// Frequency and WindowSize can be changed without touching this reply.
        /// </summary>
        public SetDiscoveryParametersRequest ToSetRequest()
        {
            var result = new SetDiscoveryParametersRequest();
            result.Port = Port.Clone();
            result.Frequency = Frequency;
            result.WindowSize = WindowSize;
            return result;
        }
    }
}
