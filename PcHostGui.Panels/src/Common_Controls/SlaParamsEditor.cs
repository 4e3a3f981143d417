/*
 * Wraps two editors of SLA parameters in one control and shows only one at a time. Setting Value
 * hands the SlaParams itself to the advanced editor and a SlaParamsSimpleView built from it to the
 * simple editor, then picks the starting view from Settings.Current.SlaViewMode. The mode button
 * switches views. In the NoPreferenceAsk mode it first asks whether to save the choice to
 * Settings, and the editor being revealed is repopulated before it appears. SlaType,
 * BandwidthMultiplier and HidePollingPriLevel forward to the child editors, and the delete button
 * only raises DeleteClicked for the owner to handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Panels.Common_Controls
{
    /// <summary>
    /// Hosts a simple and an advanced editor over the same SlaParams and shows only one of them at
    /// a time. Which one is chosen by Settings.Current.SlaViewMode and the mode button.
    /// </summary>
    public class SlaParamsEditor : UserControl
    {
        /// <summary>
        /// Last object passed to Value, and null until the setter first runs, which never happens
        /// at design time.
        /// </summary>
        private SlaParams value;
        private Size origSize;
        /// <summary>
        /// True while the simple editor is the one shown. SetupModeSelector and UpdateVisibility
        /// both read it, so it must be set before either is called.
        /// </summary>
        private bool simpleMode = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMode;
        private SlaParamsEditorSimpleMode simpleEditor;
        private SlaParamsEditorAdvancedMode advancedEditor;

        /// <summary>
        /// InitializeComponent must run before Value is assigned, because the Value setter writes
        /// into simpleEditor and advancedEditor, which it creates.
        /// </summary>
        public SlaParamsEditor()
        {
            InitializeComponent();
            origSize = this.Size;

            // At design time Settings and SlaParams are not touched, so Value stays null in the
            // designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Goes through the Value setter, so the starting view and the button label are
                // also set up here.
                Value = new SlaParams();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SlaParams Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                // The simple editor gets a SlaParamsSimpleView built from value, while the
                // advanced editor gets value itself.
                simpleEditor.Value = new SlaParamsSimpleView(value);
                advancedEditor.Value = value;
                switch (Settings.Current.SlaViewMode)
                {
                    case Settings.ViewMode.Simple:
                        simpleMode = true;
                        break;
                    case Settings.ViewMode.Advanced:
                        simpleMode = false;
                        break;
                    // Example: with parameters whose IsValidSimpleView is false, simpleMode
                    // becomes false, the button reads Simple Mode and the advanced editor is
                    // shown.
                    case Settings.ViewMode.NoPreferenceDontAsk:
                        // Starts in simple view only when the parameters can be shown as a simple
                        // view; otherwise it starts in advanced view.
                        simpleMode = simpleEditor.Value.IsValidSimpleView;
                        break;
                    // AdvancedDefault still opens in simple view. The mode button then offers to
                    // make the switch the saved default.
                    case Settings.ViewMode.NoPreferenceAsk:
                        // NoPreferenceAsk always opens in the simple view, and the prompt comes
                        // only later, in btnMode_Click.
                        simpleMode = true;
                        break;
                    default:
                        // Any new ViewMode must be handled here, or setting Value throws.
                        throw new NotSupportedException();
                }
                // Updates the button label to name the other view before the panels are swapped.
                SetupModeSelector();
                // Passes false because both editors were just given the new value, so there is
                // nothing stale to repopulate.
                UpdateVisibility(false);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Templates.Link_Templates.LinkSlaTemplate.SlaType SlaType
        {
            // Read back from the simple editor only, because the advanced editor receives just the
            // derived HideDbaParams flag.
            get
            {
                return simpleEditor.SlaType;
            }
            // DBA parameters stay visible in the advanced editor only for UpstreamLink, and every
            // other SLA type sets HideDbaParams to true.
            set
            {
                // DBA parameters are shown in the advanced editor only for the Peergress SLA type.
                advancedEditor.HideDbaParams = value != Templates.Link_Templates.LinkSlaTemplate.SlaType.UpstreamLink;
                simpleEditor.SlaType = value;
            }
        }

        /// <summary>
        /// Reports btnDelete.Visible, which in Windows Forms also reads false while this control or
        /// a parent is hidden, so the getter may not echo the last value set.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowDeleteButton
        {
            get
            {
                return btnDelete.Visible;
            }
            set
            {
                btnDelete.Visible = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HidePollingPriLevel
        {
            get
            {
                return advancedEditor.HidePollingPriLevel;
            }
            // Forwarded only to the advanced editor.
            set
            {
                advancedEditor.HidePollingPriLevel = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BandwidthMultiplier
        {
            get
            {
                // The getter reads only the simple editor, which matches the advanced one as long
                // as the value is set only through this property.
                return simpleEditor.BandwidthMultiplier;
            }
            set
            {
                // Set on both editors so the simple and advanced views scale bandwidth the same
                // way.
                simpleEditor.BandwidthMultiplier = value;
                advancedEditor.BandwidthMultiplier = value;
            }
        }

		/// <summary>
		/// Refreshes both editors whether shown or hidden, unlike UpdateVisibility, which refreshes
		/// only the editor being revealed.
		/// </summary>
		public void Repopulate()
		{
			simpleEditor.Repopulate();
			advancedEditor.Repopulate();
		}

		[Description("Called whenever the delete button is clicked")]
        [Category("Behavior")]
        public event EventHandler DeleteClicked;
        /// <summary>
        /// Raises DeleteClicked with this control as the sender, and does nothing when no handler
        /// is attached.
        /// </summary>
        protected virtual void OnDeleteClicked(EventArgs e)
        {
            if (DeleteClicked != null)
            {
                DeleteClicked(this, e);
            }
        }

        /// <summary>
        /// Shows the editor named by simpleMode and hides the other. When
        /// repopulatePreviouslyHiddenPanel is true, the editor about to appear calls Repopulate
        /// before it becomes visible.
        /// </summary>
        private void UpdateVisibility(bool repopulatePreviouslyHiddenPanel)
        {
            // When both editors' visibility already matches the requested mode, nothing
            // changes and nothing is repopulated.
            if (simpleMode == simpleEditor.Visible && simpleMode != advancedEditor.Visible)
            {
                return;
            }

            if (simpleMode)
            {
                // The hidden editor may not reflect edits made in the other view, so it is
                // refreshed before it is shown.
                if (repopulatePreviouslyHiddenPanel)
                {
                    simpleEditor.Repopulate();
                }
                simpleEditor.Visible = true;
                advancedEditor.Visible = false;
            }
            else
            {
                if (repopulatePreviouslyHiddenPanel)
                {
                    advancedEditor.Repopulate();
                }
                advancedEditor.Visible = true;
                simpleEditor.Visible = false;
            }
        }

        /// <summary>
        /// Nothing is removed here, because the click is only passed on as DeleteClicked.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            OnDeleteClicked(EventArgs.Empty);
        }

        /// <summary>
        /// Example: in NoPreferenceAsk mode from the simple view, Yes saves Advanced and switches,
        /// and No switches without saving.
        /// </summary>
        private void btnMode_Click(object sender, EventArgs e)
        {
            // Starts as the current mode, so Cancel or closing the dialog leaves the mode
            // unchanged.
            bool result = simpleMode;

            if (Settings.Current.SlaViewMode == Settings.ViewMode.NoPreferenceAsk)
            {
                if (simpleMode)
                {
                    DialogResult choice = ShowSwitchToAdvancedDialog();
                    switch (choice)
                    {
                        // Yes saves AdvancedOnly as the default and switches. No switches only
                        // this editor.
                        case DialogResult.Yes:
                            // Once Advanced is saved, later clicks stop prompting, since the
                            // prompt appears only in NoPreferenceAsk.
                            Settings.Current.SlaViewMode = Settings.ViewMode.Advanced;
                            Settings.Current.Save();
                            result = false;
                            break;
                        case DialogResult.No:
                            result = false;
                            break;
                    }
                }
                else
                {
                    DialogResult choice = ShowSwitchToSimpleDialog();
                    switch (choice)
                    {
                        case DialogResult.Yes:
                            // Once Simple is saved, later clicks likewise toggle without a prompt.
                            Settings.Current.SlaViewMode = Settings.ViewMode.Simple;
                            Settings.Current.Save();
                            result = true;
                            break;
                        case DialogResult.No:
                            result = true;
                            break;
                    }
                }
            }
            else
            {
                // In every other view mode the button just toggles, with no prompt and nothing
                // saved.
                result = !simpleMode;
            }

            // The button label and panels are touched only when the mode actually changes.
            if (result != simpleMode)
            {
                // simpleMode must be updated first, because SetupModeSelector and UpdateVisibility
                // both read it.
                simpleMode = result;
                SetupModeSelector();
                UpdateVisibility(true);
            }
        }

        /// <summary>
        /// The parent form is passed as owner. The method returns Yes, No or Cancel, and
        /// btnMode_Click acts on that result.
        /// </summary>
        private DialogResult ShowSwitchToAdvancedDialog()
        {
            return MessageBox.Show(
                this.ParentForm,
                "You are switching to advanced mode.\n" +
                "Would you like to make advanced mode your default SLA view mode?\n" +
                "This can be changed later under preferences.",
                "Change Default Mode", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        private DialogResult ShowSwitchToSimpleDialog()
        {
            return MessageBox.Show(
                this.ParentForm,
                "You are switching to simple mode.\n" +
                "Would you like to make simple mode your default SLA view mode?\n" +
                "This can be changed later under preferences.",
                "Change Default Mode", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The label names the view a click will switch to, not the one shown, so the simple view
        /// reads Advanced Mode.
        /// </summary>
        private void SetupModeSelector()
        {
            if (simpleMode)
            {
                btnMode.Text = "Advanced Mode";
            }
            else
            {
                btnMode.Text = "Simple Mode";
            }
        }

        /// <summary>
        /// Disposes the designer container only when disposing, and the base class disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Both editors sit at the same origin and size inside pnlMain and are anchored on all
        /// sides, so the visible one fills the panel. advancedEditor starts hidden, matching the
        /// initial simpleMode of true.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.simpleEditor = new SlaParamsEditorSimpleMode();
            this.advancedEditor = new SlaParamsEditorAdvancedMode();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMode = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.advancedEditor);
            this.pnlMain.Controls.Add(this.simpleEditor);
            this.pnlMain.Location = new System.Drawing.Point(7, 7);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(482, 323);
            this.pnlMain.TabIndex = 0;
            // 
            // simpleEditor
            // 
            this.simpleEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleEditor.Location = new System.Drawing.Point(0, 0);
            this.simpleEditor.Name = "simpleEditor";
            this.simpleEditor.Padding = new System.Windows.Forms.Padding(4);
            this.simpleEditor.Size = new System.Drawing.Size(482, 323);
            this.simpleEditor.TabIndex = 0;
            // 
            // advancedEditor
            // 
            this.advancedEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedEditor.Location = new System.Drawing.Point(0, 0);
            this.advancedEditor.Name = "advancedEditor";
            this.advancedEditor.Padding = new System.Windows.Forms.Padding(4);
            this.advancedEditor.Size = new System.Drawing.Size(482, 323);
            this.advancedEditor.TabIndex = 1;
            this.advancedEditor.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(295, 336);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete SLA";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMode
            // 
            this.btnMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMode.Location = new System.Drawing.Point(391, 336);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(98, 23);
            this.btnMode.TabIndex = 3;
            this.btnMode.Text = "Advanced Mode";
            this.btnMode.UseVisualStyleBackColor = true;
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // SlaParamsEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnMode);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.pnlMain);
            this.Name = "SlaParamsEditor";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 366);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
