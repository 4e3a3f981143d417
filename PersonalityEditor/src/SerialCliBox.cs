/*
 * Makes a Windows Forms text box work as a serial terminal. Typed keys, arrow keys, pasted text
 * and dropped files or strings are written byte by byte to the port and are not shown locally;
 * only what the device sends back appears. The port's receive event only puts each byte into a
 * ByteQueue ring buffer. A background thread empties that buffer every 25 ms and hands each byte
 * to the UI thread through Invoke. There, DisplayBytesMain handles a small VT100 subset (cursor
 * left/right, clear to end of line, insert/overwrite) and writes the other bytes at a private
 * cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

using Utilities;

using System.Threading;

namespace PersonalityEditor
{
    /// <summary>
    /// Terminal text box whose contents change only through received bytes or ClearBuffer, because
    /// the Text setter ignores assignments.
    /// </summary>
    public class DirectSerialCliBox : UnlimitedTextBox
    {
        #region Constructors

        public DirectSerialCliBox() : this(null)
        {

        }

        /// <summary>
        /// Collects an escape sequence that starts with ESC. _escSeqCur is the next free index, and
        /// -1 means no sequence is being collected.
        /// </summary>
        byte[] _escSeqBuffer = new byte[16];
        int _escSeqCur = -1;

        /// <summary>
        /// A null port throws inside the try around the RxByte subscription and is swallowed, so
        /// the box starts unconnected until the SerialPort setter attaches one.
        /// </summary>
        public DirectSerialCliBox(SerialPortCom pSerial)
        {
            _serial = pSerial;
            _ctrl = false;
            _lineMode = false;
            _currentLine = "";
            _insertMode = false;
            // Holds 90112 slots, but the ring keeps one slot free, so at most 90111 unshown bytes
            // are kept; after that the oldest bytes are dropped.
            _byteQueue = new ByteQueue(1024 * 88);

            Font = new Font("Courier New", 9);
            BackColor = Color.FromArgb(0, 0, 64);
            ForeColor = Color.White;
            Multiline = true;
            WordWrap = false;
            AcceptsReturn = true;
            AcceptsTab = true;
            MaxLength = 0;
            ScrollBars = ScrollBars.Vertical;
            AllowDrop = true;

            try
            {
                _serial.RxByte += new GotByte(Serial_RxByte);
            }
            catch (Exception e)
            {

            }

            KeyPress += new KeyPressEventHandler(DirectSerialCliBox_KeyPress);

            KeyDown += new KeyEventHandler(DirectSerialCliBox_KeyDown);
            KeyUp += new KeyEventHandler(DirectSerialCliBox_KeyUp);

            DragEnter += new DragEventHandler(DirectSerialCliBox_DragEnter);
            DragDrop += new DragEventHandler(DirectSerialCliBox_DragDrop);

            // The display thread starts here, before the control has a handle; DisplayBytes waits
            // for Created itself. IsBackground lets the process exit while the thread is still
            // looping.
            _displayBytesThread = new Thread(new ThreadStart(DisplayBytes));
            _displayBytesThread.Name = "Display Bytes";
            _displayBytesThread.IsBackground = true;
            _displayBytesThread.Start();
        }
        #endregion

        #region CleanUp Methods

        /// <summary>
        /// Writes base.Text because the overridden Text setter discards values. _currentLine and
        /// any half-read escape sequence are left as they are.
        /// </summary>
        public void ClearBuffer()
        {
            base.Text = "";
            _cursor = 0;
        }

        /// <summary>
        /// The char is cast to a byte, so only its low 8 bits are sent. Nothing is sent when there
        /// is no port or it is offline, and nothing is displayed here.
        /// </summary>
        public void SimulateKeyPress(char pKeyChar)
        {
            if (_serial != null && _serial.Online)
            {
                _serial.WriteByte((byte)pKeyChar);
            }
        }

        public void SimulateKeyPresses(string pCommand)
        {
            foreach (char c in pCommand)
            {
                SimulateKeyPress(c);
            }
        }

        /// <summary>
        /// Unsubscribing stops the port from queueing into a disposed control; the try absorbs a
        /// null _serial. The display thread ends on its own once IsDisposed is true.
        /// </summary>
        protected override void Dispose(bool pDisposing)
        {
            try
            {
                _serial.RxByte -= new GotByte(Serial_RxByte);
            }
            catch (Exception e)
            {

            }
            base.Dispose(pDisposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The empty setter makes assignments to Text no-ops, so outside code cannot overwrite the
        /// terminal contents.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
            }
        }

        public SerialPortCom SerialPort
        {
            get
            {
                return _serial;
            }
            // Detaches from the old port and attaches to the new one, each in its own try, so
            // either side may be null.
            set
            {
                try
                {
                    _serial.RxByte -= new GotByte(Serial_RxByte);
                }
                catch (Exception e)
                {

                }
                _serial = value;
                try
                {
                    _serial.RxByte += new GotByte(Serial_RxByte);
                }
                catch (Exception e)
                {
                }
            }
        }

        // Displays any partially received line when switching from LineMode to CharMode.
        public bool LineMode
        {
            get
            {
                return _lineMode;
            }
            set
            {
                _lineMode = value;

                //if switching to char mode display any unsent characters.
                if (!_lineMode && _currentLine != "")
                {
                    // Writes the pending partial line at the terminal cursor and moves _cursor
                    // past it.
                    Select(_cursor, 0);
                    SelectedText = _currentLine;
                    _cursor = SelectionStart;
                }
            }
        }
        // Sends the contents of the clipboard to the serial port.
        public void Paste()
        {
            IDataObject data = Clipboard.GetDataObject();
            // Only string clipboard data is used. It is sent to the device, not inserted, so it
            // shows only if the device echoes it.
            if (data.GetDataPresent(typeof(string)))
            {
                string dataString = (string)data.GetData(typeof(string));
                SimulateKeyPresses(dataString);
            }
        }

        #endregion

        #region Receiving bytes from the Serial port handling

        /// <summary>
        /// Runs on whatever thread raises RxByte and only enqueues; all control access happens
        /// later on the UI thread.
        /// </summary>
        void Serial_RxByte(byte pByte)
        {
            _byteQueue.Enqueue(pByte);
        }

        #endregion

        #region Display Bytes

        void DisplayBytes()
        {
            // Invoke needs a window handle, so the loop polls until the control is created.
            while (!Created)
            {
                Thread.Sleep(25);
            }
            while (!IsDisposed)
            {
                while (!_byteQueue.Empty)
                {
                    byte pByte = _byteQueue.Dequeue();
                    try
                    {
                        // Invoke is synchronous, so bytes are shown one UI round-trip at a time
                        // and keep their order. If Invoke throws InvalidOperationException, the
                        // inner loop breaks and the outer loop retries after the sleep.
                        Invoke(new DisplayBytesMainDelegate(DisplayBytesMain), pByte);
                    }
                    catch (InvalidOperationException e)
                    {
                        break;
                    }
                }
                Thread.Sleep(25);
            }
        }

        void DisplayBytesMain(byte pByte)
        {
            // CR is dropped and GetPrintable turns LF into Environment.NewLine, so a received
            // "\r\n" becomes one newline in the box.
            if (pByte == (byte)('\r'))
            {
                // Throw away the carriage returns.
                return;
            }

            SelectionStart = _cursor;

            // Escape handling comes first, so bytes inside a sequence are never printed. NUL bytes
            // are ignored here after they cancel any sequence being collected.
            if (!DealWithEscapeSequences( pByte ))
            {
                if (pByte != 0)
                {
                    SelectionStart = _cursor;
                    // In line mode, bytes build up in _currentLine and are written only when it
                    // ends with '\n'. Example: receiving "ok\r\n" drops '\r' and writes "ok" plus
                    // a newline in one step.
                    if (_lineMode)
                    {
                        if (pByte == '\b' && _currentLine != "")
                        {
                            _currentLine = _currentLine.Substring(0, _currentLine.Length - 1);
                        }
                        else
                        {
                            _currentLine += GetPrintable(pByte);
                            if (_currentLine.EndsWith("\n"))
                            {
                                if (_insertMode)
                                {
                                    SelectionLength = 0;
                                }
                                else
                                {
                                    // In overwrite mode, as many characters as the line holds are
                                    // replaced, clipped at the end of the text. Example: cursor
                                    // 10, text length 12, line length 4 gives n = 2.
                                    int n = _currentLine.Length;
                                    if (SelectionStart + n > TextLength)
                                    {
                                        n = TextLength - SelectionStart;
                                    }
                                    SelectionLength = n;
                                }

                                SelectedText = _currentLine;
                                _cursor += _currentLine.Length;
                                _currentLine = "";
                            }
                        }
                    }
                    else
                    {
                        // Backspace key.
                        if (pByte == (byte)('\b') && _cursor > 0)
                        {
                            --_cursor;
                            SelectionStart = _cursor;
                        }
                        else
                        {
                            if (_insertMode)
                            {
                                SelectionLength = 0;
                            }
                            else
                            {
                                // Overwrite replaces one character, or none when the cursor is at
                                // the end of the text, which appends.
                                SelectionLength = SelectionStart == TextLength ? 0 : 1;
                            }

                            SelectedText = GetPrintable(pByte);
                            // After SelectedText is set, the selection start sits after the
                            // inserted text, so the cursor advances by its length, two characters
                            // for a newline on Windows.
                            _cursor = SelectionStart;
                        }
                    }
                }
            }
        }

        #endregion

        #region Text Manipulation Methods

        /// <summary>
        /// Returns true when the byte belongs to an escape sequence and must not be printed. ESC
        /// restarts collection and NUL cancels it. Each collected byte is checked against the known
        /// sequences; bytes of an unknown sequence are swallowed until 16 bytes have been
        /// collected.
        /// </summary>
        bool DealWithEscapeSequences(byte pByte)
        {
            if (pByte == 0x1B)
            {
                _escSeqCur = 0;
            }
            else if (pByte == 0)
            {
                _escSeqCur = -1;
            }

            if (_escSeqCur >= 0)
            {
                _escSeqBuffer[_escSeqCur] = pByte;
                ++_escSeqCur;

                // ESC [ N D moves the cursor left by N, clamped at 0. Example: cursor 5 with
                // ESC[9D gives 0.
                int num = GetSeqNum('D', _escSeqBuffer, _escSeqCur);
                if (num > 0)
                {
                    if (_cursor >= num)
                    {
                        _cursor -= num;
                    }
                    else
                    {
                        _cursor = 0;
                    }
                    _escSeqCur = -1;
                    return true;
                }

                // ESC [ N C moves right by N, clamped at the text length. A digitless ESC[C does
                // not match and collection goes on.
                num = GetSeqNum('C', _escSeqBuffer, _escSeqCur);
                if (num > 0)
                {
                    if (_cursor + num <= TextLength)
                    {
                        _cursor += num;
                    }
                    else
                    {
                        _cursor = TextLength;
                    }
                    _escSeqCur = -1;
                    return true;
                }

                if (MatchesClearLineSeq(_escSeqBuffer, _escSeqCur))
                {
                    // Find the next \n or the end of the text.
                    int nextNewLine = Text.IndexOf('\n', _cursor);
                    if (nextNewLine < 0)
                    {
                        nextNewLine = TextLength;
                    }

                    Select(_cursor, nextNewLine - _cursor);
                    SelectedText = "";

                    _escSeqCur = -1;
                    return true;
                }

                if (MatchesInsertModeSeq(_escSeqBuffer, _escSeqCur))
                {
                    _insertMode = true;
                    _escSeqCur = -1;
                    return true;
                }

                if (MatchesOverwriteModeSeq(_escSeqBuffer, _escSeqCur))
                {
                    _insertMode = false;
                    _escSeqCur = -1;
                    return true;
                }

                // A full buffer stops collection. The byte that filled it is still swallowed, and
                // later bytes print normally.
                if (_escSeqCur >= _escSeqBuffer.Length)
                {
                    _escSeqCur = -1;
                }
                return true;
            }
            return false;
        }

    
        // '\n' is converted to the platform's new line.
        static string GetPrintable(byte pByte)
        {
            // Any other byte is decoded as ASCII, which turns bytes above 0x7F into '?'.
            if (pByte == (byte)('\n'))
            {
                return System.Environment.NewLine;
            }

            return ASCIIEncoding.ASCII.GetString(new byte[] { pByte });
        }
        /// <summary>
        /// Compares only the first pAlen bytes, and only after the two given lengths match.
        /// </summary>
        static bool ArraysEqual(byte[] pA, int pAlen, byte[] pB, int pBlen)
        {
            if (pAlen != pBlen)
            {
                return false;
            }
            for (int i = 0; i < pAlen; ++i)
            {
                if (pA[i] != pB[i])
                {
                    return false;
                }
            }
            return true;
        }

        // VT100  [N  where N is a number.
        int GetSeqNum(char pLastChar, byte[] pArray, int pLen)
        {
            // Needs ESC, '[' and the final letter at the end, with only digits between them.
            // Example: ESC [ 1 2 D with pLen 5 returns 12, and ESC [ D returns -1 because no
            // digits are given.
            if (pArray[0] != 0x1B || pArray[1] != '[' || pArray[pLen - 1] != pLastChar)
            {
                return -1;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 2; i < pLen - 1; ++i)
            {
                if (!char.IsDigit((char)pArray[i]))
                {
                    return -1;
                }
                sb.Append((char)pArray[i]);
            }

            if (sb.Length == 0)
            {
                return -1;
            }
            return int.Parse(sb.ToString());
        }

        bool MatchesClearLineSeq(byte[] pArray, int pLen)
        {
            // Matches exactly ESC [ K, the clear-to-end-of-line sequence.
            return pLen == 3 &&
                pArray[0] == 0x1B &&
                pArray[1] == '[' &&
                pArray[2] == 'K';
        }

        bool MatchesInsertModeSeq(byte[] pArray, int pLen)
        {
            // ESC [ 4 h turns on insert mode for later printed bytes.
            return pLen == 4 &&
                pArray[0] == 0x1B &&
                pArray[1] == '[' &&
                pArray[2] == '4' &&
                pArray[3] == 'h';
        }

        bool MatchesOverwriteModeSeq(byte[] pArray, int pLen)
        {
            // ESC [ 4 l goes back to overwrite mode.
            return pLen == 4 &&
                pArray[0] == 0x1B &&
                pArray[1] == '[' &&
                pArray[2] == '4' &&
                pArray[3] == 'l';
        }
        #endregion

        #region Keyboard/Mouse Event Handlers

        void DirectSerialCliBox_KeyPress(object pSender, KeyPressEventArgs e)
        {
            // While Control is held, the control characters 3 and 22 that Ctrl+C and Ctrl+V
            // produce copy and paste locally; other characters are neither sent nor shown. Setting
            // Handled stops the text box from inserting the typed character itself.
            if (_ctrl)
            {
                if (e.KeyChar == 3)
                {
                    Copy();
                }
                else if (e.KeyChar == 22)
                {
                    Paste();
                }
            }
            else
            {
                SimulateKeyPress(e.KeyChar);
            }
            e.Handled = true;
        }

        /// <summary>
        /// _ctrl is set here and cleared in KeyUp once Control is no longer among the modifiers.
        /// Arrow keys are sent as VT100 ESC [ A/B/C/D; Keys.Escape is 27, the ESC byte.
        /// </summary>
        void DirectSerialCliBox_KeyDown(object pSender, KeyEventArgs e)
        {
            bool ctrl = (e.Modifiers & Keys.Control) != 0;

            if (ctrl)
            {
                _ctrl = true;
            }
            // _ctrl is updated before this check, so Control tracking works while offline; arrow
            // keys are sent only while online.
            if (_serial == null || !_serial.Online)
            {
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                _serial.WriteByte((byte)Keys.Escape);
                _serial.WriteByte((byte)('['));
                _serial.WriteByte((byte)('A'));
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                _serial.WriteByte((byte)Keys.Escape);
                _serial.WriteByte((byte)'[');
                _serial.WriteByte((byte)('B'));
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                _serial.WriteByte((byte)Keys.Escape);
                _serial.WriteByte((byte)'[');
                _serial.WriteByte((byte)'C');
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                _serial.WriteByte((byte)Keys.Escape);
                _serial.WriteByte((byte)'[');
                _serial.WriteByte((byte)'D');
                e.Handled = true;
            }
        }

        void DirectSerialCliBox_KeyUp(object pSender, KeyEventArgs e)
        {
            bool ctrl = (e.Modifiers & Keys.Control) != 0;

            // Clears the flag only when the released key leaves Control unpressed.
            if (!ctrl)
            {
                _ctrl = false;
            }
        }

        void DirectSerialCliBox_DragEnter(object pSender, DragEventArgs e)
        {
            // Offers a copy only for file lists or strings and only when the source allows
            // copying; otherwise the effect stays unchanged.
            if ((e.AllowedEffect & DragDropEffects.Copy) != 0)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent( typeof(string) ))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        void DirectSerialCliBox_DragDrop(object pSender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);

                // Each file's raw bytes are sent unchanged. An IOException skips that file, and a
                // file read while offline is not sent.
                foreach (string path in paths)
                {
                    FileStream fs = null;
                    try
                    {
                        fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                        byte[] contents = new byte[fs.Length];
                        fs.Read(contents, 0, (int)fs.Length);
                        fs.Close();

                        if (_serial != null && _serial.Online)
                        {
                            foreach (byte b in contents)
                            {
                                _serial.WriteByte(b);
                            }
                        }
                    }
                    catch (IOException ex)
                    {
                    }
                    // Close is called again here to release the stream when an exception cut the
                    // try block short.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            else if (e.Data.GetDataPresent(typeof(string)))
            {
                string text = (string)e.Data.GetData(typeof(string));
                SimulateKeyPresses(text);
            }
        }
        #endregion

        #region Private Helpers

        /// <summary>
        /// Set while Control is held, from KeyDown to KeyUp.
        /// </summary>
        bool _ctrl;
        bool _lineMode;
        /// <summary>
        /// Partial line received in line mode, not yet written to the box.
        /// </summary>
        string _currentLine;
        bool _insertMode;

        /// <summary>
        /// Terminal write position in Text, separate from the user's caret; received bytes and
        /// cursor sequences move it.
        /// </summary>
        int _cursor;
        Thread _displayBytesThread;

        /// <summary>
        /// May be null; every use checks for null or sits inside a try.
        /// </summary>
        SerialPortCom _serial;

        ByteQueue _byteQueue;

        delegate void DisplayBytesMainDelegate(byte pByte);

        #endregion
    }

    /// <summary>
    /// Fixed-size circular byte buffer. _bottom is the read index and _top the write index; it is
    /// empty when they are equal and full when advancing _top would reach _bottom. Example:
    /// capacity 4 is full after 3 bytes (top 3, bottom 0, Next(3) = 0).
    /// </summary>
    public class ByteQueue
    {
        #region Constructors

        public ByteQueue(int pCapacity)
        {
            _bytes = new byte[pCapacity];
            _bottom = 0;
            _top = 0;
        }

        #endregion

        #region Public Services

        /// <summary>
        /// When full, the oldest byte is dropped so the newest can be stored, so Enqueue never
        /// fails.
        /// </summary>
        public void Enqueue(byte pByte)
        {
            if (Full)
            {
                Dequeue();
            }
            _bytes[_top] = pByte;
            _top = Next(_top);
        }

        /// <summary>
        /// Advances _bottom and then reads the slot it just left. Throws on empty, so callers check
        /// Empty first, as DisplayBytes does.
        /// </summary>
        public byte Dequeue()
        {
            if (Empty)
            {
                throw new ApplicationException("Cannot dequeue from an empty queue");
            }
            _bottom = Next(_bottom);
            return _bytes[Prev(_bottom)];
        }

        #endregion

        #region Properties

        public bool Empty
        {
            get
            {
                return _bottom == _top;
            }
        }
        public bool Full
        {
            get
            {
                return _bottom == Next(_top);
            }
        }

        #endregion

        /// <summary>
        /// Wraps the last index back to 0.
        /// </summary>
        int Next(int pNum)
        {
            if (pNum == _bytes.Length - 1)
            {
                return 0;
            }
            return pNum + 1;
        }

        /// <summary>
        /// Wraps index 0 back to the last index.
        /// </summary>
        int Prev(int pNum)
        {
            if (pNum == 0)
            {
                return _bytes.Length - 1;
            }
            return pNum - 1;
        }

        byte[] _bytes;
        int _bottom;
        int _top;
    }
}
