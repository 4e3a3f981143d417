using System;
using System.Collections.Generic;

using OltCommunicationLib;

namespace PlaybackEditor
{
    /// <summary>
    /// The differences between two message lists. The lists are lined up on their longest common
    /// sequence of messages of the same kind (direction and message ID); each lined-up pair is Same
    /// when the messages are equal apart from their correlation tags (and times), else Changed.
    /// Messages left over on one side are LeftOnly or RightOnly.
    /// </summary>
    public class MessageSetDiff
    {
        public enum DiffType
        {
            Same,
            Changed,
            LeftOnly,
            RightOnly
        }

        /// <summary>
        /// One line of the diff: a message of each side, or of one side only.
        /// </summary>
        public class Entry
        {
            public MessageRecord Left { get; private set; }
            public MessageRecord Right { get; private set; }
            public DiffType Type { get; private set; }

            public Entry(MessageRecord left, MessageRecord right, DiffType type)
            {
                Left = left;
                Right = right;
                Type = type;
            }
        }

        public List<Entry> Entries { get; private set; }

        public MessageSetDiff(IMessageRecordList left, IMessageRecordList right)
        {
            Entries = Compare(new List<MessageRecord>(left), new List<MessageRecord>(right));
        }

        /// <summary>
        /// Whether two messages have the same bytes, apart from the correlation tag (bytes 2 and 3).
        /// </summary>
        internal static bool SameContent(MessageRecord a, MessageRecord b)
        {
            byte[] x = a.Bytes;
            byte[] y = b.Bytes;
            if (x.Length != y.Length)
                return false;
            for (int i = 0; i < x.Length; i++)
            {
                if (i != 2 && i != 3 && x[i] != y[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// What a message is lined up on: its direction and message ID, or all of its bytes when
        /// its header cannot be read.
        /// </summary>
        private static string Key(MessageRecord msg)
        {
            MessageHeader header = msg.GetMessageHeader();
            if (header == null)
                return "?" + BitConverter.ToString(msg.Bytes);
            return (msg.Sent ? "T" : "R") + header.MessageID;
        }

        private static List<Entry> Compare(List<MessageRecord> left, List<MessageRecord> right)
        {
            string[] l = left.ConvertAll(Key).ToArray();
            string[] r = right.ConvertAll(Key).ToArray();

            // lcs[i, j]: length of the longest common sequence of l[i..] and r[j..].
            int[,] lcs = new int[l.Length + 1, r.Length + 1];
            for (int i = l.Length - 1; i >= 0; i--)
            {
                for (int j = r.Length - 1; j >= 0; j--)
                {
                    lcs[i, j] = l[i] == r[j] ? lcs[i + 1, j + 1] + 1 : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
                }
            }

            List<Entry> entries = new List<Entry>();
            int li = 0, ri = 0;
            while (li < l.Length || ri < r.Length)
            {
                if (li < l.Length && ri < r.Length && l[li] == r[ri])
                {
                    DiffType type = SameContent(left[li], right[ri]) ? DiffType.Same : DiffType.Changed;
                    entries.Add(new Entry(left[li], right[ri], type));
                    li++;
                    ri++;
                }
                else if (li < l.Length && (ri == r.Length || lcs[li + 1, ri] >= lcs[li, ri + 1]))
                {
                    entries.Add(new Entry(left[li], null, DiffType.LeftOnly));
                    li++;
                }
                else
                {
                    entries.Add(new Entry(null, right[ri], DiffType.RightOnly));
                    ri++;
                }
            }
            return entries;
        }
    }
}
