/*
 * Shows an ONU's vendor ID, model, MAC address, hardware version and software version in five
 * read-only text boxes, taking the values from a serial-number template held in _t. The template
 * arrives through the constructor or the Template setter. RevertWidgets copies the template's
 * fields into the boxes on the thread that owns the controls. UserViewStarted calls DoRevert when
 * the template is dirty and otherwise redisplays the values it already holds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    public class OnuTelbezoSerialNumberPanel: TemplatedControl
    {
        private IContainer components;
        private Label LabelVendorId;
        private TextBox TextBoxVendorId;
        private Label LabelModel;
        private Label LabelMac;
        private Label LabelHwVer;
        private Label LabelSwVer;
        private TextBox TextBoxModel;
        private TextBox TextBoxMac;
        private TextBox TextBoxHwVer;
        private TextBox TextBoxSwVer;

        /// <summary>
        /// Stays null when the Template setter receives any other template type, because the as
        /// cast yields null; RevertWidgets then does nothing.
        /// </summary>
        private OnuTelbezoSerialNumberTemplate _t;

        /// <summary>
        /// Builds the controls at once, unlike the template constructor, but leaves _t null until
        /// Template is assigned.
        /// </summary>
        public OnuTelbezoSerialNumberPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls are not created here; FinishConstruction must run before the panel is shown or
        /// RevertWidgets touches null text boxes.
        /// </summary>
        public OnuTelbezoSerialNumberPanel(OnuTelbezoSerialNumberTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            this.LabelVendorId = new System.Windows.Forms.Label();
            this.TextBoxVendorId = new System.Windows.Forms.TextBox();
            this.LabelModel = new System.Windows.Forms.Label();
            this.LabelMac = new System.Windows.Forms.Label();
            this.LabelHwVer = new System.Windows.Forms.Label();
            this.LabelSwVer = new System.Windows.Forms.Label();
            this.TextBoxModel = new System.Windows.Forms.TextBox();
            this.TextBoxMac = new System.Windows.Forms.TextBox();
            this.TextBoxHwVer = new System.Windows.Forms.TextBox();
            this.TextBoxSwVer = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LabelVendorId
            // 
            this.LabelVendorId.Location = new System.Drawing.Point(8, 8);
            this.LabelVendorId.Name = "LabelVendorId";
            this.LabelVendorId.Size = new System.Drawing.Size(112, 20);
            this.LabelVendorId.TabIndex = 0;
            this.LabelVendorId.Text = "Vendor ID:";
            this.LabelVendorId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxVendorId
            // 
            this.TextBoxVendorId.Location = new System.Drawing.Point(120, 8);
            this.TextBoxVendorId.Name = "TextBoxVendorId";
            this.TextBoxVendorId.ReadOnly = true;
            this.TextBoxVendorId.Size = new System.Drawing.Size(144, 20);
            this.TextBoxVendorId.TabIndex = 0;
            this.TextBoxVendorId.Text = "";
            // 
            // LabelModel
            // 
            this.LabelModel.Location = new System.Drawing.Point(8, 32);
            this.LabelModel.Name = "LabelModel";
            this.LabelModel.Size = new System.Drawing.Size(112, 20);
            this.LabelModel.TabIndex = 0;
            this.LabelModel.Text = "ONU Model:";
            this.LabelModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelMac
            // 
            this.LabelMac.Location = new System.Drawing.Point(8, 56);
            this.LabelMac.Name = "LabelMac";
            this.LabelMac.Size = new System.Drawing.Size(112, 20);
            this.LabelMac.TabIndex = 0;
            this.LabelMac.Text = "ONU MAC Address:";
            this.LabelMac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelHwVer
            // 
            this.LabelHwVer.Location = new System.Drawing.Point(8, 80);
            this.LabelHwVer.Name = "LabelHwVer";
            this.LabelHwVer.Size = new System.Drawing.Size(112, 20);
            this.LabelHwVer.TabIndex = 0;
            this.LabelHwVer.Text = "Hardware Version:";
            this.LabelHwVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSwVer
            // 
            this.LabelSwVer.Location = new System.Drawing.Point(8, 104);
            this.LabelSwVer.Name = "LabelSwVer";
            this.LabelSwVer.Size = new System.Drawing.Size(112, 20);
            this.LabelSwVer.TabIndex = 0;
            this.LabelSwVer.Text = "Software Version:";
            this.LabelSwVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxModel
            // 
            this.TextBoxModel.Location = new System.Drawing.Point(120, 32);
            this.TextBoxModel.Name = "TextBoxModel";
            this.TextBoxModel.ReadOnly = true;
            this.TextBoxModel.Size = new System.Drawing.Size(144, 20);
            this.TextBoxModel.TabIndex = 1;
            this.TextBoxModel.Text = "";
            // 
            // TextBoxMac
            // 
            this.TextBoxMac.Location = new System.Drawing.Point(120, 56);
            this.TextBoxMac.Name = "TextBoxMac";
            this.TextBoxMac.ReadOnly = true;
            this.TextBoxMac.Size = new System.Drawing.Size(144, 20);
            this.TextBoxMac.TabIndex = 2;
            this.TextBoxMac.Text = "";
            // 
            // TextBoxHwVer
            // 
            this.TextBoxHwVer.Location = new System.Drawing.Point(120, 80);
            this.TextBoxHwVer.Name = "TextBoxHwVer";
            this.TextBoxHwVer.ReadOnly = true;
            this.TextBoxHwVer.Size = new System.Drawing.Size(144, 20);
            this.TextBoxHwVer.TabIndex = 3;
            this.TextBoxHwVer.Text = "";
            // 
            // TextBoxSwVer
            // 
            this.TextBoxSwVer.Location = new System.Drawing.Point(120, 104);
            this.TextBoxSwVer.Name = "TextBoxSwVer";
            this.TextBoxSwVer.ReadOnly = true;
            this.TextBoxSwVer.Size = new System.Drawing.Size(144, 20);
            this.TextBoxSwVer.TabIndex = 4;
            this.TextBoxSwVer.Text = "";
            // 
            // OnuTelbezoSerialNumberPanel
            // 
            this.Controls.Add(this.TextBoxSwVer);
            this.Controls.Add(this.TextBoxHwVer);
            this.Controls.Add(this.TextBoxMac);
            this.Controls.Add(this.TextBoxModel);
            this.Controls.Add(this.LabelSwVer);
            this.Controls.Add(this.LabelHwVer);
            this.Controls.Add(this.LabelMac);
            this.Controls.Add(this.LabelModel);
            this.Controls.Add(this.TextBoxVendorId);
            this.Controls.Add(this.LabelVendorId);
            this.DockPadding.All = 4;
            this.Name = "OnuTelbezoSerialNumberPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The page is read-only, so Apply is never offered while Revert stays available to reload
        /// the values.
        /// </summary>
        public override bool CanApply
        {
            get
            {
                return false;
            }
        }
        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }


        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                // A template of the wrong type silently clears the panel's template instead of
                // throwing.
                _t = value as OnuTelbezoSerialNumberTemplate;
            }
        }   

        public override void RevertWidgets()
        {
            // With no template there are no values to show, so the controls are left as they are.
            if(_t == null)
                return;

            // Invoke marshals the update onto the thread that owns the controls, so this may be
            // called from a worker thread; it blocks until the text boxes are filled.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            TextBoxVendorId.Text = _t.VendorId;
            // Always eight uppercase hex digits with a 0x prefix, so a model value of 255 shows as
            // 0x000000FF.
            TextBoxModel.Text = String.Format("0x{0:X8}", _t.OnuModel);
            // Only the value's ToString text is uppercased, so the prefix stays a lowercase 0x.
            TextBoxMac.Text = "0x" + _t.OnuMac.ToString().ToUpper();
            TextBoxHwVer.Text = _t.HardwareVersion;
            TextBoxSwVer.Text = _t.SoftwareVersion;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Reload only when the template is marked dirty, so reopening a page with current data
            // costs no device round trip.
            if(_t != null && _t.Dirty)
            {
                DoRevert();
            }
            else
            {
                // A clean template is still copied into the text boxes, so a page shown for the
                // first time gets its values without a reload.
                RevertWidgets();
            }
        }
    }
}
