/*
 * Identifies one queue as a port label plus a 16-bit queue number. The text form is the port
 * label's text, a colon and the number; the binary form is the packed port label followed by the
 * number.
 */
using System;
using Utilities;
using System.IO;

namespace OltCommunicationLib
{
    public class QueueLabel : ICloneable
    {
        
        public PortLabel portLabel;
        public ushort queueNumber;

        public static QueueLabel Default
        {
            get
            {
                return new QueueLabel(PortLabel.Default, 0);
            }
        }

        /// <summary>
        /// Reads and writes the MAC inside the held port label, so setting it changes that
        /// PortLabel object itself.
        /// </summary>
        public MacAddress QueueMac
        {
            get { return portLabel.portMac; }
            set { portLabel.portMac = value; }
        }

        /// <summary>
        /// Splits at the last colon, so any earlier colons stay with the port part; e.g. "X:Y:7"
        /// gives port text "X:Y" and queue 7. ushort.Parse throws if the tail is not a number from
        /// 0 to 65535.
        /// </summary>
        public QueueLabel(string formatStr)
        {
            portLabel = new PortLabel(formatStr.Substring(0, formatStr.LastIndexOf(":")));
            string queueNumberStr = formatStr.Substring(formatStr.LastIndexOf(":")+1);
            queueNumber = ushort.Parse(queueNumberStr);
        }

        public QueueLabel(PortLabel portLabel, ushort queueNumber)
        {
            this.portLabel = portLabel;
            this.queueNumber = queueNumber;
        }

        /// <summary>
        /// Reads the fields in the same order Pack writes them.
        /// </summary>
        public QueueLabel(BinaryReader b)
        {
            portLabel = new PortLabel(b);
            queueNumber = b.ReadUInt16();
        }

        public void Pack(BinaryWriter b)
        {
            portLabel.Pack(b);
            b.Write(queueNumber);
        }

        public override string ToString()
        {
            return portLabel.ToString() + ":" + queueNumber;
        }

        public static bool operator ==(QueueLabel a, QueueLabel b)
        {
            // Casting to object makes the null checks compare references instead of re-entering
            // this operator.
            object left = a;
            object right = b;
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(QueueLabel a, QueueLabel b)
        {
            object left = a;
            object right = b;
            if (left == null && right == null) return false;
            if (left == null || right == null) return true;

            return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            QueueLabel q = (QueueLabel)obj;
            return this.portLabel == q.portLabel
                && this.queueNumber == q.queueNumber;
        }

        /// <summary>
        /// Hashes the text form, so labels with the same text hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        public object Clone()
        {
            // Calls PortLabel.Clone rather than reusing the same port label reference.
            return new QueueLabel(portLabel.Clone(), queueNumber);
        }
    }
}
