using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Personality transfers over a device's serial console (prompt Constants.CliPromptString).
    /// The console commands used:
    ///   version                 identify the device ("Product ID: xxxx", "Personality Version: xxxx")
    ///   rf &lt;off&gt; &lt;count&gt;          hex dump of the stored personality image (TKF header included)
    ///   wf &lt;off&gt; &lt;bytes..&gt;        write bytes into the image in RAM (committed by a reset)
    ///   rxpers                  receive a whole image ("binary transfer"), then report saving it
    ///   /ontm/reset, /olt/reset warm reset
    /// Offsets, counts and bytes are hex without prefix. Each method returns null on success or
    /// an error text.
    /// </summary>
    public class SerialOperations
    {
        public delegate void ProgressReadyHandler(int pMax, int pCurrent);
        public delegate void StatusMessageReadyHandler(string pStatusMessage);

        public event ProgressReadyHandler ProgressReady;
        public event StatusMessageReadyHandler StatusMessageReady;

        /// <summary>
        /// The result of QueryAndCheck.
        /// </summary>
        public class ReturnStatus : ValidationResult
        {
            public ReturnStatus(ValidationResultSeverity severity, string error)
                : base(severity, error)
            {
            }
        }

        /// <summary>
        /// Image offsets (TKF header included) of the EPON and user MAC addresses, as laid out by
        /// the personalities PersMacChanger patches.
        /// </summary>
        public const int EponMacOffset = 87;
        public const int UserMacOffset = 93;

        private const int CommandTimeout = 5000;
        private const int TransferTimeout = 30000;
        private const int ResetTimeout = 30000;
        private const int ReadChunk = 0x100;
        private const int WriteChunk = 0x40;

        private readonly SerialPortCom port;
        private readonly PersTree tree;
        private readonly StringBuilder received = new StringBuilder();
        private readonly object receivedLock = new object();

        public SerialOperations(SerialPortCom port, PersTree tree)
        {
            this.port = port;
            this.tree = tree;
        }

        /// <summary>
        /// Asks the device what it is and compares its product ID and personality version with
        /// the profile's: no answer is an error, a mismatch a warning.
        /// </summary>
        public ReturnStatus QueryAndCheck()
        {
            OnStatusMessage("Querying device...");
            string reply = Command("version", CommandTimeout);
            if (reply == null)
                return new ReturnStatus(ValidationResultSeverity.Error, "No response from the device on " + port.PortLabel);

            ushort? productId = ReadHexValue(reply, "Product ID:");
            ushort? version = ReadHexValue(reply, "Personality Version:");
            if (productId == null || version == null)
                return new ReturnStatus(ValidationResultSeverity.Warning, "Could not identify the device:" + Environment.NewLine + reply);
            if (tree == null)
                return new ReturnStatus(ValidationResultSeverity.Success, null);

            if (productId.Value != (ushort)tree.ProductID)
                return new ReturnStatus(ValidationResultSeverity.Warning,
                    string.Format("The device's product ID ({0:X4}) doesn't match that of the profile ({1:X4})", productId.Value, tree.ProductID));
            if (version.Value != (ushort)tree.PersVersion)
                return new ReturnStatus(ValidationResultSeverity.Warning,
                    string.Format("The device's personality version ({0:X4}) doesn't match that of the profile ({1:X4})", version.Value, tree.PersVersion));
            return new ReturnStatus(ValidationResultSeverity.Success, null);
        }

        /// <summary>
        /// Reads the personality image from the device into the profile.
        /// </summary>
        public string LoadPersonality()
        {
            OnStatusMessage("Reading personality header...");
            string error;
            byte[] header = ReadImage(0, Ixnedex.Utils.Internal.TkfHeader.Size, out error);
            if (header == null)
                return error;

            Ixnedex.Utils.Internal.TkfHeader tkf = new Ixnedex.Utils.Internal.TkfHeader();
            tkf.Unpack(tree.BigEndian ? new BigEndianBinaryReader(new MemoryStream(header)) : new BinaryReader(new MemoryStream(header)));
            int length = (int)tkf.Length;

            byte[] image = new byte[Ixnedex.Utils.Internal.TkfHeader.Size + length];
            header.CopyTo(image, 0);
            OnStatusMessage("Reading personality...");
            for (int done = 0; done < length; )
            {
                int count = Math.Min(ReadChunk, length - done);
                byte[] chunk = ReadImage(Ixnedex.Utils.Internal.TkfHeader.Size + done, count, out error);
                if (chunk == null)
                    return error;
                chunk.CopyTo(image, Ixnedex.Utils.Internal.TkfHeader.Size + done);
                done += count;
                OnProgress(length, done);
            }

            if (GenFunctions.GetCrc32(Slice(image, Ixnedex.Utils.Internal.TkfHeader.Size, length)) != tkf.Crc32)
                return "The personality read from the device has a bad CRC";

            tree.SetBytesWithTkf(image);
            OnStatusMessage("Personality loaded.");
            return null;
        }

        /// <summary>
        /// Sends the profile's image with "rxpers". cliDump receives the device's output.
        /// </summary>
        public string SendPersonality(out string cliDump)
        {
            byte[] image = tree.GetBytesWithHeader();
            cliDump = "";

            StartReceiving();
            try
            {
                OnStatusMessage("Starting transfer...");
                port.SendCommand("rxpers");
                if (!WaitFor(Constants.CliBeginTransferString, CommandTimeout))
                {
                    cliDump = TakeReceived();
                    return "The device did not start the binary transfer";
                }

                OnStatusMessage("Sending personality...");
                for (int done = 0; done < image.Length; )
                {
                    int count = Math.Min(WriteChunk, image.Length - done);
                    port.BaseSerialPort.WriteBytes(Slice(image, done, count));
                    done += count;
                    OnProgress(image.Length, done);
                }

                OnStatusMessage("Waiting for the device...");
                bool prompt = WaitForPrompt(TransferTimeout);
                cliDump = TakeReceived();
                if (!prompt)
                    return "No answer from the device after the transfer";
            }
            finally
            {
                StopReceiving();
            }

            string lower = cliDump.ToLower();
            foreach (string success in Constants.CliSuccessStrings)
            {
                if (lower.Contains(success))
                {
                    OnStatusMessage("Personality sent.");
                    return null;
                }
            }
            return "The device rejected the personality";
        }

        /// <summary>
        /// Writes the two MAC addresses, and the image CRC the profile gives with them, into the
        /// device's RAM copy with "wf"; a warm reset commits them.
        /// </summary>
        public string QuickSendMacAddresses(ulong eponMac, ulong userMac)
        {
            byte[] image = tree.GetBytesWithHeader();
            string error = WriteImage(EponMacOffset, MacBytes(eponMac));
            if (error == null)
                error = WriteImage(UserMacOffset, MacBytes(userMac));
            if (error == null)
                error = WriteImage(4, Slice(image, 4, 4));
            return error;
        }

        /// <summary>
        /// Reads the two MAC addresses back with "rf" and compares them.
        /// </summary>
        public string QuickValidateMacAddresses(ulong eponMac, ulong userMac)
        {
            string error = CheckMac(EponMacOffset, eponMac, "EPON");
            return error ?? CheckMac(UserMacOffset, userMac, "user");
        }

        /// <summary>
        /// Resets the device and waits for its prompt.
        /// </summary>
        public string WarmReset()
        {
            OnStatusMessage("Resetting device...");
            string command = (tree != null && tree.ChipType == ChipType.Olt) ? "/olt/reset" : "/ontm/reset";
            return Command(command, ResetTimeout) == null ? "The device did not come back after the reset" : null;
        }

        #region Console helpers

        private string CheckMac(int offset, ulong expected, string name)
        {
            string error;
            byte[] bytes = ReadImage(offset, 6, out error);
            if (bytes == null)
                return error;
            ulong actual = 0;
            foreach (byte b in bytes)
                actual = (actual << 8) | b;
            if (actual != (expected & 0xFFFFFFFFFFFFUL))
                return string.Format("The {0} MAC address on the device is {1:X12}, expected {2:X12}", name, actual, expected);
            return null;
        }

        private static byte[] MacBytes(ulong mac)
        {
            byte[] bytes = new byte[6];
            for (int i = 0; i < 6; i++)
                bytes[i] = (byte)(mac >> (40 - 8 * i));
            return bytes;
        }

        private static byte[] Slice(byte[] bytes, int offset, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(bytes, offset, part, 0, count);
            return part;
        }

        /// <summary>
        /// "rf": count bytes of the image from offset, or null with error set.
        /// </summary>
        private byte[] ReadImage(int offset, int count, out string error)
        {
            string reply = Command(string.Format("rf {0:X} {1:X}", offset, count), CommandTimeout);
            error = null;
            if (reply == null)
            {
                error = "No response from the device on " + port.PortLabel;
                return null;
            }

            List<byte> bytes = new List<byte>();
            foreach (string line in reply.Split('\n'))
            {
                string text = line.Trim();
                if (text.StartsWith("Error", StringComparison.OrdinalIgnoreCase))
                {
                    error = text;
                    return null;
                }
                int colon = text.IndexOf(':');
                if (colon < 0)
                    continue;
                foreach (string hex in text.Substring(colon + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    bytes.Add(byte.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            }
            if (bytes.Count != count)
            {
                error = string.Format("The device sent {0} bytes instead of {1}", bytes.Count, count);
                return null;
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// "wf": writes bytes into the image at offset.
        /// </summary>
        private string WriteImage(int offset, byte[] bytes)
        {
            StringBuilder command = new StringBuilder();
            command.AppendFormat("wf {0:X}", offset);
            foreach (byte b in bytes)
                command.AppendFormat(" {0:X2}", b);
            string reply = Command(command.ToString(), CommandTimeout);
            if (reply == null)
                return "No response from the device on " + port.PortLabel;
            foreach (string line in reply.Split('\n'))
            {
                if (line.Trim().StartsWith("Error", StringComparison.OrdinalIgnoreCase))
                    return line.Trim();
            }
            return null;
        }

        private static ushort? ReadHexValue(string reply, string label)
        {
            foreach (string line in reply.Split('\n'))
            {
                string text = line.Trim();
                ushort value;
                if (text.StartsWith(label, StringComparison.OrdinalIgnoreCase) &&
                    ushort.TryParse(text.Substring(label.Length).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                    return value;
            }
            return null;
        }

        /// <summary>
        /// Sends a command and returns its output (echo and prompt removed), or null when the
        /// prompt did not come back in time.
        /// </summary>
        private string Command(string command, int timeout)
        {
            StartReceiving();
            try
            {
                port.SendCommand(command);
                if (!WaitForPrompt(timeout))
                    return null;
                string text = TakeReceived().Replace("\r", "");
                text = text.Substring(0, text.LastIndexOf(Constants.CliPromptString));
                int echo = text.IndexOf(command);
                if (echo >= 0)
                {
                    int end = text.IndexOf('\n', echo);
                    text = end < 0 ? "" : text.Substring(end + 1);
                }
                return text;
            }
            finally
            {
                StopReceiving();
            }
        }

        private void StartReceiving()
        {
            lock (receivedLock)
                received.Length = 0;
            port.RxByte += Port_RxByte;
        }

        private void StopReceiving()
        {
            port.RxByte -= Port_RxByte;
        }

        private void Port_RxByte(byte value)
        {
            lock (receivedLock)
            {
                received.Append((char)value);
                Monitor.PulseAll(receivedLock);
            }
        }

        private string TakeReceived()
        {
            lock (receivedLock)
                return received.ToString();
        }

        private bool WaitForPrompt(int timeout)
        {
            return WaitUntil(text => text.TrimEnd().EndsWith(Constants.CliPromptString), timeout);
        }

        private bool WaitFor(string text, int timeout)
        {
            return WaitUntil(t => t.Contains(text), timeout);
        }

        private bool WaitUntil(Func<string, bool> done, int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            lock (receivedLock)
            {
                while (!done(received.ToString()))
                {
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0)
                        return false;
                    Monitor.Wait(receivedLock, left);
                }
                return true;
            }
        }

        private void OnStatusMessage(string message)
        {
            StatusMessageReadyHandler handler = StatusMessageReady;
            if (handler != null)
                handler(message);
        }

        private void OnProgress(int max, int current)
        {
            ProgressReadyHandler handler = ProgressReady;
            if (handler != null)
                handler(max, current);
        }

        #endregion
    }
}
