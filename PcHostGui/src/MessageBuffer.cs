using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// The list of request/response pairs shown by the message buffer window, stored as a
    /// playback (.plb) text file: one message per line, "time type hex" with type T for a sent
    /// request and R for its response (A for autonomous), '#' starting a comment and '\' at the
    /// end of a line continuing the message on the next line.
    /// </summary>
    public class MessageBuffer
    {
        public List<MessageBufferEntry> Entries { get; private set; }

        public MessageBuffer()
        {
            Entries = new List<MessageBufferEntry>();
        }

        /// <summary>
        /// Replaces the entries with the file's requests; a response line belongs to the request
        /// before it. Autonomous messages are not requests and are skipped.
        /// </summary>
        public void LoadPlb(string fileName)
        {
            var entries = new List<MessageBufferEntry>();

            using (var reader = new StreamReader(fileName))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string data = StripComment(line);
                    while (data.TrimEnd().EndsWith("\\"))
                    {
                        data = data.TrimEnd();
                        data = data.Substring(0, data.Length - 1);
                        string next = reader.ReadLine();
                        if (next == null)
                            break;
                        data += " " + StripComment(next);
                    }

                    string[] fields = data.Replace('\t', ' ').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length == 0)
                        continue;

                    int pos = 0;
                    // An ignored message is still part of the buffer.
                    if (fields[pos].ToUpperInvariant() == "I")
                        pos++;
                    // The time stamp is not kept.
                    decimal time;
                    if (pos < fields.Length && decimal.TryParse(fields[pos], NumberStyles.Number, CultureInfo.InvariantCulture, out time))
                        pos++;
                    if (pos >= fields.Length)
                        continue;

                    string hex = string.Join("", fields, pos, fields.Length - pos);
                    char type = 'T';
                    if ("TRA".IndexOf(char.ToUpperInvariant(hex[0])) >= 0)
                    {
                        type = char.ToUpperInvariant(hex[0]);
                        hex = hex.Substring(1);
                    }
                    byte[] bytes = util.StringToByteArray(hex);

                    if (type == 'T')
                        entries.Add(new MessageBufferEntry(bytes));
                    else if (type == 'R' && entries.Count > 0)
                        entries[entries.Count - 1].Response = bytes;
                }
            }

            Entries.Clear();
            Entries.AddRange(entries);
        }

        /// <summary>
        /// Writes each request, followed by its response when it has one.
        /// </summary>
        public void SavePlb(string fileName)
        {
            using (var writer = new StreamWriter(fileName))
            {
                int time = 0;
                foreach (MessageBufferEntry entry in Entries)
                {
                    writer.WriteLine("{0} T {1}", time++, ToHex(entry.Request));
                    if (entry.Response != null)
                        writer.WriteLine("{0} R {1}", time++, ToHex(entry.Response));
                }
            }
        }

        private static string StripComment(string line)
        {
            int hash = line.IndexOf('#');
            return hash < 0 ? line : line.Substring(0, hash);
        }

        private static string ToHex(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
