/*
 * A text box holding a MAC address as exactly 12 uppercase hex digits in overwrite mode.
 * ProcessCmdKey filters keys. Hex keys overwrite the digit at the caret and advance. Backspace
 * zeroes the previous digit. Navigation keys pass through, and all other keys are swallowed. Value
 * parses the text as hex. Text assignments and pastes go through Value, which ignores numbers
 * above 48 bits, so the text keeps its fixed length.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Keys = System.Windows.Forms.Keys;

namespace Utilities
{
  [DefaultProperty("Value")]
  public class MacAddrControl : TextBox
  {
    public override string Text
    {
      get { return base.Text; }
      set
      {
        try
        {
          // Text that does not parse as hex is ignored, and the current value stays.
          Value = ulong.Parse(value, System.Globalization.NumberStyles.HexNumber);
        }
        catch (Exception)
        {}
      }
    }
    public MacAddrControl() :
    this(0UL)
    {
    }

    public MacAddrControl(ulong pVal)
    {
      Value = pVal;
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ulong Value
    {
      // Value is always read back from the displayed digits.
      get { return ulong.Parse(base.Text, System.Globalization.NumberStyles.HexNumber); }
      set
      {
        // Numbers above 0xFFFFFFFFFFFF are dropped silently. "X12" pads smaller ones, so 0x1A
        // shows as "00000000001A".
        if (value <= 0x0000FFFFFFFFFFFFUL)
        {
          base.Text = value.ToString("X12");
        }
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MacAddress Mac
    {
      get
      {
        // Any accepted Value fits in 48 bits, so the cast to long stays positive.
        return new MacAddress((long)Value);
      }
      set
      {
        Value = (ulong)value.ToLong();
      }
    }

    protected override bool ProcessCmdKey(ref Message pMsg, Keys pKeyData)
    {
      // Only these two message codes are filtered; all other messages go straight to the base.
      if (pMsg.Msg == 0x0100 || pMsg.Msg == 0x0104)
      {
        // Ctrl+C is passed on so copying still works.
        if (pKeyData == (Keys.C | Keys.Control))
        {
          return base.ProcessCmdKey(ref pMsg, pKeyData);
        }
        // Modifiers are masked off, so Shift+A inserts 'A' just as A does.
        Keys lKey = pKeyData & (Keys)(~Keys.Modifiers);
        switch (lKey)
        {
          case Keys.A:
            InsertChar('A');
            break;
          case Keys.B:
            InsertChar('B');
            break;
          case Keys.C:
            InsertChar('C');
            break;
          case Keys.D:
            InsertChar('D');
            break;
          case Keys.E:
            InsertChar('E');
            break;
          case Keys.F:
            InsertChar('F');
            break;
          case Keys.D0:
          case Keys.NumPad0:
            InsertChar('0');
            break;
          case Keys.D1:
          case Keys.NumPad1:
            InsertChar('1');
            break;
          case Keys.D2:
          case Keys.NumPad2:
            InsertChar('2');
            break;
          case Keys.D3:
          case Keys.NumPad3:
            InsertChar('3');
            break;
          case Keys.D4:
          case Keys.NumPad4:
            InsertChar('4');
            break;
          case Keys.D5:
          case Keys.NumPad5:
            InsertChar('5');
            break;
          case Keys.D6:
          case Keys.NumPad6:
            InsertChar('6');
            break;
          case Keys.D7:
          case Keys.NumPad7:
            InsertChar('7');
            break;
          case Keys.D8:
          case Keys.NumPad8:
            InsertChar('8');
            break;
          case Keys.D9:
          case Keys.NumPad9:
            InsertChar('9');
            break;
          case Keys.Back:
            DeleteChar();
            break;
          case Keys.Tab:
          case Keys.End:
          case Keys.Home:
          case Keys.Left:
          case Keys.Right:
            // Caret movement and focus keys keep their normal behavior.
            return base.ProcessCmdKey(ref pMsg, pKeyData);
          default:
            // Returning true marks the key as handled, so Delete, Space and letters beyond F never
            // change the text.
            return true;
        }
        return true;
      }
      return base.ProcessCmdKey(ref pMsg, pKeyData);
    }

    /// <summary>
    /// Editing messages from the context menu would bypass the key filter. Paste goes through Text,
    /// and cut, clear and undo are consumed.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      switch (m.Msg)
      {
        case 0x0302:
          // Clipboard text that isn't hex or exceeds 48 bits leaves the value unchanged. A short
          // number such as 1A is padded to 00000000001A.
          Text = Clipboard.GetText();
          return;
        case 0x0300:
        case 0x0303:
        case 0x0304:
        case 0x00C7:
          return;
      }
      base.WndProc(ref m);
    }

    /// <summary>
    /// Overwrites a single digit instead of inserting, which keeps the text at 12 characters.
    /// </summary>
    private void InsertChar(char pChar)
    {
      int lStart = SelectionStart;
      // A caret after the last digit has nothing to overwrite.
      if (lStart >= 12)
      {
        return;
      }
      // Collapsing the selection means only the digit at the caret is replaced.
      SelectionLength = 0;
      char[] lArray = base.Text.ToCharArray();
      lArray[lStart] = pChar;
      // Assigning base.Text moves the caret, so it is put back one place further. For example, A
      // at position 3 of "000000000000" gives "000A00000000" with the caret at 4.
      int lCaretPos = SelectionStart;
      base.Text = new string(lArray);
      SelectionStart = lCaretPos + 1;
    }

    private void DeleteChar()
    {
      // With the caret at the start there is no previous digit.
      if (SelectionStart <= 0)
      {
        return;
      }
      SelectionLength = 0;
      int lStart = SelectionStart - 1;
      char[] lArray = base.Text.ToCharArray();
      // The digit is set to '0' instead of removed, so the length stays 12, and the caret moves
      // back one.
      lArray[lStart] = '0';
      base.Text = new string(lArray);
      SelectionStart = lStart;
    }
  }
}
