using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PersMacChanger;
using PersonalityEditor;
using Xunit;

namespace PersMacChanger.Tests
{
    /// <summary>
    /// Against stubs/OnuSerialConsole, reached as COM8 (App.config). One class: the tests share
    /// the console's link path, so they run one after the other.
    /// </summary>
    public class MacChangerTests
    {
        private const string Link = "/tmp/PersMacChanger.Tests-onu-tty";
        private static readonly byte[] Epon = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 };
        private static readonly byte[] User = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x66 };

        /// <summary>
        /// A profile whose image holds the EPON MAC at byte 87 and the user MAC at 93 (TKF header
        /// included), and its default TKF.
        /// </summary>
        private static string MakeProfile(string dir, out string tkf)
        {
            string pad = string.Join(",", Enumerable.Repeat("0", 71).ToArray());
            string tkp = Path.Combine(dir, "g200.tkp");
            File.WriteAllText(tkp, ("<?xml version=\"1.0\" encoding=\"utf-8\"?><pers><version>F</version><id>36E1</id><chipType>0</chipType>" +
                "<startAddr>8000</startAddr><bigEndian>true</bigEndian><struct><name>Board</name><shortName>brd</shortName><desc>-</desc>" +
                "<expert>False</expert><show>true</show>" +
                Field("Settings", "set", 8, pad, "rawx") + Field("EPON MAC", "epon", 0x30, "0", "raw") + Field("User MAC", "user", 0x30, "0", "raw") +
                "</struct></pers>").Replace("><", ">\n<"));
            tkf = Path.Combine(dir, "g200.tkf");
            File.WriteAllBytes(tkf, PersTree.FromXml(tkp).GetBytesWithHeader());
            return tkp;
        }

        private static string Field(string name, string shortName, int bits, string def, string selector)
        {
            return "<field><name>" + name + "</name><shortName>" + shortName + "</shortName><desc>-</desc><expert>False</expert>" +
                "<default>" + def + "</default><bits>" + bits.ToString("X") + "</bits><selector><type>" + selector + "</type></selector></field>";
        }

        private static Process StartConsole(string store)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnuSerialConsole.exe");
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --link " + Link + " --store \"" + store + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            p.StandardOutput.ReadLine();
            return p;
        }

        private static void Stop(Process p)
        {
            if (!p.HasExited)
                p.Kill();
            p.WaitForExit(5000);
        }

        private static MacChanger Connect(string tkp, string tkf)
        {
            MacChanger changer = new MacChanger();
            Assert.Null(changer.Connect("COM8"));
            Assert.Null(changer.SetProfile(tkp));
            Assert.Null(changer.SetDefault(tkf));
            return changer;
        }

        [Fact]
        public void SendPersPatchesTheMacsAndWritesThePersonality()
        {
            string dir = Path.Combine(Path.GetTempPath(), "PersMacChanger.Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string tkf;
            string tkp = MakeProfile(dir, out tkf);
            string store = Path.Combine(dir, "flash.bin");
            Process console = StartConsole(store);
            try
            {
                MacChanger changer = Connect(tkp, tkf);
                Assert.Null(changer.SendPers("00:11:22:33:44:55", "0x001122334466"));
                Assert.Null(changer.Disconnect());
            }
            finally
            {
                Stop(console);
            }

            byte[] stored = File.ReadAllBytes(store);
            Assert.Equal(Epon, stored.Skip(87).Take(6));
            Assert.Equal(User, stored.Skip(93).Take(6));
            Assert.Equal(GenFunctions.GetCrc32(stored.Skip(16).ToArray()), Ixnedex.Utils.Internal.TkfHeader.Create(stored).Crc32);
        }

        [Fact]
        public void SendWritesTheMacsAndTheirCrcIntoTheStoredPersonality()
        {
            string dir = Path.Combine(Path.GetTempPath(), "PersMacChanger.Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string tkf;
            string tkp = MakeProfile(dir, out tkf);
            string store = Path.Combine(dir, "flash.bin");
            File.Copy(tkf, store);
            Process console = StartConsole(store);
            try
            {
                MacChanger changer = Connect(tkp, tkf);
                Assert.Null(changer.Send("001122334455", "001122334466"));
                Assert.Equal("Error validating MAC addresses: The EPON MAC address on the device is 001122334455, expected 001122334456",
                    changer.Verify("001122334456", "001122334466"));
                Assert.Equal(changer.CalCrc("001122334455", "001122334466"), Ixnedex.Utils.Internal.TkfHeader.Create(File.ReadAllBytes(store)).Crc32);
                Assert.Null(changer.Disconnect());
            }
            finally
            {
                Stop(console);
            }

            byte[] stored = File.ReadAllBytes(store);
            Assert.Equal(Epon, stored.Skip(87).Take(6));
            Assert.Equal(User, stored.Skip(93).Take(6));
        }
    }
}
