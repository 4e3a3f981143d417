/*
 * Hosts a serial console window: a menu strip above a docked terminal control that is bound to the
 * port passed in. The port-taking constructor saves the designer title as a template, binds the
 * port with UpdateCliBox and then fills the title with UpdateTitleBar. Both methods are public, so
 * they can be called again when the port changes, and UpdateCliBox must run first because the
 * title reads the stored port. Connect and disconnect go to the main form, while Send File streams
 * a chosen file byte by byte to the port under a cancellable progress splash. Load and each
 * finished resize trim the form so the terminal fills its panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GenericSerialPort;
using System.IO;
using SharedControls;
using Ixnedex.Host;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Serial console window. The terminal control is bound to the given port, and the title shows
    /// the port label or "Offline".
    /// </summary>
    public class FormCli : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip _mnuMain;
        private System.Windows.Forms.ToolStripMenuItem _mnuSerial;
        private System.Windows.Forms.ToolStripMenuItem _mnuConnect;
        private System.Windows.Forms.ToolStripMenuItem _mnuDisconnect;
        private System.Windows.Forms.ToolStripMenuItem _mnuSendFile;
        private System.Windows.Forms.ToolStripMenuItem _mnuClose;

        #region Form declarations
        private System.Windows.Forms.ToolStripMenuItem _mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem _mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem _mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem _mnuClearBuffer;
        /// <summary>
        /// Title template with a "?" placeholder. UpdateTitleBar reads it, so it must be set before
        /// that call, and only the port-taking constructor sets it.
        /// </summary>
        private string _titleSchema;
        private System.Windows.Forms.Panel _pnlMain;
        private SerialTerminalControl _terminalCtrl;

        /// <summary>
        /// Port wrapper read by both the title and the send loop. Null means no port is bound,
        /// which the title shows as "Offline", as it does for a port that is not online.
        /// </summary>
        private SerialPortCom _serial = null;
        #endregion

        public FormCli()
            : base()
        {
            InitializeComponent();
        }

        public FormCli(SerialPortCom pPort)
            : this()
        {
            // The designer title with its "?" placeholder must be saved before UpdateTitleBar
            // overwrites Text. Otherwise the placeholder is lost.
            _titleSchema = this.Text;
            UpdateCliBox(pPort);
            UpdateTitleBar();
        }

        #region Form Control
        public void UpdateTitleBar()
        {
            string str;
            // For example, an online port whose PortLabel is "COM3" turns the template into
            // "Personality Editor CLI - COM3".
            if (_serial == null || (_serial.Online == false))
            {
                str = "Offline";
            }
            else
            {
                str = _serial.PortLabel;
            }
            // Replaces in the saved template, not the current Text, so repeated updates keep
            // working.
            this.Text = _titleSchema.Replace("?", str);
        }

        public void UpdateCliBox(SerialPortCom pPort)
        {
            // Stored before the terminal is rebound, so a following UpdateTitleBar reflects the
            // new port.
            _serial = pPort;
            // A null port detaches the terminal from any serial port.
            _terminalCtrl.SerialPort = pPort == null ? null : pPort.BaseSerialPort;
        }
        #endregion

        #region Windows design code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool pDisposing)
        {

            // Owned components are released only on an explicit dispose. The finalizer path goes
            // straight to the base.
            if (pDisposing)
            {

                if (components != null)
                {

                    components.Dispose();
                }

            }

            base.Dispose(pDisposing);
        }

        /// <summary>
        /// Builds the Serial and Edit menus, docks the terminal inside a panel that fills the area
        /// below the menu, and sets the title template. SnapToGridSize later measures this panel
        /// against the terminal.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCli));
            this._mnuMain = new System.Windows.Forms.MenuStrip();
            this._mnuSerial = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuSendFile = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuClearBuffer = new System.Windows.Forms.ToolStripMenuItem();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._terminalCtrl = new SerialTerminalControl();
            System.Windows.Forms.ToolStripSeparator sep1;
            System.Windows.Forms.ToolStripSeparator sep2;
            System.Windows.Forms.ToolStripSeparator sep3;
            this._mnuMain.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // sep1
            // 
            sep1 = new System.Windows.Forms.ToolStripSeparator();
            sep1.Name = "_mnuSerialSep2";
            sep1.Size = new System.Drawing.Size(149, 6);
            // 
            // sep2
            // 
            sep2 = new System.Windows.Forms.ToolStripSeparator();
            sep2.Name = "_mnuSerialSep1";
            sep2.Size = new System.Drawing.Size(149, 6);
            // 
            // sep3
            // 
            sep3 = new System.Windows.Forms.ToolStripSeparator();
            sep3.Name = "_mnuEditSep1";
            sep3.Size = new System.Drawing.Size(133, 6);
            // 
            // _mnuMain
            // 
            this._mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuSerial,
            this._mnuEdit});
            this._mnuMain.Location = new System.Drawing.Point(0, 0);
            this._mnuMain.Name = "_mnuMain";
            this._mnuMain.Size = new System.Drawing.Size(441, 24);
            this._mnuMain.TabIndex = 0;
            // 
            // _mnuSerial
            // 
            this._mnuSerial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuConnect,
            this._mnuDisconnect,
            sep2,
            this._mnuSendFile,
            sep1,
            this._mnuClose});
            this._mnuSerial.Name = "_mnuSerial";
            this._mnuSerial.Size = new System.Drawing.Size(47, 20);
            this._mnuSerial.Text = "&Serial";
            // 
            // _mnuConnect
            // 
            this._mnuConnect.Image = global::PersonalityEditor.Properties.Resources.connect;
            this._mnuConnect.Name = "_mnuConnect";
            this._mnuConnect.Size = new System.Drawing.Size(152, 22);
            this._mnuConnect.Text = "&Connect";
            this._mnuConnect.Click += new System.EventHandler(this._mnuConnect_Click);
            // 
            // _mnuDisconnect
            // 
            this._mnuDisconnect.Image = global::PersonalityEditor.Properties.Resources.disconnect;
            this._mnuDisconnect.Name = "_mnuDisconnect";
            this._mnuDisconnect.Size = new System.Drawing.Size(152, 22);
            this._mnuDisconnect.Text = "&Disconnect";
            this._mnuDisconnect.Click += new System.EventHandler(this._mnuDisconnect_Click);
            // 
            // _mnuSendFile
            // 
            this._mnuSendFile.Image = global::PersonalityEditor.Properties.Resources.script_go;
            this._mnuSendFile.Name = "_mnuSendFile";
            this._mnuSendFile.Size = new System.Drawing.Size(152, 22);
            this._mnuSendFile.Text = "&Send File...";
            this._mnuSendFile.Click += new System.EventHandler(this._mnuSendFile_Click);
            // 
            // _mnuClose
            // 
            this._mnuClose.Image = global::PersonalityEditor.Properties.Resources.cross;
            this._mnuClose.Name = "_mnuClose";
            this._mnuClose.Size = new System.Drawing.Size(152, 22);
            this._mnuClose.Text = "C&lose";
            this._mnuClose.Click += new System.EventHandler(this._mnuClose_Click);
            // 
            // _mnuEdit
            // 
            this._mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuCopy,
            this._mnuPaste,
            sep3,
            this._mnuClearBuffer});
            this._mnuEdit.Name = "_mnuEdit";
            this._mnuEdit.Size = new System.Drawing.Size(39, 20);
            this._mnuEdit.Text = "&Edit";
            // 
            // _mnuCopy
            // 
            this._mnuCopy.Image = global::PersonalityEditor.Properties.Resources.page_copy;
            this._mnuCopy.Name = "_mnuCopy";
            this._mnuCopy.Size = new System.Drawing.Size(136, 22);
            this._mnuCopy.Text = "&Copy";
            this._mnuCopy.Click += new System.EventHandler(this._mnuCopy_Click);
            // 
            // _mnuPaste
            // 
            this._mnuPaste.Image = global::PersonalityEditor.Properties.Resources.page_paste;
            this._mnuPaste.Name = "_mnuPaste";
            this._mnuPaste.Size = new System.Drawing.Size(136, 22);
            this._mnuPaste.Text = "&Paste";
            this._mnuPaste.Click += new System.EventHandler(this._mnuPaste_Click);
            this._mnuClearBuffer.Image = global::PersonalityEditor.Properties.Resources.page_delete;
            this._mnuClearBuffer.Name = "_mnuClearBuffer";
            this._mnuClearBuffer.Size = new System.Drawing.Size(136, 22);
            this._mnuClearBuffer.Text = "Clear &Buffer";
            this._mnuClearBuffer.Click += new System.EventHandler(this._mnuClearBuffer_Click);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._terminalCtrl);
            this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlMain.Location = new System.Drawing.Point(0, 24);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new System.Drawing.Size(441, 323);
            this._pnlMain.TabIndex = 1;
            // 
            // _terminalCtrl
            // 
            this._terminalCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._terminalCtrl.Location = new System.Drawing.Point(0, 0);
            this._terminalCtrl.Name = "_terminalCtrl";
            this._terminalCtrl.SerialPort = null;
            this._terminalCtrl.Size = new System.Drawing.Size(437, 311);
            this._terminalCtrl.TabIndex = 2;
            // 
            // FormCli
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(441, 347);
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this._mnuMain;
            this.Name = "FormCli";
            this.Text = "Personality Editor CLI - ?";
            this.Load += new System.EventHandler(this.FormCli_Load);
            this._mnuMain.ResumeLayout(false);
            this._mnuMain.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Set by the splash's cancel event and checked by the send loop before each byte is read.
        /// </summary>
        private bool _cancelPressed = false;

        void ProgressSplash_CancelPressed(object pSender, EventArgs e)
        {
            _cancelPressed = true;
        }

        #region Event Handlers

        void FormCli_Load(object sender, EventArgs e)
        {
            // Runs once on load, so the first layout already fits the terminal to its panel.
            SnapToGridSize();
        }

        private void _mnuConnect_Click(object sender, EventArgs e)
        {
            // Connect and disconnect both go through the main form instance.
            FormPrimary.Instance.DoComConnect();
        }

        private void _mnuDisconnect_Click(object sender, EventArgs e)
        {
            FormPrimary.Instance.DoComDisconnect();
        }

        private void _mnuSendFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "TKF Files (*.tkf)|*.tkf|Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Stream stream = null;
                try
                {
                    stream = ofd.OpenFile();

                    // The splash total is the file length in bytes, for example 1,050 for a
                    // 1,050-byte file.
                    ProgressSplash ps = ProgressSplash.Show(true, true, "Sending Bytes", (int)stream.Length);

                    // The flag is shared across sends, so it is reset before this send's cancel
                    // handler is attached.
                    _cancelPressed = false;
                    ps.CancelPressed += new EventHandler(ProgressSplash_CancelPressed);
                    ps.CurrentlyProcessing = "Byte 0";

                    //send byte by byte until the file ends or cancel is pressed
                    while (_cancelPressed == false)
                    {
                        //read the byte, and exit if there are no more
                        int nextByte = stream.ReadByte();
                        // ReadByte returns -1 at the end of the stream.
                        if (nextByte < 0) { break; }

                        //send the byte
                        if (_serial != null && _serial.Online)
                        {
                            // Bytes read while the port is missing or offline are still consumed
                            // and counted, but nothing is written.
                            _serial.WriteByte((byte)nextByte);
                        }

                        //increment the splash, every 100 bytes
                        if (stream.Position % 100 == 0)
                        {
                            // Progress moves in steps of 100 only when Position lands on a
                            // multiple of 100. For a 1,050-byte file it steps at 100, 200 and so
                            // on up to 1,000, giving ten steps, and the last 50 bytes add no step.
                            ps.Increment(100);
                            ps.CurrentlyProcessing = "Byte " + stream.Position;
                        }
                    }

                    ps.Close();
                }
                catch (IOException) { }

                //close the stream
                if (stream != null)
                {
                    // Closing happens outside the try, so the opened stream is closed whether the
                    // loop reaches the end, is cancelled, or stops on an IOException.
                    stream.Close();
                }
            }
        }

        private void _mnuClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _mnuCopy_Click(object sender, EventArgs e)
        {
            // Copy works on the selection in the terminal's character grid, while Paste and Clear
            // Buffer are handed to the terminal control itself.
            _terminalCtrl.CharacterGrid.CopySelectedText();
        }

        private void _mnuPaste_Click(object sender, EventArgs e)
        {
            _terminalCtrl.PasteCharacterInput();
        }

        private void _mnuClearBuffer_Click(object sender, EventArgs e)
        {
            _terminalCtrl.ClearAll();
        }

        /// <summary>
        /// Re-snaps after each user resize, before the base handler runs.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            SnapToGridSize();
            base.OnResizeEnd(e);
        }
        #endregion

        /// <summary>
        /// Shrinks the form by the gap between the panel and the terminal. With the designer sizes
        /// (panel 441x323, terminal 437x311), the form loses 4 pixels of width and 12 of height.
        /// </summary>
        private void SnapToGridSize()
        {
            int widthOffset = _pnlMain.Width - _terminalCtrl.Width;
            int heightOffset = _pnlMain.Height - _terminalCtrl.Height;
            this.Size = new System.Drawing.Size(this.Width - widthOffset, this.Height - heightOffset);
        }
    }
}
