using System;
using System.Collections.Generic;
using System.IO;

namespace OltMessages
{
    public class MessageRecordCollection : List<MessageRecord>
    {
        public MessageRecordCollection()
        { }

        public MessageRecordCollection(IEnumerable<MessageRecord> listToCopy)
            : base(listToCopy)
        {}

        public void Save(Stream outStream)
        {
            StreamWriter sw = new StreamWriter(outStream);
            // AutoFlush pushes each write to the stream; the writer is not disposed, so the
            // caller's stream stays open.
            sw.AutoFlush = true;
            foreach (MessageRecord msg in this)
            {
                if (msg.Ignore)
                {
                    sw.Write("I ");
                }
                // For example, an ignored request at time 1.5 with bytes 0A and FF is written as I
                // 1.5 T 0AFF.
                sw.Write(msg.Time.ToString());
                sw.Write(" ");
                switch (msg.Type)
                {
                    case MessageTransactionType.Request:
                        sw.Write("T ");
                        break;

                    case MessageTransactionType.Response:
                        sw.Write("R ");
                        break;

                    case MessageTransactionType.Autonomous:
                        sw.Write("A ");
                        break;

                    default:
                        // A record with any other type stops the save with an exception, after the
                        // earlier lines have already been flushed to the stream.
                        throw new System.ComponentModel.InvalidEnumArgumentException();
                }
                foreach (byte b in msg.Bytes)
                {
                    sw.Write(b.ToString("X2"));
                }
                sw.WriteLine();
            }
        }

        public void Save(string fileName)
        {
            using (Stream sw = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                this.Save(sw);
            }
        }

        public void Load(Stream inStream)
        {
            List<MessageRecord> messageList = new List<MessageRecord>();
            StreamReader sr = new StreamReader(inStream);
            while (!sr.EndOfStream)
            {
                String line = sr.ReadLine();
                line = line.Split('#')[0]; //cut off comments
                // Keeps the text before the first backslash and appends the next line, repeating
                // while a backslash remains.
                while (line.IndexOf('\\') != -1) // concatenate lines with trailing '\'s
                {
                    String newLine = line.Split('\\')[0];
                    line = newLine + sr.ReadLine().Split('#')[0];
                }
                if (line.Trim().Length == 0) continue;
                decimal time = 0;
                Byte[] message = new Byte[0];
                line = line.Replace("\t", " ").Replace("\n", " ");
                Char category;
                Boolean ignore = false;
                category = line.ToUpper()[0];
                if (category == 'I') 
                {    
                    ignore = true; 
                    line = line.Substring(2); //cut off "I " in front
                }
                time = Decimal.Parse(line.Split(' ')[0]);
                String messageString = line.Substring(line.IndexOf(' '));
                messageString = messageString.Replace(" ", ""); //clobber whitespace between bytes
                // Spaces have been removed, so the category letter written by Save as T, R or A is
                // now the first character.
                category = messageString.ToUpper()[0];

                // R and A records get false, and T or an unmarked line gets true, for the third
                // MessageRecord argument.
                Boolean response = true;
                if (category == 'R' || category == 'A')
                {
                    response = false;
                }
                if (category == 'R' || category == 'A' || category == 'T')
                {
                    messageString = messageString.Substring(1); //cut off category
                }
                // Two hex digits make one byte; an odd trailing digit is dropped, so AB1 gives the
                // single byte 0xAB.
                message = new Byte[messageString.Length >> 1];
                for (int i = 0; i < message.Length; i++)
                {
                    message[i] = Byte.Parse(messageString.Substring(i << 1, 2), System.Globalization.NumberStyles.HexNumber);
                }
                messageList.Add(new MessageRecord(time, message, response, ignore));
            }
            // Because the list is replaced only after the loop, a parse failure leaves the
            // existing records untouched.
            this.Clear();
            this.AddRange(messageList);
        }

        public void Load(string fileName)
        {
            using (Stream sw = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                this.Load(sw);
            }
        }
    }
}
