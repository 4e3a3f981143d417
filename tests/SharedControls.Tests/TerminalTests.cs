using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GenericSerialPort;
using Xunit;

namespace SharedControls.Tests
{
    public class TerminalTests
    {
        /// <summary>
        /// A serial port that echoes what is written and answers "OK" to each carriage return.
        /// </summary>
        private class EchoPort : SerialPortBase
        {
            public readonly List<byte> Written = new List<byte>();

            public override void WriteByte(byte someByte)
            {
                Written.Add(someByte);
                string reply = someByte == '\r' ? "\r\nOK\r\n" : ((char)someByte).ToString();
                foreach (byte b in Encoding.ASCII.GetBytes(reply))
                    OnRecievedByte(b);
            }

            public override void WriteBytes(byte[] someBytes) { foreach (byte b in someBytes) WriteByte(b); }
            public override bool IsOpen { get { return true; } }
            public override bool IsAvailable { get { return true; } }
            public override void Open() { }
            public override void Close() { }
            protected override void SendLine(string line) { WriteBytes(Encoding.ASCII.GetBytes(line)); }
            public override void PrintToCli(string line) { }
            public override void ToXml(XmlTextWriter txt) { }
            public override SerialPortAddr ToAddr() { return null; }
        }

        private class TypingTerminal : SerialTerminalControl
        {
            public void Type(string text)
            {
                foreach (char c in text)
                    OnUserCharacterProduced(new UserCharEventArgs { Character = c });
            }
        }

        [Fact]
        public void SerialTerminalSendsTypedLineAndShowsTheReply()
        {
            var port = new EchoPort();
            using (var form = new Form())
            using (var term = new TypingTerminal { Dock = DockStyle.Fill })
            {
                form.Controls.Add(term);
                form.Show();
                term.SerialPort = port;

                term.Type("ver\r");
                Assert.Equal("ver\r", Encoding.ASCII.GetString(port.Written.ToArray()));

                // The received bytes are drawn by the control's 100 ms timer on the UI thread.
                var watch = Stopwatch.StartNew();
                while (term.CharacterGrid.Lines.Length < 3 && watch.ElapsedMilliseconds < 5000)
                    Application.DoEvents();
                Assert.Equal(new[] { "ver", "OK", "" }, term.CharacterGrid.Lines);
            }
        }

        [Fact]
        public void TerminalMovesTheCursorForEscapeSequences()
        {
            using (var term = new TerminalGridControl())
            {
                // ESC[2D moves two columns left, so "X" is inserted before "cd"; ESC[1;1H goes home.
                term.ProcessMultiCharacterInput("abcd\x1b[2DX\x1b[1;1HY");
                Assert.Equal(new[] { "YabXcd" }, term.CharacterGrid.Lines);
                Assert.Equal(new System.Drawing.Point(1, 0), term.CharacterGrid.CursorLocation);
            }
        }

        [Fact]
        public void TerminalErasesAClearedScreenAndMovesByRowThenColumn()
        {
            using (var term = new TerminalGridControl())
            {
                // ESC[2J empties the grid; erasing then finds the cursor on the row past the last line.
                term.ProcessMultiCharacterInput("ab\x1b[2J\x1b[J\x1b[1Kabcdef\r\nxy");
                // ESC[1;5H is row 1, column 5.
                term.ProcessMultiCharacterInput("\x1b[1;5HZ");
                Assert.Equal(new[] { "abcdZef", "xy" }, term.CharacterGrid.Lines);
            }
        }
    }
}
