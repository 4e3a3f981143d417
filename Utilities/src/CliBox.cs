/*
 * Makes a text box behave like a console, where the last line holds the prompt and the command
 * being typed and earlier lines hold read-only output. ProcessCmdKey blocks edits before the last
 * prompt and sends Enter to ProcessNewCommand. ProcessNewCommand reads the text after the prompt,
 * stores it in a newest-first history, raises CommandExecuting and writes a fresh prompt line. Up
 * and Down move through that history and replace the current command text. WriteLine adds output
 * and drops the oldest lines beyond the line limit. MimicUserInput collects characters and submits
 * them when it sees '\n'.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;


namespace Utilities
{
    public class CliBox : UnlimitedTextBox
    {
        #region members and signals
        // const members
        private const int LINE_BUFFER_SIZE = 4096;
        private const int CMD_BUFFER_SIZE = 24;
        private string _prompt;
        /// <summary>
        /// Largest number of lines kept in the box; WriteLine trims down to this.
        /// </summary>
        private int _lineBuffer;
        /// <summary>
        /// Largest number of history entries kept; older ones are dropped.
        /// </summary>
        private int _commandBuffer;
        
        // other members
        private ArrayList _buffer;              // command buffer
        /// <summary>
        /// Index into _buffer, where 0 is the newest entry; -1 means no history entry is shown.
        /// </summary>
        private int _bufferSel;                 // selected command
        private bool _suspendEvents;
        /// <summary>
        /// Characters from MimicUserInput that have not been shown yet; they are appended only when
        /// a '\n' arrives.
        /// </summary>
        private string _mimicBuffer;
        private bool _remCmds;

        // events
        public event ExecuteCommandHandler CommandExecuting;
        #endregion
        
        #region ctors
        /// <summary>
        /// Uses the prompt "CLI&gt;", 4096 lines and 24 remembered commands.
        /// </summary>
        public CliBox()
            : this("CLI>", LINE_BUFFER_SIZE, CMD_BUFFER_SIZE)
        { }
        
        public CliBox(string pPrompt, int pLineBuffer, int pCmdBuffer)
        {
            _prompt = pPrompt;
            _lineBuffer = pLineBuffer;
            _commandBuffer = pCmdBuffer;
            _buffer = new ArrayList();
            _bufferSel = -1;
            _suspendEvents = false;
            _mimicBuffer = "";
            _remCmds = true;
            
            Font = new Font("Courier New",9);
            BackColor = Color.FromArgb(0,0,64);
            ForeColor = Color.White;
            Multiline = true;
            WordWrap = false;
            AcceptsReturn = true;
            AcceptsTab = true;
            // The box starts with only the prompt, so the first command line begins with it.
            Text = _prompt;
            MaxLength = 0;
        }
        #endregion

        #region properties
        /// <summary>This is line, where the caret is on. (starting from zero)
        /// Set will not scroll the textbox, so in weird case the caret may be
        /// outside the visible range.
        /// </summary>
        public int CaretOnCurrentLine
        {
            get { 
                if (Lines.Length == 0) return(0);
                int textLength = TextLength, caretPos = SelectionStart;
                int lastCommandLength = Lines[Lines.Length - 1].Length;
                return(caretPos - (textLength - lastCommandLength));
            }
            set {
                 if (Lines.Length > 0)
                 {
                    int textLength = TextLength;
                    int lastCommandLength = Lines[Lines.Length - 1].Length; 
                    // Setting 4 on the text above gives 5+4=9, just after "CLI>".
                    SelectionStart = textLength - lastCommandLength + value; 
                 }
            }
        }
        public string Prompt
        {
            get { return _prompt; }
            set { 
                // Only the last occurrence of the old prompt is replaced; if none is found, both
                // Text and _prompt stay unchanged.
                int pos = Text.LastIndexOf(_prompt);
                if (pos >= 0)
                {
                    Text = Text.Substring(0, pos) + value + Text.Substring(pos + _prompt.Length);
                    _prompt = value;
                }
            }
        }
        public int LineBufferSize
        {
            get { return _lineBuffer; }
            set { _lineBuffer = value; }
        }
        public int CommandBufferSize
        {
            get { return _commandBuffer; }
            set { _commandBuffer = value; }
        }
        public bool RememberCommands
        {
            get { return _remCmds; }
            set { _remCmds = value; }
        }
        #endregion

        #region public methods
        /// <param name="pInitString">Initial text at the start of this textbox.</param>
        public void Init(string pInitString)
        {
            // Puts a blank line between the initial text and the first prompt.
            Text = pInitString + Environment.NewLine + Environment.NewLine + _prompt;
            CaretToEnd();
        }
        /// <summary>If the overall number of lines exceeds _lineBuffer, the oldest
        /// lines are removed to conserve memory.
        /// </summary>
        /// <param name="pLine">String to print.</param>
        public void WriteLine(string pLine)
        {
            WriteLine(pLine, false);
        }
        public void WriteLine(string pLine, bool pIndent)
        {
            // Skips the leading newline when the box is empty, so the first line isn't blank.
            this.AppendText((Text == "" ? "" : Environment.NewLine) + (pIndent ? "  " : "") + pLine);
            // Each pass removes everything up to and including the first newline, until the line
            // count is within _lineBuffer.
            while (Lines.Length > _lineBuffer)
                Text = Text.Substring(Text.IndexOf(Environment.NewLine) + Environment.NewLine.Length);
            CaretToEnd();
        }
        public void MimicUserInput(char pChar)
        {
            // Adds the buffered characters to the last line and then submits them as if Enter were
            // pressed.
            if (pChar == '\n')
            {
                AppendText(_mimicBuffer);
                _mimicBuffer = "";
                ProcessNewCommand();
            }
            else if (!Char.IsControl(pChar))
                _mimicBuffer += pChar.ToString();
        }
        public void MimicUserInput(string pString)
        {
            SuspendLayout();
            // Control characters other than '\n' are dropped, so "dir\r\n" submits "dir".
            foreach (char ch in pString) MimicUserInput(ch);
            ResumeLayout();
        }
        public void SuspendEvents()
        {
            // Commands are still processed and remembered; only the CommandExecuting event is held
            // back.
            _suspendEvents = true;
        }
        public void ResumeEvents()
        {
            _suspendEvents = false;
        }
        /// <summary>Deletes all text and leaves only the prompt.</summary>
        public void ClearCommands()
        {
            // Command history is kept; only the text is reset.
            Text = _prompt;
            CaretToEnd();
        }
        #endregion

        #region protected, overriden methods
        protected override bool ProcessCmdKey(ref Message pMsg, Keys pKeyData)
        {
            // 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN, so only key-down messages are
            // filtered.
            if (pMsg.Msg == 260 || pMsg.Msg == 256)
            {
                // Ctrl+C is checked before the writable test so copying still works from the
                // output area.
                if (pKeyData == (Keys.Control | Keys.C))
                    return base.ProcessCmdKey(ref pMsg, pKeyData);
                
                // If the caret sits before the end of the last prompt, every key is swallowed, but
                // Enter still submits the current command.
                if (!CaretWritable())
                {
                    if (pKeyData == Keys.Enter) ProcessNewCommand();
                    return true;
                }
                
                int caretLine = CaretOnCurrentLine;
                // Shift is removed so that Shift+Left, Shift+Enter and similar keys are handled
                // like the plain key.
                pKeyData &= ~Keys.Shift;
                switch(pKeyData)
                {
                    case Keys.Back:
                    case Keys.Left:
                        // Stops the caret from moving back into the prompt. With "CLI>" and the
                        // caret at column 4, the four characters before it equal the prompt, so
                        // the key is dropped.
                        if (caretLine <= _prompt.Length && SelectionStart >= _prompt.Length && Text.Substring(SelectionStart - _prompt.Length, _prompt.Length) == _prompt)
                            return true;
                        else break;
                    // Moves the caret to just after the prompt and clears any selection.
                    case Keys.Home | Keys.Control: // caret to line start
                        this.SelectionLength = 0;
                        CaretOnCurrentLine = _prompt.Length;
                        return true;
                    // These keys are swallowed so the caret cannot leave the command line.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.End:
                    case Keys.Home:
                        return true;
                    // Up moves to an older command and Down to a newer one.
                    case Keys.Up:
                        SelectNextBuffer();
                        return true;
                    case Keys.Down:
                        SelectPrevBuffer();
                        return true;
                    case Keys.Enter:
                        ProcessNewCommand();
                        return true;
                    default: break;
                }
            }
            return base.ProcessCmdKey(ref pMsg, pKeyData);
        }
        #endregion
        
        #region internal, private methods
        private void OnCommandExecuting(string pCommand)
        {
            if (!_suspendEvents && CommandExecuting != null) CommandExecuting(this, pCommand);
        }
        private void ProcessNewCommand()
        {
            // Resets the history position so the next Up starts again from the newest entry.
            _bufferSel = -1;
            // Expects the last line to begin with the prompt; whatever follows it is trimmed and
            // taken as the command.
            string s = Lines[Lines.Length - 1].Substring(_prompt.Length).Trim();
            if (_remCmds)
            {
                // Empty commands are not stored; repeated commands are stored again.
                if (s != "") _buffer.Insert(0, s);
                while (_buffer.Count > _commandBuffer) _buffer.RemoveAt(_buffer.Count - 1);
            }
            // The event fires before the new prompt is written, so output written by a handler
            // appears between the command and the next prompt.
            OnCommandExecuting(s);
            WriteLine(_prompt, false);
        }
        private void SelectNextBuffer()
        {
            // Going from -1 gives 0, the newest entry; with an empty history the clamp gives -1
            // and nothing is shown.
            _bufferSel++;
            if (_bufferSel < 0) _bufferSel = 0;
            if (_bufferSel >= _buffer.Count) _bufferSel = _buffer.Count - 1;
            ShowSelectedBuffer();
        }
        private void SelectPrevBuffer()
        {
            // Going from -1 gives -2, which is clamped to 0, so Down at first also shows the
            // newest entry; at 0 it stays there.
            _bufferSel--;
            if (_bufferSel < 0) _bufferSel = 0;
            if (_bufferSel >= _buffer.Count) _bufferSel = _buffer.Count - 1;
            ShowSelectedBuffer();
        }
        private void ShowSelectedBuffer()
        {
            if (_bufferSel < 0 || _bufferSel >= _buffer.Count) return;
            // Selects everything after the last prompt and replaces it with the history entry.
            SelectionStart = Text.LastIndexOf(_prompt) + _prompt.Length;
            SelectionLength = Text.Length - SelectionStart;
            SelectedText = (string)_buffer[_bufferSel];
        }
        private void CaretToEnd()
        {
            this.SelectionLength = 0;
            this.SelectionStart = this.TextLength;
            this.ScrollToCaret();
        }
        private bool CaretWritable()
        {
            // Writable only at or after the end of the last prompt occurrence.
            return SelectionStart >= Text.LastIndexOf(_prompt) + _prompt.Length;
        }
        #endregion
    }
}
