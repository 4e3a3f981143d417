using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace tkPersEditor.Tests
{
    /// <summary>
    /// Profiles written by the tests and the serial console stand-in.
    /// </summary>
    internal static class TestFiles
    {
        private const string Header = "<?xml version=\"1.0\" encoding=\"utf-8\"?><pers><version>F</version><id>36E1</id>" +
            "<chipType>0</chipType><startAddr>8000</startAddr><bigEndian>true</bigEndian>";

        public static string Field(string name, string shortName, int bits, string def, string selector)
        {
            return "<field><name>" + name + "</name><shortName>" + shortName + "</shortName><desc>-</desc><expert>False</expert>" +
                "<default>" + def + "</default><bits>" + bits.ToString("X") + "</bits><selector>" + selector + "</selector></field>";
        }

        public static string Number(string name, string shortName, int bits, string def)
        {
            return Field(name, shortName, bits, def, "<type>number</type><min>0</min><max>FF</max><inc>1</inc><hex>False</hex>");
        }

        public static string Raw(string name, string shortName, int bits, string def)
        {
            return Field(name, shortName, bits, def, "<type>raw</type>");
        }

        public static string Struct(string name, string shortName, params string[] children)
        {
            return "<struct><name>" + name + "</name><shortName>" + shortName + "</shortName><desc>-</desc><expert>False</expert>" +
                "<show>true</show>" + string.Concat(children) + "</struct>";
        }

        /// <summary>
        /// Config (cfg): Speed (8-bit number, 5), Mode (4-bit raw, 1), Reserved (4 bits).
        /// </summary>
        public static string DefaultProfile()
        {
            return Struct("Config", "cfg", Number("Speed", "speed", 8, "5"), Raw("Mode", "mode", 4, "1"), Raw("Reserved", "rsvd", 4, "0"));
        }

        public static string WriteProfile(string dir, string name, params string[] nodes)
        {
            string path = Path.Combine(dir, name);
            // One element a line, as the editor writes them (the reader relies on the whitespace).
            File.WriteAllText(path, (Header + string.Concat(nodes) + "</pers>").Replace("><", ">\n<"));
            return path;
        }

        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tkPersEditor.Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>
    /// Runs stubs/OnuSerialConsole on a pseudo-terminal linked at the given path.
    /// </summary>
    internal sealed class OnuConsole : IDisposable
    {
        private readonly Process process;

        public OnuConsole(string link, string store)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnuSerialConsole.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --link " + link + " --store \"" + store + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The first line says it is ready.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit(5000);
            process.Dispose();
        }
    }
}
