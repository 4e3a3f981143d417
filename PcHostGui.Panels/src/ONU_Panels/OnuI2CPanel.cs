/*
 * A WinForms panel that writes and reads raw I2C bytes through an OnuI2CTemplate. Clicking Write
 * reformats the hex text, then hands DoWrite to PostActionDesired. Clicking Read hands DoRead to
 * PostActionDesired; DoRead turns the internal-address hex into bytes, calls ReadI2C and prints
 * the result as hex. The internal-address text box and the address-size spinner update each other,
 * with _suspendEvents stopping the loop this would cause. Controls are created in
 * FinishConstruction rather than the constructor, so they exist only after that call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Ixnedex.Host.HostLibs;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
    public partial class OnuI2CPanel : TemplatedControl
    {
        // ---------------------------------------------------------------- Fields
        private OnuI2CTemplate _t;
        /// <summary>
        /// Set while one sync handler changes the other control, so the handler that change raises
        /// returns at once instead of changing the first control back.
        /// </summary>
        private bool _suspendEvents;

        // ---------------------------------------------------------------- Ctors
        public OnuI2CPanel(OnuI2CTemplate pTemplate)
        {
            _t = pTemplate;
        }

        // ---------------------------------------------------------------- Props
        public override bool CanApply { get { return false; } }
        public override bool CanRevert { get { return false; } }
        public override DeviceTemplate Template
        {
            get { return _t; }
            // Because of the "as" cast, a template of any other type leaves _t null, and DoWrite
            // and DoRead then do nothing.
            set { _t = value as OnuI2CTemplate; }
        }

        // ---------------------------------------------------------------- Methods
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        private void SpinnerIntAddrSize_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
            { return; }
            _suspendEvents = true;

            // The spinner counts bytes, and each byte is two hex digits. With size 2, "ABCDEF"
            // keeps its last four digits, "CDEF". With size 4, "ABC" is padded to "00000ABC".
            int resBits = (int)SpinnerIntAddrSize.Value * 2;
            string str = ValidatedTextBoxIntAddr.Text;
            if (resBits < str.Length)
            {
                ValidatedTextBoxIntAddr.Text = str.Substring(str.Length - resBits);
            }
            else if (resBits > str.Length)
            {
                ValidatedTextBoxIntAddr.Text = str.PadLeft(resBits, '0');
            }

            _suspendEvents = false;
        }

        private void ValidatedTextBoxIntAddr_TextChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
            { return; }
            _suspendEvents = true;

            int len = ValidatedTextBoxIntAddr.TextLength;
            // Rounds up, so 3 digits give (3+1)/2 = 2 bytes. The 16-character limit gives at most
            // 8, which is the spinner's maximum.
            SpinnerIntAddrSize.Value = (len + 1) / 2;

            _suspendEvents = false;
        }

        private void ButtonWrite_Click(Object pSender, EventArgs e)
        {
            // Reformats the box before the write is queued, so it shows the digits that will be
            // sent.
            FixUpWriteField();
            PostActionDesired(true, new MethodInvoker(DoWrite));
        }

        private void ButtonRead_Click(Object pSender, EventArgs e)
        {
            PostActionDesired(true, new MethodInvoker(DoRead));
        }

        private void FixUpWriteField()
        {
            string str = StripNonHex(TextBoxWriteData.Text);

            StringBuilder sb = new StringBuilder();
            int charCount = 0;
            foreach (char ch in str)
            {
                // Puts a space between digit pairs and starts a new line every 16 digits (8
                // bytes). For example, "abcde" becomes "AB CD E0".
                if (charCount > 0)
                {
                    if (charCount % 16 == 0)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    else if (charCount % 2 == 0)
                    {
                        sb.Append(' ');
                    }
                }
                sb.Append(ch);
                charCount++;
            }

            // If there are an odd number of hex digits, stick a 0 on there for safety.
            if (charCount % 2 != 0)
            { sb.Append('0'); }

            TextBoxWriteData.Text = sb.ToString();
        }

        static private string StripNonHex(string pStr)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char ch in pStr)
            {
                // Uppercases each character and drops anything that is not a hex digit. This lets
                // spaced, multi-line text from FixUpWriteField be parsed again.
                char ch2 = Char.ToUpper(ch);
                if ("0123456789ABCDEF".IndexOf(ch2) >= 0)
                {
                    sb.Append(ch2);
                }
            }

            return sb.ToString();
        }

        private List<byte> GetWriteData()
        {
            string s = StripNonHex(TextBoxWriteData.Text);
            // An odd count is padded at the end, so "ABC" becomes bytes AB C0. GetInternalAddress
            // pads at the front instead.
            if (s.Length % 2 != 0)
            { s += "0"; }

            List<byte> ret = new List<byte>();
            for (int i = 0; i < s.Length / 2; i++)
            {
                ret.Add(Byte.Parse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber));
            }
            return ret;
        }

        private void SetReadData(List<byte> pBytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pBytes.Count; i++)
            {
                // Each byte is written as two uppercase hex digits, separated by spaces, with
                // eight bytes per line.
                if (i != 0)
                {
                    if (i % 8 == 0)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    else
                    {
                        sb.Append(' ');
                    }
                }
                sb.Append(pBytes[i].ToString("X2"));
            }
            TextBoxReadData.Text = sb.ToString();
        }

        private List<byte> GetInternalAddress()
        {
            string s = ValidatedTextBoxIntAddr.Text;
            // An odd digit count gets a leading 0, so "ABC" is sent as bytes 0A BC. Digits are
            // read as typed, with no stripping, so any non-hex character makes Byte.Parse throw.
            if (s.Length % 2 != 0)
            { s = "0" + s; }

            List<byte> ret = new List<byte>();
            for (int i = 0; i < s.Length / 2; i++)
            {
                ret.Add(Byte.Parse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber));
            }
            return ret;
        }

        private void DoWrite()
        {
            if (_t != null && _t.IsConnected)
            {
                // The spinner's range of 0–255 fits the byte cast.
                _t.WriteI2C((byte)SpinnerWriteAddr.Value, this.GetWriteData());
            }
        }

        private void DoRead()
        {
            if (_t != null && _t.IsConnected)
            {
                List<byte> results = new List<byte>();
                // ReadI2C fills results. The text box is updated only when ReadI2C returns true;
                // otherwise the earlier read stays on screen. The length spinner's maximum of 1400
                // fits in UInt16.
                if (_t.ReadI2C((byte)SpinnerReadAddr.Value, (UInt16)SpinnerReadLength.Value, this.GetInternalAddress(), results))
                {
                    this.SetReadData(results);
                }
            }
        }
    }
}
