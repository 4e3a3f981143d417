/*
 * Makes a text box that holds a VLAN tag as the text "COS|CFI|VID" and keeps that shape under
 * typing, paste and deletion. Typed and pasted text is marked handled and routed through
 * HandleInput, which places digits field by field from the caret and then rebuilds the text.
 * Backspace and Delete are also handled here, and they zero one-character fields instead of
 * removing them. The Value property parses the text into a VlanTag and formats one back, and
 * DeleteSelection relies on that round trip. The position constants assume COS and CFI are one
 * digit each, so VID always starts at index 4.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Utilities.Editors
{
    public class VlanTagBox : TextBox
    {
        /// <summary>
        /// Fixed character indexes in the text: COS at 0, its pipe at 1, CFI at 2, its pipe at 3,
        /// and VID from 4 to the end.
        /// </summary>
        private const int CosStart = 0;
        private const int CosEnd = 1;
        private const int CfiStart = 2;
        private const int CfiEnd = 3;
        private const int VidStart = 4;

        public VlanTagBox()
            : base()
        {
            this.Text = "0|0|0";
            this.ToolTip = "VLAN Tag format: COS | CFI | VID";               
            // An empty context menu replaces the TextBox's default one.
            this.ContextMenu = new ContextMenu();           
        }

        public VlanTag Value
        {
            get
            {
                // Index 0 is COS, 1 is CFI and 2 is VID. Any CFI text other than "1" reads as
                // false.
                string[] vals = Text.Split('|');
                // Parses the three fields from the text "COS|CFI|VID" into VlanTag(vid, cfi, cos).
                return new VlanTag(ushort.Parse(vals[2]), vals[1] == "1", (Priority)byte.Parse(vals[0]));
            }

            set
            {
                this.Text = string.Format("{0}|{1}|{2}", value.Cos, value.Cfi ? "1" : "0", value.Vid);
            }
        }

        #region Event Handlers
        protected override void OnPreviewTextInput(System.Windows.Input.TextCompositionEventArgs e)
        {
            // Marking the input handled stops the base TextBox from inserting the characters
            // itself. HandleInput has already rewritten Text by the time base runs.
            e.Handled = true;
            HandleInput(e.Text);
            base.OnPreviewTextInput(e);
        }
        #endregion

        #region Cursor and Selection Handlers
        /// <summary>
        /// Handles incoming data. Only digits are used; the text keeps the vlan format x|x|x.
        /// 
        /// Handles input the following format:
        /// position 0      = COS       : 0-7
        /// position 1      = no mapping: |
        /// position 2      = CFI       : 0 or 1
        /// position 3      = no mapping: |
        /// position 4-     = VID       : 0-4095
        /// </summary>
        /// <param name="input"></param>
        private void HandleInput(string input)
        {
            string inputU = input.ToUpper();
            List<char> value = Text.ToCharArray().ToList();

            // pos advances once per accepted digit through the overload below, which returns the
            // next caret position, so a multi-digit paste fills COS, then CFI, then VID. Example:
            // "3195" typed at caret 0 on "0|0|0" gives "3|1|95".
            int pos = SelectionStart;
            for (int c = 0; c < inputU.Length; c++)
            {
                // Non-digits are dropped, including any pipe in pasted text, so the separators
                // can't be moved.
                if (!System.Char.IsDigit(inputU[c]))
                {
                    continue;
                }

                pos = HandleInput(pos, inputU[c], value);
            }         

            string[] vals = new string(value.ToArray()).Split('|');
            ushort vid = 0;
            // A VID that does not fit a ushort, such as six digits, becomes 0xFFF. Values up to
            // 65535 parse and are kept as typed. Rebuilding through ushort also strips leading
            // zeros.
            if (!ushort.TryParse(vals[2], out vid))
            {
                vid = 0xFFF;
            }
            Text = string.Format("{0}|{1}|{2}", vals[0], vals[1], vid.ToString());

            // Setting Text moves the caret, so the caret is restored afterwards.
            SelectionStart = pos;
        }

        private int HandleInput(int cur, char p, List<char> value)
        {
            // A caret on a pipe moves past it, so digits never land on a separator.
            if (cur == CosEnd || cur == CfiEnd)
            {
                cur++;
            }

            if (cur == CosStart)
            {
                switch (p)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                        // Digits 0 to 6 are stored as typed; 7, 8 and 9 all store '7'.
                        value[cur] = p;
                        cur++;
                        break;
                    default:
                        value[cur] = '7';
                        cur++;
                        break;
                }
            }
            else if (cur == CfiStart)
            {
                switch (p)
                {
                    case '0':
                        value[cur] = p;
                        cur++;
                        break;
                    default:
                        // Any digit other than '0' stores '1'.
                        value[cur] = '1';
                        cur++;
                        break;
                }
            }
            else if (cur >= VidStart)
            {
                // a lone zero VID is replaced instead of getting a digit inserted before it
                if (cur == VidStart && VidStart == Text.Length - 1 && value[VidStart] == '0')
                {
                    value[VidStart] = p;
                }
                else
                {
                    // Text still holds the text from before this input, so in the check above only
                    // the first digit typed at index 4 over a lone '0' replaces it; later digits
                    // are inserted. Example: "12" typed at caret 4 on "0|0|0" gives "0|0|12".
                    value.Insert(cur, p);
                }
                cur++;
            }

            return cur;
        }

        /// <summary>
        /// Key Event listener to override any special key presses. Delete and Backspace are used
        /// to simply replace what the user wanted to delete with a 0.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Space is marked handled so no space reaches the text.
                case Key.Space:
                    //disables [space]
                    e.Handled = true;
                    break;
                case Key.Back:
                    e.Handled = true;
                    // With a selection, Backspace and Delete both clear it through DeleteSelection
                    // rather than deleting toward one side.
                    if (SelectionLength > 0)
                    {
                        DeleteSelection();
                    }
                    else
                    {
                        DeleteLeft();
                    }
                    break;
                case Key.Delete:
                    e.Handled = true;
                    if (SelectionLength > 0)
                    {
                        DeleteSelection();
                    }
                    else
                    {
                        DeleteRight();
                    }
                    break;
                case Key.V://handle paste
                    e.Handled = true;
                    // Only left Ctrl is tested. Pasted text goes through HandleInput, so it is
                    // filtered and placed like typed digits. The V key is marked handled either
                    // way.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl))
                    {
                        string temp = System.Windows.Clipboard.GetText();
                        if (temp != null)
                        {
                            HandleInput(temp);
                        }
                    }
                    break;
                case Key.X:
                    break;
                case Key.W:
                    break;
            }

            base.OnPreviewKeyDown(e);
        }

        private void DeleteRight()
        {
            // A caret just before a pipe steps over it, so the character to its right is a field
            // value.
            if (SelectionStart == CosEnd || SelectionStart == CfiEnd)
            {
                SelectionStart += 1;
            }

            int pos = SelectionStart;
            int lengthVid = Text.Length - VidStart;
            // COS, CFI and a one-digit VID are overwritten with '0' instead of removed, which
            // keeps every field non-empty. The caret then moves one place right.
            if (SelectionStart == CosStart || SelectionStart == CfiStart || (SelectionStart < this.Text.Length && lengthVid == 1))
            {
                ReplaceCharacter(pos, '0');
                SelectionStart = pos + 1;
            }
            else if (SelectionStart < Text.Length && lengthVid > 1)
            {
                // A multi-digit VID loses the digit at the caret and the caret stays put:
                // "0|0|123" with caret 4 becomes "0|0|23". With the caret at the end of the text,
                // neither branch runs.
                Text = this.Text.Remove(SelectionStart, 1);
                SelectionStart = pos;
            }
        }

        private void ReplaceCharacter(int index, char c)
        {
            char[] value = Text.ToCharArray();
            value[index] = '0';
            Text = new string(value);
        }

        private void DeleteLeft()
        {
            // A caret just after a pipe steps left onto it, so the character left of the caret is
            // the value before that pipe: Backspace at 2 zeroes COS, and at 4 it zeroes CFI.
            if (SelectionStart == CfiStart || SelectionStart == VidStart)
            {
                SelectionStart -= 1;
            }

            int pos = SelectionStart;
            int lengthVid = Text.Length - VidStart;
            // After that step, a caret at 1 or 3 zeroes the field to its left (COS or CFI), and a
            // one-digit VID is zeroed too. A caret at 0 matches nothing and does nothing.
            if (SelectionStart == CosEnd || SelectionStart == CfiEnd || (SelectionStart > VidStart && lengthVid == 1))
            {
                ReplaceCharacter(pos - 1, '0');
                SelectionStart = pos - 1;
            }
            else if (SelectionStart > VidStart && lengthVid > 1)
            {
                // Removes the digit left of the caret in a multi-digit VID: "0|0|123" with caret 7
                // becomes "0|0|12", with the caret at 6.
                Text = this.Text.Remove(SelectionStart - 1, 1);
                SelectionStart = pos - 1;
            }
        }

        /// <summary>
        /// Resets the selected COS and CFI values to 0 and removes the selected VID digits.
        /// </summary>
        private void DeleteSelection()
        {
            int startSelection = SelectionStart;
            int lengthSelection = SelectionLength;
            int endSelection = startSelection + lengthSelection;

            VlanTag temp = this.Value;
            // SelectionLength is positive here, so any selection starting at index 0 resets COS.
            if (startSelection == CosStart && 1 <= endSelection)
            {
                temp.Cos = Priority.Pri0;
            }
            // CFI resets only when the selection covers index 2, starting at or before 2 and
            // ending at or after 3.
            if (CfiStart >= startSelection && CfiEnd <= endSelection)
            {
                temp.Cfi = false;
            }

            // The leading '0' keeps the string parseable when every VID digit is selected, which
            // gives VID 0.
            List<char> newValue = new char[] { '0' }.ToList();
            for (int i = VidStart; i < Text.Length; i++)
            {
                // Keeps the VID digits outside [startSelection, endSelection). Example: "3|1|456"
                // with indexes 4 and 5 selected gives "06", so VID 6.
                if (i < startSelection || i > endSelection - 1)
                {
                    newValue.Add(Text[i]);
                }
            }
            temp.Vid = ushort.Parse(new string(newValue.ToArray()));
            // Writing Value reformats the whole text from the edited tag.
            Value = temp;

            SelectionStart = startSelection;
        }
        #endregion
    }
}
