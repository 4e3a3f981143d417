/*
 * Runs commands on the olt command line over a serial port and turns the printed text into
 * objects. Both parsers follow the same order. They clear the port history, send one command,
 * sleep for a set time and read back the captured lines. Each line is split on spaces by
 * SplitWhitespace, and any line that fails to parse is dropped without notice. ParseOltFctPaths
 * pairs consecutive path lines into an OltCliPathCollection, and ParseOltDl returns one OltDlInfo
 * per assigned link.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using Utilities;
using GenericSerialPort;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Sends olt cli commands and parses their output
    /// </summary>
    public class ManagementCli
    {
        static void Status(string s)
        {
            ProvDebug.Status("CliManagement: " + s);
        }

        /// <summary>
        /// Splits on the space character only, so tabs stay inside words. Runs of spaces and
        /// leading or trailing spaces give no empty words: "  7  a b " gives ["7","a","b"], and an
        /// empty string gives an empty array.
        /// </summary>
        private static string[] SplitWhitespace(string s)
        {
            ArrayList words = new ArrayList();
            int start = -1;

            for (int x = 0; x < s.Length; x++)
            {
                if (s[x] != ' ' && start == -1)
                {
                    start = x;
                }
                else if (s[x] == ' ' && start != -1)
                {
                    words.Add(s.Substring(start, x - start));
                    start = -1;
                }
            }

            if (start != -1)
            {
                words.Add(s.Substring(start, s.Length - start));
            }

            return (string[])words.ToArray(typeof(string));
        }

        public static OltCliPathCollection ParseOltFctPaths(SerialPortBase spb)
        {
            spb.clearHistory();
            spb.SendStringAutoNewLine("/fct/paths");
            // The wait is a fixed ten seconds whatever the length of the output, and lines
            // arriving after it are not parsed.
            Thread.Sleep(10000);

            RxSerialLine[] lines = spb.GetHistory();
            ArrayList paths = new ArrayList();
            OltCliPathEndpoint firstEndpoint = null;

            foreach (RxSerialLine line in lines)
            {
                Status(line.Line);
                // A line with too few tokens, or with any token that fails to parse, throws inside
                // this block and is skipped without disturbing the pairing below.
                try
                {
                    string[] tokens = SplitWhitespace(line.Line);
                    int pos = 0;

                    // A path line reads id, port name (matched ignoring case), pref, aref and fifo
                    // count. A count token such as "2->" is trimmed to 2.
                    ushort id = ushort.Parse(tokens[pos++]);
                    CliPathPort port = (CliPathPort)Enum.Parse(typeof(CliPathPort), tokens[pos++], true);
                    CliPathType type = CliPathType.Unknown;
                    ushort pref = ushort.Parse(tokens[pos++]);
                    ushort aref = ushort.Parse(tokens[pos++]);
                    ushort fifoCount = ushort.Parse(tokens[pos++].TrimEnd('-', '>'));

                    OltCliFifoInfo[] fifos = new OltCliFifoInfo[fifoCount];
                    for (int x = 0; x < fifos.Length; x++)
                    {
                        // A fifo is either a lone "(" then a size, which marks it unallocated with
                        // fifo 0, or "(12," then "64)", which gives fifo 12 of size 64.
                        bool allocated = tokens[pos] != "(";
                        ushort fifo;
                        if (!allocated)
                        {
                            pos++;
                            fifo = 0;
                        }
                        else
                        {
                            fifo = ushort.Parse(tokens[pos++].TrimStart('(').TrimEnd(','));
                        }
                        ushort size = ushort.Parse(tokens[pos++].TrimEnd(')'));
                        fifos[x] = new OltCliFifoInfo(allocated, fifo, size);
                    }

                    // Parsed lines are paired in order: the first becomes endpoint a and the next
                    // endpoint b. A final unpaired endpoint is discarded.
                    if (firstEndpoint == null)
                    {
                        firstEndpoint = new OltCliPathEndpoint(id, port, type, pref, aref, fifos);
                    }
                    else
                    {
                        paths.Add(new OltCliPathInfo(firstEndpoint, new OltCliPathEndpoint(id, port, type, pref, aref, fifos)));
                        firstEndpoint = null;
                    }
                }
                catch (Exception)
                {
                    // Not a path line
                }
            }

            return new OltCliPathCollection((OltCliPathInfo[])paths.ToArray(typeof(OltCliPathInfo)));
        }

        public static OltDlInfo[] ParseOltDl(SerialPortBase spb, int lowIdx, int highIdx)
        {
            if (lowIdx > highIdx)
            {
                throw new Exception("Low idx must be less than high idx");
            }

            Status("Sending /olt/dl command and parsing output");
            spb.clearHistory();
            spb.SendStringAutoNewLine("/olt/dl " + lowIdx + " " + highIdx);
            // The wait grows with the range: 1000 ms plus 100 ms per index step, so 0 to 20 waits
            // 3000 ms.
            Thread.Sleep(1000 + (highIdx - lowIdx) * 100);

            RxSerialLine[] lines = spb.GetHistory();
            ArrayList infos = new ArrayList();

            foreach (RxSerialLine line in lines)
            {
                Status(line.Line);
                string[] tokens = SplitWhitespace(line.Line);
                // A link line needs at least seven tokens: hex llid, state, index, "(rx,tx)", lnp,
                // MAC and pend state. Extra tokens are ignored.
                if (tokens.Length >= 7)
                {
                    try
                    {
                        LlidState state = (LlidState)Enum.Parse(typeof(LlidState), tokens[1], true);
                        if (state != LlidState.Unassigned)
                        {
                            ushort llid = ushort.Parse(tokens[0], NumberStyles.AllowHexSpecifier);
                            // Only the three characters after the first are read, so "(0,1)" gives
                            // rx 0 and tx 1. A two-digit value makes the split or the parse fail,
                            // and the line is dropped.
                            string[] pon = tokens[3].Substring(1, 3).Split(new char[] { ',' });
                            OltDlInfo info = new OltDlInfo(llid, state, ushort.Parse(tokens[2]), ushort.Parse(pon[0]), ushort.Parse(pon[1]),
                                ushort.Parse(tokens[4]), MacAddress.Parse(tokens[5]), (PendState)Enum.Parse(typeof(PendState), tokens[6], true));
                            infos.Add(info);
                            Status("Found: " + info.ToString());
                        }
                    }
                    catch (Exception)
                    {
                        // Not a link line
                    }
                }
            }

            return (OltDlInfo[])infos.ToArray(typeof(OltDlInfo));
        }
    }
}
