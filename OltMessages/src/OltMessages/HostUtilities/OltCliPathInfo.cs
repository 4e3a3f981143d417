/*
 * Plain holders for one parsed path: a fifo's allocation flag, number and size; an endpoint with
 * id, port, type, pref, aref and fifos; and a pair of endpoints. The ToString(int indent) methods
 * start each line with indent tabs and print nested fifos one tab deeper.
 */
using System;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class OltCliFifoInfo
    {
        public bool fifoAllocated;
        public ushort fifo;
        public ushort size;

        public OltCliFifoInfo(bool fifoAllocated, ushort fifo, ushort size)
        {
            this.fifo = fifo;
            this.fifoAllocated = fifoAllocated;
            this.size = size;
        }

        public string ToString(int indent)
        {
            // The fifo number line is written only when fifoAllocated is true.
            string tabs = "".PadLeft(indent, '\t');
            return tabs + "Fifo allocated: " + fifoAllocated
                + (fifoAllocated ? "\n" + tabs + "FIFO: " + fifo : "")
                + "\n" + tabs + "Size: " + size;
        }
    }

    public class OltCliPathEndpoint
    {
        public ushort id;
        public CliPathPort port;
        public CliPathType type;
        public ushort pref;
        public ushort aref;
        public ushort fifoCount;
        public OltCliFifoInfo[] fifos;

        public OltCliPathEndpoint(ushort id, CliPathPort port, CliPathType type, ushort pref, ushort aref, params OltCliFifoInfo[] fifos)
        {
            this.id = id;
            this.port = port;
            this.type = type;
            this.pref = pref;
            this.aref = aref;
            // fifoCount follows the array actually passed, so a params call with no fifos gives 0.
            fifoCount = (ushort)fifos.Length;
            this.fifos = fifos;
        }

        public string ToString(int indent)
        {
            string tabs = "".PadLeft(indent, '\t');
            string fifoText = "";
            for (int x = 0; x < fifos.Length; x++)
            {
                fifoText += fifos[x].ToString(indent + 1);
            }

            return tabs + "ID: " + id + "\n"
                + tabs + "Port: " + port + "\n"
                + tabs + "Type: " + type + "\n"
                + tabs + "PREF: " + pref + "\n"
                + tabs + "AREF: " + aref + "\n"
                + tabs + "FIFOS:\n" + fifoText;
        }
    }

    public class OltCliPathInfo
    {
        public OltCliPathEndpoint a;
        public OltCliPathEndpoint b;

        public OltCliPathInfo(OltCliPathEndpoint a, OltCliPathEndpoint b)
        {
            this.a = a;
            this.b = b;
        }

        public override string ToString()
        {
            // Prints endpoint a and then endpoint b at indent 0, separated by a newline.
            return a.ToString(0) + "\n" + b.ToString(0);
        }
    }
}
