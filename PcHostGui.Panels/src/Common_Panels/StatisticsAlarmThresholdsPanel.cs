/*
 * Lets the operator edit per-statistic alarm settings held in a StatisticsAlarmThresholdsTemplate.
 * A group chosen in comboGrp fills lstMain with that group's statistics. Picking a statistic loads
 * its stored entry into the mode selector, the two limit spinners and the three link editors, then
 * tries a revert from the device. DoApply reads those controls back into a new entry and hands it
 * to the template. The template and groups fields are shared by every step, and comboGrp indexes
 * must match groups indexes. The constructor only stores the template, so FinishConstruction has
 * to run before any other member is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates.Common_Templates;
namespace PcHostGui.Panels.Common_Panels {
    public class StatisticsAlarmThresholdsPanel : TemplatedControl {
        #region Private Variables
        private System.ComponentModel.IContainer components;
        private ComboBox comboGrp;
        private ColumnHeader colName;
        private ColumnHeader colDesc;
        private ListView lstMain;
        private Panel pnlInfo;
        private Label lblFallingOrLower;
        private Label lblRisingOrUpper;
        private NumericUpDown spinnerFallingOrLower;
        private NumericUpDown spinnerRisingOrUpper;
        private Label lblMode;
        private ComboBox comboMode;
        private StatisticsAlarmSoakInfoLinkEditor lnkSoak;
        private StatisticsAlarmGpioPurposeLinkEditor lnkGpioPurpose;
        private StatisticsAlarmSampleIntervalLinkEditor lnkSampleInterval;
        /// <summary>
        /// Becomes null when the Template setter gets another template type, yet
        /// FinishConstruction, DoRevert, DoApply and PopulateElementControls all dereference it, so
        /// it must be set to a StatisticsAlarmThresholdsTemplate before they run.
        /// </summary>
        private Templates.Common_Templates.StatisticsAlarmThresholdsTemplate template = null;
        /// <summary>
        /// Runs parallel to comboGrp.Items: combo item i is the name of groups[i], which is how
        /// GetSelectedGroup maps the selected index back to a group.
        /// </summary>
        private StatisticGroup[] groups = null;

        #endregion //Private Variables

        /// <summary>
        /// The designer container is disposed only when disposing from managed code.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }
        /// <summary>
        /// Places the group selector above the statistics list, with the initially hidden info
        /// panel below it. It wires the SelectedIndexChanged handlers of comboGrp, lstMain and
        /// comboMode, so they fire from then on, including while FinishConstruction fills the
        /// combo. The spinner Maximum set here lasts only until comboMode_SelectedIndexChanged sets
        /// a range for a mode with index 1 to 5.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.Label lblGrp;
            this.comboGrp = new System.Windows.Forms.ComboBox();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDesc = new System.Windows.Forms.ColumnHeader();
            this.lstMain = new System.Windows.Forms.ListView();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lnkGpioPurpose = new StatisticsAlarmGpioPurposeLinkEditor();
            this.lnkSampleInterval = new StatisticsAlarmSampleIntervalLinkEditor();
            this.lnkSoak = new StatisticsAlarmSoakInfoLinkEditor();
            this.spinnerFallingOrLower = new System.Windows.Forms.NumericUpDown();
            this.spinnerRisingOrUpper = new System.Windows.Forms.NumericUpDown();
            this.comboMode = new System.Windows.Forms.ComboBox();
            this.lblFallingOrLower = new System.Windows.Forms.Label();
            this.lblRisingOrUpper = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            lblGrp = new System.Windows.Forms.Label();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerFallingOrLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerRisingOrUpper)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGrp
            // 
            lblGrp.Location = new System.Drawing.Point( 2, 6 );
            lblGrp.Name = "lblGrp";
            lblGrp.Size = new System.Drawing.Size( 39, 13 );
            lblGrp.TabIndex = 0;
            lblGrp.Text = "Group:";
            // 
            // comboGrp
            // 
            this.comboGrp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGrp.FormattingEnabled = true;
            this.comboGrp.Location = new System.Drawing.Point( 47, 3 );
            this.comboGrp.Name = "comboGrp";
            this.comboGrp.Size = new System.Drawing.Size( 446, 21 );
            this.comboGrp.TabIndex = 0;
            this.comboGrp.SelectedIndexChanged += new System.EventHandler( this.comboGrp_SelectedIndexChanged );
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 127;
            // 
            // colDesc
            // 
            this.colDesc.Text = "Description";
            this.colDesc.Width = 355;
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMain.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDesc} );
            this.lstMain.FullRowSelect = true;
            this.lstMain.GridLines = true;
            this.lstMain.HideSelection = false;
            this.lstMain.Location = new System.Drawing.Point( 5, 30 );
            this.lstMain.MultiSelect = false;
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size( 490, 237 );
            this.lstMain.TabIndex = 1;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.Details;
            this.lstMain.SelectedIndexChanged += new System.EventHandler( this.lstMain_SelectedIndexChanged );
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlInfo.Controls.Add( this.lnkGpioPurpose );
            this.pnlInfo.Controls.Add( this.lnkSampleInterval );
            this.pnlInfo.Controls.Add( this.lnkSoak );
            this.pnlInfo.Controls.Add( this.spinnerFallingOrLower );
            this.pnlInfo.Controls.Add( this.spinnerRisingOrUpper );
            this.pnlInfo.Controls.Add( this.comboMode );
            this.pnlInfo.Controls.Add( this.lblFallingOrLower );
            this.pnlInfo.Controls.Add( this.lblRisingOrUpper );
            this.pnlInfo.Controls.Add( this.lblMode );
            this.pnlInfo.Location = new System.Drawing.Point( 5, 273 );
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size( 488, 76 );
            this.pnlInfo.TabIndex = 2;
            this.pnlInfo.Visible = false;
            // 
            // lnkGpioPurpose
            // 
            this.lnkGpioPurpose.Location = new System.Drawing.Point( 224, 56 );
            this.lnkGpioPurpose.Name = "lnkGpioPurpose";
            this.lnkGpioPurpose.Size = new System.Drawing.Size( 261, 13 );
            this.lnkGpioPurpose.TabIndex = 5;
            // 
            // lnkSampleInterval
            // 
            this.lnkSampleInterval.Location = new System.Drawing.Point( 224, 30 );
            this.lnkSampleInterval.Name = "lnkSampleInterval";
            this.lnkSampleInterval.Size = new System.Drawing.Size( 261, 13 );
            this.lnkSampleInterval.TabIndex = 4;
            // 
            // lnkSoak
            // 
            this.lnkSoak.Location = new System.Drawing.Point( 224, 3 );
            this.lnkSoak.Name = "lnkSoak";
            this.lnkSoak.Size = new System.Drawing.Size( 261, 13 );
            this.lnkSoak.TabIndex = 3;
            // 
            // spinnerFallingOrLower
            // 
            this.spinnerFallingOrLower.Location = new System.Drawing.Point( 93, 54 );
            this.spinnerFallingOrLower.Maximum = new decimal( new int[] {
            -1,
            0,
            0,
            0} );
            this.spinnerFallingOrLower.Name = "spinnerFallingOrLower";
            this.spinnerFallingOrLower.Size = new System.Drawing.Size( 125, 20 );
            this.spinnerFallingOrLower.TabIndex = 2;
            // 
            // spinnerRisingOrUpper
            // 
            this.spinnerRisingOrUpper.Location = new System.Drawing.Point( 93, 28 );
            this.spinnerRisingOrUpper.Maximum = new decimal( new int[] {
            -1,
            0,
            0,
            0} );
            this.spinnerRisingOrUpper.Name = "spinnerRisingOrUpper";
            this.spinnerRisingOrUpper.Size = new System.Drawing.Size( 125, 20 );
            this.spinnerRisingOrUpper.TabIndex = 1;
            // 
            // comboMode
            // 
            this.comboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMode.FormattingEnabled = true;
            this.comboMode.Items.AddRange( new object[] {
            "Off (No Alarm)",
            "Threshold",
            "Threshold (Signed)",
            "Range",
            "Test",
            "Zero"} );
            this.comboMode.Location = new System.Drawing.Point( 69, 0 );
            this.comboMode.Name = "comboMode";
            this.comboMode.Size = new System.Drawing.Size( 149, 21 );
            this.comboMode.TabIndex = 0;
            this.comboMode.SelectedIndexChanged += new System.EventHandler( this.comboMode_SelectedIndexChanged );
            // 
            // lblFallingOrLower
            // 
            this.lblFallingOrLower.AutoSize = true;
            this.lblFallingOrLower.Location = new System.Drawing.Point( 0, 56 );
            this.lblFallingOrLower.Name = "lblFallingOrLower";
            this.lblFallingOrLower.Size = new System.Drawing.Size( 90, 13 );
            this.lblFallingOrLower.TabIndex = 0;
            this.lblFallingOrLower.Text = "Falling Threshold:";
            // 
            // lblRisingOrUpper
            // 
            this.lblRisingOrUpper.AutoSize = true;
            this.lblRisingOrUpper.Location = new System.Drawing.Point( 0, 30 );
            this.lblRisingOrUpper.Name = "lblRisingOrUpper";
            this.lblRisingOrUpper.Size = new System.Drawing.Size( 89, 13 );
            this.lblRisingOrUpper.TabIndex = 0;
            this.lblRisingOrUpper.Text = "Rising Threshold:";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point( 0, 3 );
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size( 66, 13 );
            this.lblMode.TabIndex = 0;
            this.lblMode.Text = "Alarm Mode:";
            // 
            // StatisticsAlarmThresholdsPanel
            // 
            this.Controls.Add( this.pnlInfo );
            this.Controls.Add( this.lstMain );
            this.Controls.Add( this.comboGrp );
            this.Controls.Add( lblGrp );
            this.Name = "StatisticsAlarmThresholdsPanel";
            this.Size = new System.Drawing.Size( 496, 352 );
            this.pnlInfo.ResumeLayout( false );
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerFallingOrLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerRisingOrUpper)).EndInit();
            this.ResumeLayout( false );

        }
        #region Construction and Finalization

        /// <summary>
        /// Only stores the template. No child controls exist yet, so any other member called before
        /// FinishConstruction meets null fields.
        /// </summary>
        public StatisticsAlarmThresholdsPanel(StatisticsAlarmThresholdsTemplate template) {
            this.template = template;
        }

        /// <summary>
        /// The controls are built here rather than in the constructor. Setting SelectedIndex to 0
        /// raises comboGrp_SelectedIndexChanged, which fills the list. An empty group array makes
        /// that assignment throw.
        /// </summary>
        public override void FinishConstruction() {
            InitializeComponent();
            // The order of this array fixes the combo indexes that GetSelectedGroup relies on.
            groups = Statistics.GetAllGroups( template.Label );
            foreach( StatisticGroup group in groups ) {
                comboGrp.Items.Add( Statistics.GetGroupName( group ) );
            }
            comboGrp.SelectedIndex = 0;
        }

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Apply and Revert are always offered. DoApply and DoRevert do nothing when no statistic
        /// is selected.
        /// </summary>
        public override bool CanApply {
            get {
                return true;
            }
        }

        public override bool CanRevert {
            get {
                return true;
            }
        }

        public override DeviceTemplate Template {
            get {
                return template;
            }
            // A template of any other type becomes null through the as cast.
            set {
                template = value as StatisticsAlarmThresholdsTemplate;
            }
        }

        /// <summary>
        /// Called by the host and also by lstMain_SelectedIndexChanged each time the list selection
        /// changes.
        /// </summary>
        public override void DoRevert() {
            // With no statistic selected, revert does nothing.
            StatisticId statId = GetSelectedStat();
            if( statId != null ) {
                if( template.RevertOneStatistic( statId ) ) {
                    // After a successful revert, the controls are refilled from the template's
                    // stored entry for this id. After a failed one, they keep what they showed.
                    StatisticsAlarmThresholdsTemplate.Entry entry = template.GetEntryForId( statId );
                    SetCurrentEntry( entry );
                }
            }
        }

        /// <summary>
        /// The entry sent to the template is built from the controls, not taken from the template's
        /// stored copy.
        /// </summary>
        public override void DoApply() {
            // GetCurrentEntry returns null when no statistic is selected, so apply is then
            // skipped.
            StatisticsAlarmThresholdsTemplate.Entry entry = GetCurrentEntry();
            if( entry != null ) {
                // The template keeps its stored entry unless the device accepted the apply, so a
                // failed apply leaves the old values for later reverts.
                if( template.ApplyOneStatistic( entry ) ) {
                    template.SetEntryForId( entry );
                }
            }
        }

        #endregion

        #region Private Methods and Properties
        /// <summary>
        /// This requires a selection in comboGrp. Index -1 would throw.
        /// </summary>
        private StatisticGroup GetSelectedGroup() {
            return groups[ comboGrp.SelectedIndex ];
        }

        /// <summary>
        /// MultiSelect is false, so at most one item can be selected and index 0 is that item.
        /// </summary>
        private StatisticId GetSelectedStat() {
            if( lstMain.SelectedItems.Count == 0 ) {
                return null;
            } else {
                // Every item's Tag is a StatisticId set in PopulateList.
                return (StatisticId)lstMain.SelectedItems[ 0 ].Tag;
            }
        }

        /// <summary>
        /// Clearing the list leaves nothing selected, so PopulateElementControls hides the info
        /// panel until a statistic is picked.
        /// </summary>
        private void PopulateList() {
            // BeginUpdate and EndUpdate keep the list from redrawing for each item while it is
            // rebuilt.
            lstMain.BeginUpdate();
            lstMain.Items.Clear();

            StatisticGroup group = GetSelectedGroup();
            // Each element byte of the group becomes one row, with name and description columns
            // and a Tag holding a StatisticId of this group and element.
            foreach( byte element in Statistics.GetElementsForGroup( group ) ) {
                StatisticId stat = new StatisticId() {
                    Group = group,
                    Element = element,
                };
                ListViewItem item = new ListViewItem( new string[] { 
                    Statistics.GetElementName( group, element ),
                    Statistics.GetElementDescription( group, element ),
                } );
                item.Tag = stat;
                lstMain.Items.Add( item );
            }

            lstMain.EndUpdate();
            PopulateElementControls();
        }

        /// <summary>
        /// Called after every list rebuild and on every selection change. It either hides pnlInfo
        /// or loads the selected statistic's settings into it.
        /// </summary>
        private void PopulateElementControls() {
            StatisticId selectedStat = GetSelectedStat();
            if( selectedStat == null ) {
                pnlInfo.Visible = false;
                return;
            }

            // A statistic with no stored entry is shown with the Entry defaults.
            StatisticsAlarmThresholdsTemplate.Entry entry = template.GetEntryForId( selectedStat );
            if( entry == null ) {
                entry = new StatisticsAlarmThresholdsTemplate.Entry() {
                    Statistic = selectedStat,
                };
            }

            SetCurrentEntry( entry );
            // The panel is made visible only after SetCurrentEntry, so the mode handler has
            // already chosen which inner controls show.
            pnlInfo.Visible = true;
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it returns a new Entry for the selected
        /// statistic built only from the current control values.
        /// </summary>
        private StatisticsAlarmThresholdsTemplate.Entry GetCurrentEntry() {
            StatisticId selectedStat = GetSelectedStat();
            if( selectedStat == null ) {
                return null;
            }

            StatisticsAlarmThresholdsTemplate.Entry entry = new StatisticsAlarmThresholdsTemplate.Entry() {
                Statistic = selectedStat,
            };

            // Off keeps both limits at 0 and leaves soak, sample interval and GPIO purpose at the
            // Entry defaults, whatever the links show.
            if( comboMode.SelectedIndex == 0 ) {
                entry.Type = StatisticsAlarmThresholdsTemplate.Type.None;
                entry.RisingOrUpper = 0;
                entry.FallingOrLower = 0;

            } else {
                // The spinners hold whole numbers within at most the UInt32 or Int32 range, so the
                // cast to long never overflows or truncates.
                entry.RisingOrUpper = (long)spinnerRisingOrUpper.Value;
                entry.FallingOrLower = (long)spinnerFallingOrLower.Value;
                // These indexes follow the order of comboMode.Items. SetCurrentEntry and
                // comboMode_SelectedIndexChanged use the same order, so reordering the items means
                // changing all three switches.
                switch( comboMode.SelectedIndex ) {
                    case 1:
                        entry.Type = StatisticsAlarmThresholdsTemplate.Type.Threshold;
                        break;
                    case 2:
                        entry.Type = StatisticsAlarmThresholdsTemplate.Type.ThresholdSigned;
                        break;
                    case 3:
                        entry.Type = StatisticsAlarmThresholdsTemplate.Type.Range;
                        break;
                    case 4:
                        entry.Type = StatisticsAlarmThresholdsTemplate.Type.Test;
                        break;
                    case 5:
                        entry.Type = StatisticsAlarmThresholdsTemplate.Type.Zero;
                        break;
                    default:
                        // Index -1, meaning no mode is chosen, also lands here, because the Off
                        // test above checks only for 0.
                        throw new InvalidOperationException();
                }

                // For every mode except Off, the link editors' values are copied unchanged, even
                // though Zero shows no limit spinners.
                entry.SoakInfo = lnkSoak.Value;
                entry.SampleInterval = lnkSampleInterval.Value;
                entry.GpioPurpose = lnkGpioPurpose.Value;
            }

            return entry;
        }

        /// <summary>
        /// Setting comboMode.SelectedIndex raises comboMode_SelectedIndexChanged, which sets the
        /// spinner Minimum and Maximum for the mode. The mode must therefore be set before the
        /// spinner values, or a value outside the old range throws ArgumentOutOfRangeException. If
        /// the index is unchanged, no event fires and the current range stays.
        /// </summary>
        private void SetCurrentEntry( StatisticsAlarmThresholdsTemplate.Entry entry ) {
            // An entry type not listed here leaves comboMode unchanged, and with it the current
            // spinner range and visibility.
            switch( entry.Type ) {
                case StatisticsAlarmThresholdsTemplate.Type.None:
                    comboMode.SelectedIndex = 0;
                    break;
                case StatisticsAlarmThresholdsTemplate.Type.Threshold:
                    comboMode.SelectedIndex = 1;
                    break;
                case StatisticsAlarmThresholdsTemplate.Type.ThresholdSigned:
                    comboMode.SelectedIndex = 2;
                    break;
                case StatisticsAlarmThresholdsTemplate.Type.Range:
                    comboMode.SelectedIndex = 3;
                    break;
                case StatisticsAlarmThresholdsTemplate.Type.Test:
                    comboMode.SelectedIndex = 4;
                    break;
                case StatisticsAlarmThresholdsTemplate.Type.Zero:
                    comboMode.SelectedIndex = 5;
                    break;
            }

            // These values must fit the range of the selected mode. A negative value only fits
            // when the mode is Signed.
            spinnerRisingOrUpper.Value = entry.RisingOrUpper;
            spinnerFallingOrLower.Value = entry.FallingOrLower;

            // The link editors are set even when the mode is Off, although HideInfoParams has
            // hidden them.
            lnkSoak.Value = entry.SoakInfo;
            lnkSampleInterval.Value = entry.SampleInterval;
            lnkGpioPurpose.Value = entry.GpioPurpose;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// The control is first filled from the template's stored entry, or a blank one. The revert
        /// then replaces it with the device's values only if RevertOneStatistic succeeds.
        /// </summary>
        private void lstMain_SelectedIndexChanged( object sender, EventArgs e ) {
            PopulateElementControls();
            DoRevert();
        }

        /// <summary>
        /// Each group change rebuilds the list. That clears the selection and hides pnlInfo until a
        /// statistic is picked.
        /// </summary>
        private void comboGrp_SelectedIndexChanged( object sender, EventArgs e ) {
            PopulateList();
        }


        /// <summary>
        /// The mode label and selector stay visible so the operator can leave Off.
        /// </summary>
        private void HideInfoParams() {
            foreach( Control control in pnlInfo.Controls ) {
                if( control != lblMode && control != comboMode ) {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows every panel child. For index 5, comboMode_SelectedIndexChanged then hides the
        /// limit labels and spinners again.
        /// </summary>
        private void ShowInfoParams() {
            foreach( Control control in pnlInfo.Controls ) {
                if( control != lblMode && control != comboMode ) {
                    control.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs whenever the index actually changes, from the user or from SetCurrentEntry. It
        /// first sets panel visibility, then label texts and the spinner range for the mode, then
        /// limit visibility. Index -1 matches no case: everything stays shown and the range is
        /// unchanged.
        /// </summary>
        private void comboMode_SelectedIndexChanged( object sender, EventArgs e ) {
            if( comboMode.SelectedIndex == 0 ) {
                HideInfoParams();
            } else {
                ShowInfoParams();
            }

            switch( comboMode.SelectedIndex ) {
                case 1:
                    lblRisingOrUpper.Text = "Rising Threshold:";
                    lblFallingOrLower.Text = "Falling Threshold:";
                    // NumericUpDown clamps Value when the range shrinks. For example, a value of
                    // 4000000000 becomes 2147483647 when switching to Signed.
                    SetSpinnerMinMax( 0, UInt32.MaxValue );
                    break;
                case 2:
                    lblRisingOrUpper.Text = "Rising Threshold:";
                    lblFallingOrLower.Text = "Falling Threshold:";
                    // Signed is the only mode whose spinner minimum is below 0.
                    SetSpinnerMinMax( Int32.MinValue, Int32.MaxValue );
                    break;
                case 3:
                    // Range and Test reuse the same two spinners and only relabel them.
                    lblRisingOrUpper.Text = "Upper Boundary:";
                    lblFallingOrLower.Text = "Lower Boundary:";
                    SetSpinnerMinMax( 0, UInt32.MaxValue );
                    break;
                case 4:
                    lblRisingOrUpper.Text = "High Seconds:";
                    lblFallingOrLower.Text = "Low Seconds:";
                    SetSpinnerMinMax( 0, UInt32.MaxValue );
                    break;
                case 5:
                    // A range of 0 to 0 forces both hidden spinners to 0, so GetCurrentEntry reads
                    // zero limits for this mode.
                    SetSpinnerMinMax( 0, 0 );
                    break;
            }

            // Off and index 5 take no limits, so their labels and spinners stay hidden. Soak,
            // interval and GPIO purpose still show for index 5.
            bool visible = ( comboMode.SelectedIndex != 0 && comboMode.SelectedIndex != 5 );
            lblRisingOrUpper.Visible = visible;
            lblFallingOrLower.Visible = visible;
            spinnerRisingOrUpper.Visible = visible;
            spinnerFallingOrLower.Visible = visible;
        }

        /// <summary>
        /// Both spinners always share one range. Every caller here passes min no greater than max,
        /// from 0 to 0 for index 5 up to Int32.MinValue to Int32.MaxValue for Signed.
        /// </summary>
        private void SetSpinnerMinMax( decimal min, decimal max ) {
            spinnerFallingOrLower.Minimum = min;
            spinnerFallingOrLower.Maximum = max;
            spinnerRisingOrUpper.Minimum = min;
            spinnerRisingOrUpper.Maximum = max;
        }

        #endregion
    }
}
