/*
 * Offers a drop-down of link counts from 0 to 8 and a button that parses the chosen count and
 * passes it to the attached template's SendActivate. The template constructor only stores the
 * template, so FinishConstruction must build the widgets before the panel is shown. CanApply and
 * CanRevert both report false. RevertWidgets only marshals an empty GUI step onto the UI thread
 * when a template is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Panel with no apply or revert; it only sends an activate command for the chosen number of
    /// logical links.
    /// </summary>
    public class OnuTelbezoMultiLlidAdminControlPanel: TemplatedControl
    {
        Label LabelLlidSelected;
        ComboBox ComboxLlid;
        Button BtnActive;

        /// <summary>
        /// Set by the template constructor or by the Template setter, whose as-cast stores null for
        /// a template of another type.
        /// </summary>
        OnuTelbezoMultiLlidAdminControlTemplate _t;

        #region constructors
        public OnuTelbezoMultiLlidAdminControlPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates no widgets; FinishConstruction must be called before use.
        /// </summary>
        public OnuTelbezoMultiLlidAdminControlPanel(OnuTelbezoMultiLlidAdminControlTemplate pTemplate)
        {
            this._t = pTemplate;
        }
        #endregion // constructors

        /// <summary>
        /// Each call creates and adds a fresh set of controls, so it should run once per panel.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region COMPONENT DESIGNER DEFAULTS
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LabelLlidSelected = new System.Windows.Forms.Label();
            this.ComboxLlid = new System.Windows.Forms.ComboBox();
            this.BtnActive = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelLlidSelected
            // 
            this.LabelLlidSelected.AutoSize = true;
            this.LabelLlidSelected.Location = new System.Drawing.Point(9, 10);
            this.LabelLlidSelected.Name = "LabelLlidSelected";
            this.LabelLlidSelected.Size = new System.Drawing.Size(83, 12);
            this.LabelLlidSelected.TabIndex = 0;
            this.LabelLlidSelected.Text = "Num of LLIDs:";
            // 
            // ComboxLlid
            // 
            this.ComboxLlid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboxLlid.FormattingEnabled = true;
            this.ComboxLlid.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ComboxLlid.Location = new System.Drawing.Point(109, 7);
            this.ComboxLlid.Name = "ComboxLlid";
            this.ComboxLlid.Size = new System.Drawing.Size(168, 20);
            this.ComboxLlid.TabIndex = 1;
            // 
            // BtnActive
            // 
            this.BtnActive.Location = new System.Drawing.Point(302, 5);
            this.BtnActive.Name = "BtnActive";
            this.BtnActive.Size = new System.Drawing.Size(75, 23);
            this.BtnActive.TabIndex = 2;
            this.BtnActive.Text = "Activated";
            this.BtnActive.UseVisualStyleBackColor = true;
            this.BtnActive.Click += new System.EventHandler(this.BtnActive_Click);
            // 
            // OnuTelbezoMultiLlidAdminControlPanel
            // 
            this.Controls.Add(this.BtnActive);
            this.Controls.Add(this.ComboxLlid);
            this.Controls.Add(this.LabelLlidSelected);
            this.Name = "OnuTelbezoMultiLlidAdminControlPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion //COMPONENT DESIGNER DEFAULTS

        #region Required Override Functions

        /// <summary>
        /// Both flags are false because the button sends its command at once, leaving no pending
        /// edit to apply or revert.
        /// </summary>
        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return false; }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                _t = value as OnuTelbezoMultiLlidAdminControlTemplate;

            }
        }

        public override void RevertWidgets()
        {
            if (_t == null) return;

            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // A revert happens only when a template is attached and marked dirty.
            if (_t != null && _t.Dirty) DoRevert();
        }

        /// <summary>
        /// Reads the combo's Text rather than its index, so the value sent equals the item shown;
        /// choosing "3" sends 3.
        /// </summary>
        private void BtnActive_Click(object sender, EventArgs e)
        {
                uint llidCount;
                // With no item chosen the text is empty, parsing fails and nothing is sent; the
                // items "0" to "8" always parse.
                if (!uint.TryParse(ComboxLlid.Text, out llidCount)) return;
                // The count goes to the unit as soon as the button is clicked, with no
                // confirmation step.
                _t.SendActivate(llidCount);
        }
        #endregion //Required Override Functions
    }
}
