using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SharedControls
{
    public class TerminalOutputStream
    {
        /// <summary>
        /// Exactly one of Character or EscapeSeq is set in every Entry that Process returns.
        /// </summary>
        public class Entry
        {
            public char? Character { get; set; }
            public EscapeSeq EscapeSeq { get; set; }
        }

        public enum EscapeSeqType
        {
            // The sets of escape sequences are:
            // \e[μD, \e[μB, \e[μC, \e[μA - Cursor Up, Down, Forward(Right), Back(Left) μ lines
            // \e[{μ};{ν}H, \e[{μ};{ν}f - Move cursor to row μ and column ν
            // \e[μJ - Part of screen clearing μ = [0, 1, 2]
            // \e[μK - Part of line clearing μ =  [0, 1 ,2]
            // \e[s - Save cursor position
            // \e[u - Restore cursor position
            // \e[?25l - Hide Cursor
            // \e[?25h - Show Cursor
            Backspace,
            MoveCursorUp,
            MoveCursorDown,
            MoveCursorLeft,
            MoveCursorRight,
            MoveCursorNextLineBeginning,
            MoveCursorPrevLineBeginning,
            MoveCursorToColumn,
            MoveCursorToRowAndColumn,
            ClearPartOfScreen,
            ClearPartOfLine,
            SaveCursorPos,
            RestoreCursorPos,
            HideCursor,
            ShowCursor
        }

        // Escape Sequences Reference:
        // ANSI: ESC[ followed by #;#; where the #‐s are blank or from 0 to 255 depending on what the Escape Sequence is attempting to accomplish such
        //       as entering a color code, where the # of digits represent RGB (0‐255),(0‐255),(0‐255), or entering the coordinates of a character
        //       on your screen. If there are more than one #, separate them by using a semicolon ”5ESC;50;20H. Some ESC Codes don’t contain a #,
        //       such as when you only want to change your background color to blue, by using ESC[44m, which has nothing to separate it.
        // Most escape sequences are three bytes: a single ASCII escape character, (Begin command =1BH) followed by two bytes. If there are
        // parameters in the command, one or more digits follow to specify the parameter. The last character of the sequence codifies what
        // “action” is to be taken by the terminal driver (for example, A is move cursor up). The only spaces are the command characters are
        // lowercase ASCII characters representing numbers or punctuation characters for readability.

        public class EscapeSeq
        {
            public EscapeSeqType EscapeCode { get; set; }
            public List<int> Parameters { get; set; }

            #region Static Parser
            /// <summary>
            /// Expects the complete sequence including ESC and '[', e.g. ESC[12;40H gives
            /// MoveCursorToRowAndColumn with Parameters [12, 40]; any parse error returns null.
            /// </summary>
            public static EscapeSeq Parse(string str)
            {
                try
                {
                    if (str.Length < 3)
                        return null;

                    if (!char.IsLetter(str[str.Length - 1]))
                        return null;

                    string parameterString = str.Substring(2);
                    string numPart = parameterString.Substring(0, parameterString.Length - 1);
                    char? beginning = null;
                    if (numPart.StartsWith("?"))
                    {
                        beginning = numPart[0];
                        numPart = numPart.Substring(1);
                    }
                    List<string> numStrs = new List<string>(numPart.Split(';'));
                    // An empty parameter part, as in ESC[s, yields an empty list rather than a
                    // failed parse of an empty string.
                    if (numStrs.Count == 1 && numStrs[0] == string.Empty)
                        numStrs.Clear();
                    // An empty field between semicolons, as in ESC[;5H, makes int.Parse throw, so
                    // the whole sequence is rejected.
                    List<int> parameters = numStrs.ConvertAll<int>(delegate(string s) { return int.Parse(s); });

                    var retVal = new EscapeSeq()
                    {
                        Parameters = parameters
                    };

                    var lastCharTranslated = CodeForLetter(parameterString[parameterString.Length - 1], beginning);
                    if (!lastCharTranslated.HasValue)
                        return null;
                    retVal.EscapeCode = lastCharTranslated.Value;

                    return retVal;
                }
                catch
                {
                    return null;
                }
            }

            private static EscapeSeqType? CodeForLetter(char letter, char? startChar)
            {
                switch (letter)
                {
                    case 'A':
                        return EscapeSeqType.MoveCursorUp;
                    case 'B':
                        return EscapeSeqType.MoveCursorDown;
                    case 'C':
                        return EscapeSeqType.MoveCursorRight;
                    case 'D':
                        return EscapeSeqType.MoveCursorLeft;
                    case 'E':
                        return EscapeSeqType.MoveCursorNextLineBeginning;
                    case 'F':
                        return EscapeSeqType.MoveCursorPrevLineBeginning;
                    case 'G':
                        return EscapeSeqType.MoveCursorToColumn;
                    case 'f':
                    case 'H':
                        return EscapeSeqType.MoveCursorToRowAndColumn;
                    case 'J':
                        return EscapeSeqType.ClearPartOfScreen;
                    case 'K':
                        return EscapeSeqType.ClearPartOfLine;
                    case 's':
                        return EscapeSeqType.SaveCursorPos;
                    case 'u':
                        return EscapeSeqType.RestoreCursorPos;
                    case 'h':
                        // h and l are recognised only in the ?-prefixed form, e.g. ESC[?25h; the
                        // number is not checked.
                        if (startChar == '?' && startChar != null)
                            return EscapeSeqType.ShowCursor;
                        else
                            return null;
                    case 'l':
                        if (startChar == '?' && startChar != null)
                            return EscapeSeqType.HideCursor;
                        else
                            return null;
                    default:
                        return null;
                }
            }
            #endregion
        }

        private StringBuilder escapeSequence = new StringBuilder();
        /// <summary>
        /// Feed one character at a time; returns null while a sequence is pending or for characters
        /// that produce no output.
        /// </summary>
        public Entry Process(char ch)
        {
            // NUL drops any partly collected escape sequence.
            if (ch == '\0')
            {
                escapeSequence = new StringBuilder();
                return null;
            }

            // Carriage return is dropped entirely, so line movement relies on the newline
            // character alone.
            if (ch == '\r')
                return null;

            // Backspace is reported even in the middle of a sequence and leaves the pending
            // sequence untouched.
            if (ch == '\b')
            {
                return new Entry()
                {
                    EscapeSeq = new EscapeSeq() { EscapeCode = EscapeSeqType.Backspace }
                };
            }

            if (escapeSequence.Length == 0)
            {
                if (ch == '\x1B')
                {
                    escapeSequence.Append(ch);
                    return null;
                }

                // Normal character, not an escape
                return new Entry()
                {
                    Character = ch
                };
            }

            // Waiting for the '[' character
            if (escapeSequence.Length == 1)
            {
                if (ch == '[')
                {
                    escapeSequence.Append(ch);
                    return null;
                }

                // ESC not followed by '[' is discarded and the following character is passed
                // through as plain text.
                escapeSequence = new StringBuilder();
                return new Entry()
                {
                    Character = ch
                };
            }

            // Waiting for the end character, a character a-z or A-Z
            if (Char.IsLetter(ch))
            {
                escapeSequence.Append(ch);
                var escapeSeq = EscapeSeq.Parse(escapeSequence.ToString());

                if (escapeSeq != null) // Good escape sequence!
                {
                    escapeSequence = new StringBuilder();
                    return new Entry()
                    {
                        EscapeSeq = escapeSeq
                    };
                }

                // An unrecognised sequence is dropped and only its final letter is emitted as
                // text, e.g. ESC[5m produces the character 'm'.
                escapeSequence = new StringBuilder();
                return new Entry()
                {
                    Character = ch
                };
            }

            // Allowed after the '[' character
            if (ch == '?' || ch == ';' || Char.IsNumber(ch))
            {
                escapeSequence.Append(ch);
                return null;
            }

            // The sequence is interrupted
            escapeSequence = new StringBuilder();
            return new Entry()
            {
                Character = ch
            };
        }
    }
}
