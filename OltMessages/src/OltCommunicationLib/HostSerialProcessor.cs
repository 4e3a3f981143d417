using GenericSerialPort;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace OltCommunicationLib
{
    /// <summary>
    /// This class can be used to communicate directly with a host interface via a serial connection.
    /// It handles all of the required formatting.
    /// </summary>
    public class HostSerialProcessor
    {
        /// <summary>
        /// Frames are 0x03 0x00 ... 0x03 0x01; a literal 0x03 in the payload or CRC is sent
        /// doubled, as 0x03 0x03.
        /// </summary>
        private const ushort HostCliStartSequence = 0x0300;
        private const ushort HostCliEndSequence = 0x0301;
        private const ushort HostCliEscapeSequence = 0x0303;
        private const byte HostCliEscape = 0x03;

        public bool CompatibilityMode { get { return compatabilityMode; } }

        /// <summary>
        /// Raised if something happens that may need the attention of the user.
        /// </summary>
        public event SimpleEventHandler<string> WarningMessageRequested;
        /// <summary>
        /// Raised when a host interface message is received (via an automatic message from the device).
        /// </summary>
        public event SimpleEventHandler<byte[]> MessageReceived;
        /// <summary>
        /// Raised when a CRC failure is detected for a response from a device.
        /// </summary>
        public event EventHandler BadCrcDetected;

        private SerialPortBase serial = null;
        private MemoryStream buffer = new MemoryStream();
        private UInt16 lastTwoBytes = 0;

        //When true, autonomous messages will not be seen and the maximum message size when sending will probably
        //be under 70 bytes
        private bool compatabilityMode = false;

        /// <summary>
        /// Creates a new HostSerialProcessor that processes messages from an opened serial port. A Start message must be called
        /// before any communication can be done
        /// </summary>
        /// <param name="serialPort">The serial port to send commands and listen for responses on</param>
        public HostSerialProcessor(SerialPortBase serialPort)
        {
            serial = serialPort;
        }

        /// <summary>
        /// Starts the communication. This will allow messages to be sent and to process automatic messages being received. Must be called
        /// before any communication can be done
        /// </summary>
        public void Start()
        {
            if (!serial.IsOpen)
            {
                serial.Open();
            }

            //try and clear out previous commands or messages
            serial.SendString("\n");
            serial.SendString("\n");

            //Determine if we can use the features available in newer software...
            compatabilityMode = serial.SendAndWaitForResponse("/mfi/hostCliMode 1 1 1 1\n", "Can't find");
            if (compatabilityMode)
            {
                //check for the older command
                string inject = "/mfi/inject";
                string expected = "Used to inject host interface messages into the OLT";
                if (serial.SendAndWaitForResponseAutoNewLine(inject, expected))
                {
                    OnWarningMessageRequested(new SimpleEventArgs<string>("You have made a serial connection in compatability mode.\nThis means you will not receive autonomous messages from the OLT.\nDepending on the firmware version there may be a limit to the size of host interface messages that can be sent.\nAlso, host interface messages will not be checked for bit errors."));
                }
                else
                {
                    throw new OltCommunicationException("The device on the specified port is not responding");
                }
            }
            else
            {
                //The device supports the commands required for the real HostCLI mode.
                serial.RxByte += new SerialByteDelegate(ReceivedByte);
            }
        }

        public void Stop()
        {
            if (!compatabilityMode)
            {
                serial.RxByte -= new SerialByteDelegate(ReceivedByte);
            }

            if (serial.IsOpen)
            {
                // Turns framed mode off before closing so the console is left in plain text mode.
                serial.SendStringAutoNewLine("/mfi/hostCliMode 0 0 0 0");
                serial.Close();
            }
        }

        /// <summary>
        /// Sends the specified bytes to the device as a host interface message. The Message will be escaped as needed.
        /// The message will also get a CRC appended
        /// </summary>        
        /// <param name="bytes">The host interface message to send</param>
        public void Send(byte[] bytes)
        {
            if (!compatabilityMode)
            {
                MemoryStream mem = new MemoryStream();
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(mem);

                CRC32 crc = new CRC32(CRC32.MagicIxnedexCrcPoly);
                // The CRC is computed over the unescaped payload and then escaped itself, matching
                // the receive check, which runs after unescaping.
                byte[] hash = crc.ComputeHash(new MemoryStream(bytes));

                writer.Write(HostCliStartSequence);
                writer.Write(GetEscaped(bytes));
                writer.Write(GetEscaped(hash));
                writer.Write(HostCliEndSequence);

                serial.WriteBytes(mem.ToArray());
            }
            else
            {
                bool retry = false;

                //Compatability mode uses inject
                do
                {
                    retry = false;
                    string injectString = "/mfi/inject ";
                    foreach (byte b in bytes)
                    {
                        injectString += b.ToString("X2");
                    }
                    string result = serial.SendAndReturnResponseAutoNewLine(injectString, "HR");
                    if (result != null)
                    {
                        //parse out the results of the get
                        string bytesList = result.Substring(result.IndexOf("<") + 1);
                        bytesList = bytesList.Substring(0, bytesList.IndexOf(">"));
                        byte[] resultBytes = ByteConverter.ToBytes(bytesList);

                        //fix the ClientId field (not visible from this view)
                        Array.Copy(bytes, 2, resultBytes, 2, 2);

                        OnMessageReceived(new SimpleEventArgs<byte[]>(resultBytes));
                    }
                    else
                    {
                        // The first two bytes are a big-endian message ID; ID 6 fails silently
                        // without a dialog and is not retried.
                        UInt16 packetId = (UInt16)((bytes[0] << 8) | bytes[1]);
                        //If it is not echo...
                        if (packetId != 6)
                        {
                            // Blocks on a modal dialog, so this path needs a UI thread; retry
                            // repeats the whole inject.
                            retry = (MessageBox.Show("The OLT did not respond to a message. (Message ID: " + packetId +
                                ")\nSome host interface messages are too large to be sent via a Serial connection in compatability mode.\n" +
                                "If the message fails consistently and cannot be reduced in size you may need to establish an Ethernet connection to send the message.\n" +
                                "Message Length: " + bytes.Length, "No Response", MessageBoxButtons.RetryCancel, MessageBoxIcon.Information) == DialogResult.Retry);
                        }
                    }
                }
                while (retry);
            }
        }

        protected virtual void OnWarningMessageRequested(SimpleEventArgs<string> e)
        {
            if (WarningMessageRequested != null)
            {
                WarningMessageRequested(this, e);
            }
        }

        protected virtual void OnMessageReceived(SimpleEventArgs<byte[]> e)
        {
            if (MessageReceived != null)
            {
                MessageReceived(this, e);
            }
        }

        protected virtual void OnBadCrcDetected(EventArgs e)
        {
            if (BadCrcDetected != null)
            {
                BadCrcDetected(this, e);
            }
        }

        private byte[] GetEscaped(byte[] bytes)
        {
            List<byte> escaped = new List<byte>();
            foreach (byte b in bytes)
            {
                if (b == HostCliEscape)
                {
                    //double up
                    escaped.Add(HostCliEscape);
                }
                escaped.Add(b);
            }

            return escaped.ToArray();
        }

        private void ReceivedByte(byte singleByte)
        {
            // Keeps a sliding window of the last two bytes to spot start, end and escape pairs
            // that span two calls.
            lastTwoBytes = (UInt16)((lastTwoBytes << 8) | singleByte);

            //don't care about second byte of escape sequence
            if (lastTwoBytes != HostCliEscapeSequence)
            {
                //we write it here because writing the second escape byte is unnecessary
                buffer.WriteByte(singleByte);
            }
            else
            {
                //second escape should be ignored
                lastTwoBytes = 0;
            }

            if (lastTwoBytes == HostCliStartSequence)
            {
                // The buffer is recreated after the start pair was written, so a frame body begins
                // after 0x03 0x00 and holds no header.
                buffer = new MemoryStream();
            }

            if (lastTwoBytes == HostCliEndSequence)
            {                
                //do we have a proper host interface message?
                CRC32 crcGen = new CRC32(CRC32.MagicIxnedexCrcPoly);
                // The buffer ends with 4 CRC bytes and the 2-byte end sequence, so the last 6
                // bytes are excluded. Example: a 16-byte buffer checks bytes 0–9 and reads the CRC
                // from 10–13. A buffer under 6 bytes gives a negative length.
                ulong computed = crcGen.ComputeHashAsInt(buffer.ToArray(), 0, (int)buffer.Length - 6); //don't include the end sequence or existing crc...
                //convert the received CRC and the buffer to usable forms
                BigEndianBinaryReader end = new BigEndianBinaryReader(buffer);
                end.BaseStream.Position = end.BaseStream.Length - 6;
                uint receivedCRC = end.ReadUInt32();

                if (receivedCRC == computed)
                {
                    // The buffer is not reset after a frame; bytes arriving before the next start
                    // sequence are appended to it.
                    byte[] msg = new byte[end.BaseStream.Length - 6]; //no need to store the CRC or the End (passed at this point)
                    buffer.Position = 0;
                    buffer.Read(msg, 0, msg.Length);
                    //send it...
                    OnMessageReceived(new SimpleEventArgs<byte[]>(msg));
                }
                else
                {
                    OnBadCrcDetected(EventArgs.Empty);
                }
            }
        }
    }
}
