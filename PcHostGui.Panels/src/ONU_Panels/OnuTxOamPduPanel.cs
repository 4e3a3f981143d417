/*
 * A WinForms panel that turns hexadecimal text typed by the user into bytes, hands them to an ONU
 * vendor OAM template for sending, and shows a byte list as hex afterwards. Clicking Send first
 * normalises the request text, then posts DoSend through PostActionDesired. DoSend parses the text
 * into bytes and calls the template's Send. On success it shows the list it passed to Send in the
 * response box; otherwise it clears that box. The controls exist only after InitializeComponent
 * runs, which the template constructor leaves to FinishConstruction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuTxOamPduPanel : TemplatedControl
    {
        #region member fields
        private System.ComponentModel.IContainer components = null;

        private Label LabelNote;

        private Button ButtonSend;

        private Label LabelNote2;

        private Label LabelRequest;

        private Label LabelResponse;

        private TextBox TextBoxResponse;

        private TextBox TextBoxRequest;

        private OnuVendorOamTemplate _t;
        #endregion //member fields.

        #region constructors.
        public OnuTxOamPduPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds no controls, so FinishConstruction must run before the panel is shown or Send is
        /// clicked.
        /// </summary>
        public OnuTxOamPduPanel(OnuVendorOamTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion constructors.

        #region methods
        #region InitializeComponent
        private void InitializeComponent()
        {
            this.LabelNote = new System.Windows.Forms.Label();
            this.TextBoxRequest = new System.Windows.Forms.TextBox();
            this.ButtonSend = new System.Windows.Forms.Button();
            this.LabelNote2 = new System.Windows.Forms.Label();
            this.LabelRequest = new System.Windows.Forms.Label();
            this.LabelResponse = new System.Windows.Forms.Label();
            this.TextBoxResponse = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LabelNote
            // 
            this.LabelNote.Location = new System.Drawing.Point(8, 8);
            this.LabelNote.Name = "LabelNote";
            this.LabelNote.Size = new System.Drawing.Size(480, 32);
            this.LabelNote.TabIndex = 0;
            this.LabelNote.Text = "Here, you can send a vendor OAM PDU directly to the ONU. Just fill in the box bel" +
                "ow with the raw hexadecimal bytes that make up the frame.";
            this.LabelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxRequest
            // 
            this.TextBoxRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TextBoxRequest.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxRequest.Location = new System.Drawing.Point(8, 104);
            this.TextBoxRequest.MaxLength = 3000;
            this.TextBoxRequest.Multiline = true;
            this.TextBoxRequest.Name = "TextBoxRequest";
            this.TextBoxRequest.Size = new System.Drawing.Size(216, 208);
            this.TextBoxRequest.TabIndex = 0;
            this.TextBoxRequest.Text = "";
            // 
            // ButtonSend
            // 
            this.ButtonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonSend.Location = new System.Drawing.Point(8, 320);
            this.ButtonSend.Name = "ButtonSend";
            this.ButtonSend.Size = new System.Drawing.Size(96, 23);
            this.ButtonSend.TabIndex = 2;
            this.ButtonSend.Text = "Send";
            this.ButtonSend.Click += new System.EventHandler(this.ButtonSend_Click);
            // 
            // LabelNote2
            // 
            this.LabelNote2.Location = new System.Drawing.Point(8, 40);
            this.LabelNote2.Name = "LabelNote2";
            this.LabelNote2.Size = new System.Drawing.Size(480, 40);
            this.LabelNote2.TabIndex = 0;
            this.LabelNote2.Text = "The following data starts just the after OAM Organization-Specific opcode field " +
                "in the Organization-Specific OAM frame, as defined by IEEE 802.3ah.";
            this.LabelNote2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelRequest
            // 
            this.LabelRequest.Location = new System.Drawing.Point(8, 80);
            this.LabelRequest.Name = "LabelRequest";
            this.LabelRequest.Size = new System.Drawing.Size(112, 20);
            this.LabelRequest.TabIndex = 0;
            this.LabelRequest.Text = "Request:";
            this.LabelRequest.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LabelResponse
            // 
            this.LabelResponse.Location = new System.Drawing.Point(232, 80);
            this.LabelResponse.Name = "LabelResponse";
            this.LabelResponse.Size = new System.Drawing.Size(112, 20);
            this.LabelResponse.TabIndex = 0;
            this.LabelResponse.Text = "Response:";
            this.LabelResponse.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TextBoxResponse
            // 
            this.TextBoxResponse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TextBoxResponse.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxResponse.Location = new System.Drawing.Point(232, 104);
            this.TextBoxResponse.MaxLength = 3000;
            this.TextBoxResponse.Multiline = true;
            this.TextBoxResponse.Name = "TextBoxResponse";
            this.TextBoxResponse.ReadOnly = true;
            this.TextBoxResponse.Size = new System.Drawing.Size(216, 208);
            this.TextBoxResponse.TabIndex = 1;
            this.TextBoxResponse.Text = "";
            // 
            // OnuTxOamPduPanel
            // 
            this.Controls.Add(this.LabelResponse);
            this.Controls.Add(this.TextBoxResponse);
            this.Controls.Add(this.LabelRequest);
            this.Controls.Add(this.LabelNote2);
            this.Controls.Add(this.ButtonSend);
            this.Controls.Add(this.TextBoxRequest);
            this.Controls.Add(this.LabelNote);
            this.DockPadding.All = 4;
            this.Name = "OnuTxOamPduPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Apply and Revert are both disabled, so Send is the panel's only action.
        /// </summary>
        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return false; }
        }

        public override Templates.DeviceTemplate Template
        {
            get { return _t; }
            // The as-cast stores null for any other template type, and DoSend then does nothing.
            set { _t = value as OnuVendorOamTemplate; }
        }

        private void ButtonSend_Click(object pSender, EventArgs e)
        {
            // Normalising before posting means the box shows exactly the padded bytes that GetData
            // will parse.
            FixUpField();
            PostActionDesired(true, new MethodInvoker(this.DoSend));
        }

        private void DoSend()
        {
            // With no template, or none connected, the click has no effect and the response box
            // keeps its text.
            if (_t != null && _t.IsConnected)
            {
                List<Byte> request = new List<Byte>(GetData());

                if (_t.Send(request))
                {
                    SetData(request);
                }
                else
                {
                    TextBoxResponse.Clear();
                }
            }
        }

        /// <summary>
        /// Rewrites the request as hex pairs, eight bytes per line. For example, "ab c" strips to
        /// "ABC", is spaced after the second character, and is padded to "AB C0".
        /// </summary>
        private void FixUpField()
        {
            string data = StripNonHex(TextBoxRequest.Text);
            StringBuilder fixedup = new StringBuilder();
            int pos = 0;
            foreach (char c in data)
            {
                if (pos > 0)
                {
                    if (pos % 16 == 0)
                    {
                        fixedup.Append(Environment.NewLine);
                    }
                    else if (pos % 2 == 0)
                    {
                        fixedup.Append(' ');
                    }
                }
                fixedup.Append(c);
                pos++;
            }
            // An odd digit count gets a trailing zero, so the last digit becomes the high nibble
            // of its byte.
            if (pos % 2 != 0)
            {
                fixedup.Append('0');
            }
            TextBoxRequest.Text = fixedup.ToString();
        }

        private static string StripNonHex(string pStr)
        {
            StringBuilder bld = new StringBuilder();
            foreach (char c in pStr)
            {
                // Upper-casing accepts lowercase digits and keeps the output in one case.
                char ch = char.ToUpper(c);
                if ("0123456789ABCDEF".IndexOf(ch) >= 0)
                {
                    bld.Append(ch);
                }
            }
            return bld.ToString();
        }

        private byte[] GetData()
        {
            string s = StripNonHex(TextBoxRequest.Text);
            byte[] ba;
            // Pads the same way as FixUpField, so "ABC" gives the bytes AB and C0. Empty text
            // gives an empty array.
            if (s.Length % 2 != 0)
            {
                s += "0";
            }
            ba = new byte[s.Length / 2];
            for (int i = 0; i < ba.Length; i++)
            {
                ba[i] = byte.Parse(s.Substring(i * 2, 2), NumberStyles.HexNumber);
            }
            return ba;
        }

        /// <summary>
        /// Uses the same eight-bytes-per-line layout as the request box.
        /// </summary>
        private void SetData(List<Byte> pBytes)
        {
            StringBuilder bld = new StringBuilder();
            for (int i = 0; i < pBytes.Count; i++)
            {
                if (i != 0)
                {
                    if (i % 8 == 0)
                    {
                        bld.Append(Environment.NewLine);
                    }
                    else
                    {
                        bld.Append(' ');
                    }
                }
                bld.Append(pBytes[i].ToString("X2"));
            }
            TextBoxResponse.Text = bld.ToString();
        }
        #endregion //methods.
    }
}
