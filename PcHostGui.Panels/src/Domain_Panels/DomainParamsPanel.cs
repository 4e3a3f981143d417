/*
 * Binds one domain template to three flag checkboxes, three byte-sized table-size spinners and a
 * multicast sub-control. A revert runs on the UI thread under suspendEvents, loads every widget
 * from the template and passes the same template object to the multicast control. Each change
 * handler then writes its single field back into the template. Showing the panel first discards
 * dirty OLT path edits and then reverts. Applying first gets the user's consent when destinations
 * exist, then calls the domain manager's full-teardown apply for this domain, and shows an error
 * dialog when that returns false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;

namespace PcHostGui.Panels.Domain_Panels
{
    /// <summary>
    /// Edits one domain's flags, rule table sizes and multicast settings; applying re-creates the
    /// domain on the OLT after its destinations are removed.
    /// </summary>
    public class DomainParamsPanel : TemplatedControl
    {
        /// <summary>
        /// Set by the constructor or by the Template setter, which stores null when handed a
        /// template of another type.
        /// </summary>
        private DomainParamsTemplate template;
        /// <summary>
        /// Counter rather than bool so nested reverts stay suppressed until the outermost one
        /// finishes; while above zero, widget events leave the template alone.
        /// </summary>
        private int suspendEvents;

        private IContainer components = null;
        private DomainMulticastControl mcastControl;
        private CheckBox chkDedicated;
        private CheckBox chkDiscardUnknownMac;
        private Label lblUsage;
        private Label lblUpTableSize;
        private Label lblDownTableSize;
        private Label lblMcastTableSize;
        private Utilities.NumericSpinner numUpTableSize;
        private Utilities.NumericSpinner numDownTableSize;
        private Utilities.NumericSpinner numMcastTableSize;
        private CheckBox chk10GBypass;

        public DomainParamsPanel(DomainParamsTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        // TemplatedControl overrides
        // ---------------------------------------------------------------------

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get { return template; }
            set { template = value as DomainParamsTemplate; }
        }

        /// <summary>
        /// Does nothing until a template is set; otherwise marshals the widget refresh onto the UI
        /// thread.
        /// </summary>
        public override void RevertWidgets()
        {
            if (template == null)
                return;

            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Setting Checked and Value below raises the change handlers, which would write the
            // same values back into the template.
            suspendEvents++;

            // The multicast control gets this same object rather than a copy, so its edits land
            // directly in the template that DoApply sends.
            mcastControl.Template = template;

            // UsageCount is only displayed; nothing in this panel writes it.
            lblUsage.Text = String.Format("Usage Count: {0}", template.UsageCount);
            // Each box reflects one bit. For example, CurFlags holding DiscardUnknownMac and
            // TenGBypass but not Dedicated leaves the first and third boxes checked and
            // chkDedicated clear.
            chkDiscardUnknownMac.Checked = (template.CurFlags & DomainParamsTemplate.Flags.DiscardUnknownMac) != 0;
            chkDedicated.Checked = (template.CurFlags & DomainParamsTemplate.Flags.Dedicated) != 0;
            chk10GBypass.Checked = (template.CurFlags & DomainParamsTemplate.Flags.TenGBypass) != 0;

            // The byte sizes widen to the spinners' decimal Value, and any byte fits their 0 to
            // 255 range.
            numUpTableSize.Value = template.UpTableSize;
            numDownTableSize.Value = template.DownTableSize;
            numMcastTableSize.Value = template.McastTableSize;

            suspendEvents--;
        }

        // ---------------------------------------------------------------------
        // Event handling
        // ---------------------------------------------------------------------

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Pending path edits on the OLT are discarded before this panel shows the domain.
            if ( template.Domain.Olt.Paths.Dirty )
                template.Domain.Olt.Paths.Revert();

            RevertIfDirty();
        }

        public override void DoApply()
        {
            // PreTeardown runs first, so cancelling the dialog skips the apply entirely and no
            // failure message appears.
            if ( PreTeardown() && ! template.Domain.Olt.DomainManager.ApplyAllWithFullTeardown(template.Domain) )
                ShowApplyFailDialog();
        }

        /// <summary>
        /// Returns true when the domain has no destinations, or when the user agrees to delete
        /// them; false only on cancel.
        /// </summary>
        private bool PreTeardown ()
        {
            // With zero destinations no dialog is shown and the apply goes ahead straight away.
            if ( template.Domain.GetAllDests().Count > 0 )
            {
                if ( ShowDeleteDestsDialog() )
                    return true;

                return false;
            }

            return true;
        }

        private bool ShowDeleteDestsDialog()
        {
            // Closing the box without pressing a button returns Cancel, as for any OKCancel
            // message box, so it also aborts the apply.
            DialogResult result = MessageBox.Show ( ParentForm, "In order to complete this operation, all destinations attached to this domain must first be deleted." +
                                                                "\nDo you want to delete them now?",
                                                    "Delete Domains?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question );

            return result == DialogResult.OK;
        }

        private void ShowApplyFailDialog()
        {
            // On rejection the domain is already gone from the OLT, so the message asks for it to
            // be recreated rather than retried.
            MessageBox.Show ( ParentForm, "The OLT has rejected the new domain parameters.  The domain has been deleted from the " +
                                          "OLT and must be recreated.", "Apply Failed", MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        private void chkDiscardUnknownMac_CheckedChanged ( object sender, EventArgs e )
        {
            if ( suspendEvents > 0 )
                return;

            // Each checkbox sets or clears only its own bit, leaving the other flags in CurFlags
            // untouched.
            if ( chkDiscardUnknownMac.Checked )
                template.CurFlags |= DomainParamsTemplate.Flags.DiscardUnknownMac;
            else
                template.CurFlags &= ~DomainParamsTemplate.Flags.DiscardUnknownMac;
        }

        private void chkDedicated_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            // Same single-bit pattern as the discard checkbox. Unchecking clears only Dedicated
            // and leaves the other bits as they were.
            if (chkDedicated.Checked)
                template.CurFlags |= DomainParamsTemplate.Flags.Dedicated;
            else
                template.CurFlags &= ~DomainParamsTemplate.Flags.Dedicated;
        }

        private void chk10GBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            if (chk10GBypass.Checked)
                template.CurFlags |= DomainParamsTemplate.Flags.TenGBypass;
            else
                template.CurFlags &= ~DomainParamsTemplate.Flags.TenGBypass;
        }

        private void numUpTableSize_ValueChanged ( object sender, EventArgs e )
        {
            if ( suspendEvents > 0 )
                return;

            // The byte cast cannot overflow because the spinner's Maximum is 255 and its default
            // Minimum is 0.
            template.UpTableSize = ( byte ) numUpTableSize.Value;
        }

        private void numDownTableSize_ValueChanged ( object sender, EventArgs e )
        {
            if ( suspendEvents > 0 )
                return;

            // As with the upstream spinner, Maximum 255 keeps the cast within byte range, so 255
            // stores 255.
            template.DownTableSize = ( byte ) numDownTableSize.Value;
        }

        private void numMcastTableSize_ValueChanged ( object sender, EventArgs e )
        {
            if ( suspendEvents > 0 )
                return;

            // Same 0 to 255 bound applies here, so no value from this spinner can wrap when cast.
            template.McastTableSize = ( byte ) numMcastTableSize.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Every spinner's ValueChanged handler is attached after its initial Value is set, and the
        /// checkboxes get no initial Checked value, so building the widgets writes nothing into the
        /// template.
        /// </summary>
        private void InitializeComponent()
        {
            this.mcastControl = new DomainMulticastControl();
            this.chkDedicated = new System.Windows.Forms.CheckBox();
            this.chkDiscardUnknownMac = new System.Windows.Forms.CheckBox();
            this.lblUsage = new System.Windows.Forms.Label();
            this.lblUpTableSize = new System.Windows.Forms.Label();
            this.lblDownTableSize = new System.Windows.Forms.Label();
            this.lblMcastTableSize = new System.Windows.Forms.Label();
            this.numUpTableSize = new Utilities.NumericSpinner();
            this.numDownTableSize = new Utilities.NumericSpinner();
            this.numMcastTableSize = new Utilities.NumericSpinner();
            this.chk10GBypass = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUpTableSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDownTableSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMcastTableSize)).BeginInit();
            this.SuspendLayout();
            // 
            // mcastControl
            // 
            this.mcastControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mcastControl.Location = new System.Drawing.Point(7, 93);
            this.mcastControl.Name = "mcastControl";
            this.mcastControl.Size = new System.Drawing.Size(482, 252);
            this.mcastControl.TabIndex = 5;
            // 
            // chkDedicated
            // 
            this.chkDedicated.AutoSize = true;
            this.chkDedicated.Location = new System.Drawing.Point(10, 49);
            this.chkDedicated.Name = "chkDedicated";
            this.chkDedicated.Size = new System.Drawing.Size(114, 17);
            this.chkDedicated.TabIndex = 1;
            this.chkDedicated.Text = "Dedicated Domain";
            this.chkDedicated.UseVisualStyleBackColor = true;
            this.chkDedicated.CheckedChanged += new System.EventHandler(this.chkDedicated_CheckedChanged);
            // 
            // chkDiscardUnknownMac
            // 
            this.chkDiscardUnknownMac.AutoSize = true;
            this.chkDiscardUnknownMac.Location = new System.Drawing.Point(10, 26);
            this.chkDiscardUnknownMac.Name = "chkDiscardUnknownMac";
            this.chkDiscardUnknownMac.Size = new System.Drawing.Size(186, 17);
            this.chkDiscardUnknownMac.TabIndex = 0;
            this.chkDiscardUnknownMac.Text = "Discard unknown MAC addresses";
            this.chkDiscardUnknownMac.UseVisualStyleBackColor = true;
            this.chkDiscardUnknownMac.CheckedChanged += new System.EventHandler(this.chkDiscardUnknownMac_CheckedChanged);
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsage.Location = new System.Drawing.Point(7, 7);
            this.lblUsage.Margin = new System.Windows.Forms.Padding(3);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new System.Drawing.Size(102, 13);
            this.lblUsage.TabIndex = 0;
            this.lblUsage.Text = "Usage Count: 88";
            // 
            // lblUpTableSize
            // 
            this.lblUpTableSize.AutoSize = true;
            this.lblUpTableSize.Location = new System.Drawing.Point(225, 35);
            this.lblUpTableSize.Name = "lblUpTableSize";
            this.lblUpTableSize.Size = new System.Drawing.Size(138, 13);
            this.lblUpTableSize.TabIndex = 0;
            this.lblUpTableSize.Text = "Upstream Rules Table Size:";
            // 
            // lblDownTableSize
            // 
            this.lblDownTableSize.AutoSize = true;
            this.lblDownTableSize.Location = new System.Drawing.Point(211, 9);
            this.lblDownTableSize.Name = "lblDownTableSize";
            this.lblDownTableSize.Size = new System.Drawing.Size(152, 13);
            this.lblDownTableSize.TabIndex = 0;
            this.lblDownTableSize.Text = "Downstream Rules Table Size:";
            // 
            // lblMcastTableSize
            // 
            this.lblMcastTableSize.AutoSize = true;
            this.lblMcastTableSize.Location = new System.Drawing.Point(228, 61);
            this.lblMcastTableSize.Name = "lblMcastTableSize";
            this.lblMcastTableSize.Size = new System.Drawing.Size(135, 13);
            this.lblMcastTableSize.TabIndex = 0;
            this.lblMcastTableSize.Text = "Multicast Rules Table Size:";
            // 
            // numUpTableSize
            // 
            this.numUpTableSize.HasHexContextMenu = false;
            this.numUpTableSize.Location = new System.Drawing.Point(369, 33);
            this.numUpTableSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpTableSize.Name = "numUpTableSize";
            this.numUpTableSize.Size = new System.Drawing.Size(120, 20);
            this.numUpTableSize.TabIndex = 3;
            this.numUpTableSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numUpTableSize.ValueChanged += new System.EventHandler(this.numUpTableSize_ValueChanged);
            // 
            // numDownTableSize
            // 
            this.numDownTableSize.HasHexContextMenu = false;
            this.numDownTableSize.Location = new System.Drawing.Point(369, 7);
            this.numDownTableSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDownTableSize.Name = "numDownTableSize";
            this.numDownTableSize.Size = new System.Drawing.Size(120, 20);
            this.numDownTableSize.TabIndex = 2;
            this.numDownTableSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDownTableSize.ValueChanged += new System.EventHandler(this.numDownTableSize_ValueChanged);
            // 
            // numMcastTableSize
            // 
            this.numMcastTableSize.HasHexContextMenu = false;
            this.numMcastTableSize.Location = new System.Drawing.Point(369, 59);
            this.numMcastTableSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numMcastTableSize.Name = "numMcastTableSize";
            this.numMcastTableSize.Size = new System.Drawing.Size(120, 20);
            this.numMcastTableSize.TabIndex = 4;
            this.numMcastTableSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numMcastTableSize.ValueChanged += new System.EventHandler(this.numMcastTableSize_ValueChanged);
            // 
            // chk10GBypass
            // 
            this.chk10GBypass.AutoSize = true;
            this.chk10GBypass.Location = new System.Drawing.Point(10, 72);
            this.chk10GBypass.Name = "chk10GBypass";
            this.chk10GBypass.Size = new System.Drawing.Size(83, 17);
            this.chk10GBypass.TabIndex = 6;
            this.chk10GBypass.Text = "10G Bypass";
            this.chk10GBypass.UseVisualStyleBackColor = true;
            this.chk10GBypass.CheckedChanged += new System.EventHandler(this.chk10GBypass_CheckedChanged);
            // 
            // DomainParamsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chk10GBypass);
            this.Controls.Add(this.numMcastTableSize);
            this.Controls.Add(this.numDownTableSize);
            this.Controls.Add(this.numUpTableSize);
            this.Controls.Add(this.lblMcastTableSize);
            this.Controls.Add(this.lblDownTableSize);
            this.Controls.Add(this.lblUpTableSize);
            this.Controls.Add(this.chkDedicated);
            this.Controls.Add(this.chkDiscardUnknownMac);
            this.Controls.Add(this.lblUsage);
            this.Controls.Add(this.mcastControl);
            this.Name = "DomainParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numUpTableSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDownTableSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMcastTableSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
