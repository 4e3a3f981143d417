/*
 * Binds a hex byte box to the option 82 bytes of a link template and shows whether any bytes are
 * set. The template overload of the constructor only stores the template, and FinishConstruction
 * then builds the controls. RevertWidgets moves onto the UI thread to load the template bytes into
 * the box with _suspendEvents raised. User edits travel the other way through TextChanged, as a
 * fresh list. DoApply hands off to the base apply and then reloads the box from the template.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Link_Templates;
using SharedControls;
using Ixnedex.Host.Messages;

namespace PcHostGui.Panels.Link_Panels
{
	/// <summary>
	/// Panel for a link's DHCP relay option 82 bytes. The status label reads Enabled whenever the
	/// hex box holds any text.
	/// </summary>
	public class LinkDhcpPanel : TemplatedControl
	{
		#region Component Designer generated code
		#region Constructor Stuff
		public LinkDhcpPanel() 
		{
			InitializeComponent();
		}

        /// <summary>
        /// Builds no controls; FinishConstruction must run before RevertWidgets or any widget
        /// access.
        /// </summary>
        public LinkDhcpPanel(LinkDhcpTemplate pTemplate)
        {
            _t = pTemplate;
        }
        #endregion

        #region Component Designer generated code
        public override void FinishConstruction()
        {
            InitializeComponent(); 
        }
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.ByteStringBoxMain = new SharedControls.ByteStringBox();
            this.LabelTop = new System.Windows.Forms.Label();
            this.LabelStatusSpecifier = new System.Windows.Forms.Label();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ByteStringBoxMain
            // 
            this.ByteStringBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ByteStringBoxMain.Location = new System.Drawing.Point(8, 32);
            this.ByteStringBoxMain.MaximumLength = -1;
            this.ByteStringBoxMain.Name = "ByteStringBoxMain";
            this.ByteStringBoxMain.Size = new System.Drawing.Size(472, 20);
            this.ByteStringBoxMain.TabIndex = 0;
            this.ByteStringBoxMain.TextChanged += new System.EventHandler(this.ByteStringBoxMain_TextChanged);
            // 
            // LabelTop
            // 
            this.LabelTop.Location = new System.Drawing.Point(8, 8);
            this.LabelTop.Name = "LabelTop";
            this.LabelTop.Size = new System.Drawing.Size(296, 20);
            this.LabelTop.TabIndex = 0;
            this.LabelTop.Text = "DHCP Relay Agent Sub-Option 82 Value (Hexadecimal):";
            this.LabelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelStatusSpecifier
            // 
            this.LabelStatusSpecifier.AutoSize = true;
            this.LabelStatusSpecifier.Location = new System.Drawing.Point(16, 56);
            this.LabelStatusSpecifier.Name = "LabelStatusSpecifier";
            this.LabelStatusSpecifier.Size = new System.Drawing.Size(118, 13);
            this.LabelStatusSpecifier.TabIndex = 0;
            this.LabelStatusSpecifier.Text = "Relay Agent Feature (for this Link):";
            this.LabelStatusSpecifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelStatus
            // 
            this.LabelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelStatus.Location = new System.Drawing.Point(208, 56);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(72, 20);
            this.LabelStatus.TabIndex = 0;
            this.LabelStatus.Text = "Disabled";
            this.LabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LinkDhcpPanel
            // 
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.LabelStatusSpecifier);
            this.Controls.Add(this.LabelTop);
            this.Controls.Add(this.ByteStringBoxMain);
            this.Name = "LinkDhcpPanel";
            this.Size = new System.Drawing.Size(496, 324);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
		#endregion

        #region Context Menu & Dialog Closing - Unused

		public override bool CanApply
		{
            get
            {
                return true;
            }
		}

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

		#endregion
  
        /// <summary>
        /// The as cast leaves _t null for any other template type, and then RevertWidgets and
        /// TextChanged leave the template alone.
        /// </summary>
        public override Templates.DeviceTemplate Template
        {
            set
            {
                _t = value as LinkDhcpTemplate;
            }
            get 
            {
                return _t;
            }
        }

        #region Widget, Data, Connection Pairs and Logic

        public override void RevertWidgets()
        {
            if (_t == null)
                return;

            // Invoke runs RevertWidgetsGui on the UI thread and blocks until it returns; the
            // control's handle must already exist.
            Invoke(new System.Windows.Forms.MethodInvoker(this.RevertWidgetsGui));
        }
        
        /// <summary>
        /// _suspendEvents stops TextChanged from writing the loaded bytes back into the template
        /// during a revert. The status label is still refreshed.
        /// </summary>
        private void RevertWidgetsGui()
        {
            _suspendEvents = true;
            // ToArray hands the box a copy, so the box never holds the template's own list; the
            // flag must be cleared afterward, or later user edits would not be stored.
            ByteStringBoxMain.Value = _t.Option82Data.ToArray();
            _suspendEvents = false;
        }
        #endregion

        #region User Controls - To And From Template, Apply and Revert

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // With no template, showing the panel does nothing.
            if (_t != null)
                RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }


        private void ByteStringBoxMain_TextChanged(object pSender, EventArgs e)
        {
            // The status is updated before the suspend check, so it stays correct while reverting.
            // An empty box shows Disabled.
            LabelStatus.Text = ByteStringBoxMain.Text == "" ? "Disabled" : "Enabled";
            if (_suspendEvents || _t == null)
                return;

            // A new list is made from the box's bytes, so the template does not share the array
            // returned by Value.
            _t.Option82Data = new List<byte>(ByteStringBoxMain.Value);
        }

        #endregion

        #region data

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it and only the base disposal
        /// runs.
        /// </summary>
        private System.ComponentModel.Container components;
        private bool _suspendEvents;
        private ByteStringBox ByteStringBoxMain;
        private Label LabelTop;
        private Label LabelStatusSpecifier;
        private Label LabelStatus;
        private LinkDhcpTemplate _t;

        #endregion

	}
}
