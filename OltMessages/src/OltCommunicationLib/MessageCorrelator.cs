/*
 * Reassembles one response, tagged by CorrTag, from packets that may be split across sequence
 * numbers. RegisterReceived stores each packet and sets State to Complete once the packet marked
 * MultiPartLast and every lower sequence number have arrived. GetFullBytes then joins them into
 * one byte array; before that it returns null.
 */
namespace OltCommunicationLib
{
    using System.Collections.Generic;
    using System.IO;

    using OltMessages;

    public class MessageCorrelator
    {
        public MessageCorrelator(ushort corrTag)
        {
            this.CorrTag = corrTag;
            this.State = MessageCorellatorState.NoResponse;
            this.FinalHeader = null;
        }

        public ushort CorrTag { get; private set; }

        public MessageHeader FinalHeader { get; private set; }

        public MessageCorellatorState State { get; private set; }

        protected ushort maxSeqNum = 0;

        protected SortedDictionary<ushort, byte[]> packets = new SortedDictionary<ushort, byte[]>();

        /// <summary>
        /// Packets may arrive in any order. A repeated sequence number overwrites the earlier
        /// bytes, and completeness is rechecked on every call once the MultiPartLast packet has
        /// fixed the highest number.
        /// </summary>
        public virtual void RegisterReceived(MessageHeader header, byte[] bytes)
        {
            if (header.HasSequenceNumber)
            {
                if (header.ReturnCode == ReturnCodes.MultiPartLast)
                {
                    this.maxSeqNum = header.SequenceNumber;
                    this.FinalHeader = header;
                }

                this.packets[header.SequenceNumber] = bytes;

                var gotAall = this.FinalHeader != null;

                for (int index = 0; gotAall && index <= this.maxSeqNum; index++)
                {
                    if (!this.packets.ContainsKey((ushort)index))
                    {
                        gotAall = false;
                        break;
                    }
                }

                this.State = gotAall ? MessageCorellatorState.Complete : MessageCorellatorState.CollectingMultiPart;
            }
            else
            {
                // A response without a sequence number is treated as a whole message at slot 0, so
                // GetFullBytes returns it unchanged.
                this.maxSeqNum = 0;
                this.packets[0] = bytes;
                this.FinalHeader = header;
                this.State = MessageCorellatorState.Complete;
            }
        }

        public byte[] GetFullBytes()
        {
            if (this.State != MessageCorellatorState.Complete || this.packets.Count == 0)
                return null;

            if (this.maxSeqNum == 0)
                return this.packets[0];

            for (int index = 0; index <= this.maxSeqNum; index++)
            {
                byte[] part;
                // Every part must hold at least its 10-byte header, otherwise no result is built.
                if (!this.packets.TryGetValue((ushort)index, out part) || part == null || part.Length < 10)
                    return null;
            }

            using (var stream = new MemoryStream())
            using (var buffered = new Utilities.BigEndianBinaryWriter(stream))
            {
                // Output is the first 10 bytes of the last part, then each part's bytes after its
                // 10-byte header in sequence order; parts of 30, 25 and 12 bytes give 10+20+15+2 =
                // 47 bytes.
                buffered.Write(this.packets[this.maxSeqNum], 0, 10);
                for (int index = 0; index <= this.maxSeqNum; index++)
                {
                    var data = this.packets[(ushort)index];
                    buffered.Write(data, 10, data.Length - 10);
                }

                return stream.ToArray();
            }
        }
    }
}
