// STAND-IN, not part of the product: plays the serial console of an ONU for the Personality
// Editor (SerialOperations) and PersMacChanger. It opens a pseudo-terminal (Unix),
// prints the path of its device file, and answers the console commands on it:
//   version                 "Product ID: xxxx", "Personality Version: xxxx"
//   rf <off> <count>        hex dump of the personality image in RAM (TKF header included)
//   wf <off> <bytes...>     write bytes into the image in RAM
//   rxpers                  "Ready for binary transfer", then receives a whole TKF image, checks
//                           its CRC and saves it ("saving ... successful")
//   /ontm/reset, /olt/reset warm reset: commits RAM to "flash" (the --store file)
// Numbers are hex without prefix; every answer ends with the prompt "/>".
// Usage: mono OnuSerialConsole.exe [--link PATH] [--store FILE]
//   --link   also make PATH a symbolic link to the device, so settings can name a fixed path
//   --store  file holding the stored personality (read at start, written on save/reset)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace OnuSerialConsole
{
    internal static class Program
    {
        private const string Prompt = "/>";

        private static int master;
        private static byte[] flash;
        private static byte[] ram;
        private static string storeFile;
        private static ushort productId = 0x36E1;
        private static ushort persVersion = 0x000F;

        private static int Main(string[] args)
        {
            string link = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--link": link = args[i + 1]; break;
                    case "--store": storeFile = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("Unknown option " + args[i]);
                        return 2;
                }
            }
            if (storeFile != null && File.Exists(storeFile))
            {
                flash = File.ReadAllBytes(storeFile);
                ram = (byte[])flash.Clone();
            }

            string path = Pty.Open(out master);
            if (link != null)
            {
                if (File.Exists(link) || Pty.IsSymlink(link))
                    File.Delete(link);
                Pty.Symlink(path, link);
            }
            Console.WriteLine("ONU serial console stand-in on " + path + (link != null ? " (" + link + ")" : ""));
            Console.Out.Flush();

            Run();
            return 0;
        }

        private static void Run()
        {
            StringBuilder line = new StringBuilder();
            bool lastWasCr = false;
            while (true)
            {
                int b = Pty.ReadByte(master, -1);
                if (b < 0)
                    continue;
                if (b == '\n' && lastWasCr)
                {
                    lastWasCr = false;
                    continue;
                }
                lastWasCr = b == '\r';
                if (b == '\r' || b == '\n')
                {
                    Write("\r\n");
                    Execute(line.ToString().Trim());
                    line.Length = 0;
                    Write(Prompt);
                }
                else if (b == 8 || b == 127)
                {
                    if (line.Length > 0)
                    {
                        line.Length--;
                        Write("\b \b");
                    }
                }
                else if (b >= 32 && b < 127)
                {
                    line.Append((char)b);
                    Pty.Write(master, new[] { (byte)b });
                }
            }
        }

        private static void Execute(string command)
        {
            string[] words = command.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            try
            {
                switch (words[0].ToLower())
                {
                    case "help":
                        WriteLine("version | rf <off> <count> | wf <off> <bytes..> | rxpers | /ontm/reset | /olt/reset");
                        break;
                    case "version":
                        WriteLine("App Version: stand-in");
                        WriteLine("Product ID: " + productId.ToString("X4"));
                        WriteLine("Personality Version: " + persVersion.ToString("X4"));
                        break;
                    case "rf":
                        ReadImage(Hex(words[1]), Hex(words[2]));
                        break;
                    case "wf":
                        WriteImage(Hex(words[1]), words);
                        break;
                    case "rxpers":
                        ReceivePersonality();
                        break;
                    case "/ontm/reset":
                    case "/olt/reset":
                        WriteLine("Resetting...");
                        if (ram != null)
                            Save(ram);
                        WriteLine("Booting (stand-in)... done");
                        break;
                    default:
                        WriteLine("Unknown command: " + words[0]);
                        break;
                }
            }
            catch (Exception e)
            {
                WriteLine("Error: " + e.Message);
            }
        }

        private static int Hex(string text)
        {
            return int.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        private static void ReadImage(int offset, int count)
        {
            if (ram == null)
            {
                WriteLine("Error: no personality stored");
                return;
            }
            if (offset < 0 || count < 0 || offset + count > ram.Length)
            {
                WriteLine("Error: out of range (image is " + ram.Length.ToString("X") + " bytes)");
                return;
            }
            for (int i = 0; i < count; i += 16)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append((offset + i).ToString("X4")).Append(':');
                for (int j = i; j < Math.Min(count, i + 16); j++)
                    sb.Append(' ').Append(ram[offset + j].ToString("X2"));
                WriteLine(sb.ToString());
            }
        }

        private static void WriteImage(int offset, string[] words)
        {
            if (ram == null)
            {
                WriteLine("Error: no personality stored");
                return;
            }
            int count = words.Length - 2;
            if (offset < 0 || offset + count > ram.Length)
            {
                WriteLine("Error: out of range (image is " + ram.Length.ToString("X") + " bytes)");
                return;
            }
            for (int i = 0; i < count; i++)
                ram[offset + i] = (byte)Hex(words[i + 2]);
            WriteLine("Wrote " + count + " bytes to RAM (reset to commit)");
        }

        /// <summary>
        /// Takes a TKF image: 16-byte header (payload length at bytes 8..11, CRC at 4..7, in the
        /// image's byte order: big-endian, else little-endian when that gives no sane length),
        /// then the payload.
        /// </summary>
        private static void ReceivePersonality()
        {
            WriteLine("Ready for binary transfer of the personality...");
            byte[] header = ReadBinary(16);
            if (header == null)
            {
                WriteLine("Error: transfer timed out");
                return;
            }
            bool bigEndian = true;
            uint length = BigEndian(header, 8);
            if (length > 0x100000)
            {
                bigEndian = false;
                length = BitConverter.ToUInt32(header, 8);
            }
            if (length > 0x100000)
            {
                WriteLine("Error: bad TKF header");
                return;
            }
            byte[] payload = ReadBinary((int)length);
            if (payload == null)
            {
                WriteLine("Error: transfer timed out");
                return;
            }
            uint crc = bigEndian ? BigEndian(header, 4) : BitConverter.ToUInt32(header, 4);
            if (Crc32(payload) != crc)
            {
                WriteLine("Error: CRC mismatch, personality discarded");
                return;
            }
            byte[] image = new byte[16 + payload.Length];
            header.CopyTo(image, 0);
            payload.CopyTo(image, 16);
            WriteLine("Received " + image.Length + " bytes, CRC OK");
            Save(image);
            ram = (byte[])image.Clone();
            WriteLine("Personality saving... successful");
        }

        private static byte[] ReadBinary(int count)
        {
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                int b = Pty.ReadByte(master, 10000);
                if (b < 0)
                    return null;
                data[i] = (byte)b;
            }
            return data;
        }

        private static void Save(byte[] image)
        {
            flash = (byte[])image.Clone();
            if (storeFile != null)
                File.WriteAllBytes(storeFile, flash);
        }

        private static uint BigEndian(byte[] b, int i)
        {
            return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]);
        }

        /// <summary>
        /// CRC-32, reflected polynomial 0xEDB88320, as the TKF header carries it.
        /// </summary>
        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte d in data)
            {
                crc ^= d;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        private static void WriteLine(string text)
        {
            Write(text + "\r\n");
        }

        private static void Write(string text)
        {
            Pty.Write(master, Encoding.ASCII.GetBytes(text));
        }
    }

    /// <summary>
    /// The pseudo-terminal through libc: a raw-mode slave side (kept open here so the master
    /// does not see EOF while no program has the device open).
    /// </summary>
    internal static class Pty
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll(ref PollFd fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string linkPath);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        private static int slave;

        public static string Open(out int masterFd)
        {
            masterFd = posix_openpt(O_RDWR | O_NOCTTY);
            if (masterFd < 0 || grantpt(masterFd) != 0 || unlockpt(masterFd) != 0)
                throw new IOException("Cannot open a pseudo-terminal (errno " + Marshal.GetLastWin32Error() + ")");
            string path = Marshal.PtrToStringAnsi(ptsname(masterFd));

            slave = open(path, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            if (slave < 0 || tcgetattr(slave, termios) != 0)
                throw new IOException("Cannot open " + path);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            return path;
        }

        /// <summary>
        /// The next byte, or -1 after timeout milliseconds (-1: wait for ever).
        /// </summary>
        public static int ReadByte(int fd, int timeout)
        {
            PollFd pfd = new PollFd { Fd = fd, Events = POLLIN };
            if (poll(ref pfd, 1, timeout) <= 0)
                return -1;
            byte[] one = new byte[1];
            return (int)read(fd, one, (IntPtr)1) == 1 ? one[0] : -1;
        }

        public static void Write(int fd, byte[] data)
        {
            int done = 0;
            while (done < data.Length)
            {
                byte[] rest = new byte[data.Length - done];
                Array.Copy(data, done, rest, 0, rest.Length);
                int n = (int)write(fd, rest, (IntPtr)rest.Length);
                if (n <= 0)
                    throw new IOException("Write to the pseudo-terminal failed");
                done += n;
            }
        }

        public static void Symlink(string target, string linkPath)
        {
            if (symlink(target, linkPath) != 0)
                throw new IOException("Cannot create link " + linkPath);
        }

        public static bool IsSymlink(string path)
        {
            return (long)readlink(path, new byte[1], (IntPtr)1) >= 0;
        }
    }
}
