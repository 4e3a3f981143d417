/*
 * Lists the active alarms known to StateManager, both device alarms and statistic alarms. They
 * cover either the template's first-class device or every device, as picked by the two radio
 * buttons. The list is rebuilt in full when the user view starts, on every alarm set or cleared
 * event while the view is active, and when the radio selection changes. Event handlers are
 * attached in UserViewStarted and removed in UserViewStopped, so event-driven refreshes only
 * happen while the panel is viewed. The panel edits nothing, so it offers neither apply nor
 * revert.
 */
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PcHostGui.Panels.Common_Panels {
    public class AlarmsPanel : TemplatedControl {

        #region Instance Variables

        private System.ComponentModel.IContainer components;

        private ListView ListViewMain;
        private ColumnHeader ColumnHeaderEntity;
        private ColumnHeader ColumnHeaderLabel;
        private ColumnHeader ColumnHeaderAlarmId;
        private Label lblWhichAlarms;
        private RadioButton radioSingleAlarms;
        private RadioButton radioAllAlarms; 
        /// <summary>
        /// The panel's template; it also supplies the first-class device used for single-device
        /// filtering.
        /// </summary>
        private AlarmsTemplate _t;
        
        #endregion Instance Variables

        #region Constructors

        public AlarmsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not build the child controls;
        /// FinishConstruction does that and must run before the panel is shown.
        /// </summary>
        public AlarmsPanel(AlarmsTemplate pTemplate) 
        {
            _t = pTemplate;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Labels the single-device choice by device kind and picks the default scope: all devices
        /// for an OLT, only this device for an ONU or link. Any other device type throws.
        /// </summary>
        public override void FinishConstruction() {
            InitializeComponent();
            if (_t.FirstClassDevice is PcHostGui.Templates.OLT_Templates.OltTemplate) {
                radioSingleAlarms.Text = string.Format("This {0}", "OLT");
                // Setting Checked raises CheckedChanged, so this already triggers a RefreshPanel.
                radioAllAlarms.Checked = true;
            } else if (_t.FirstClassDevice is PcHostGui.Templates.ONU_Templates.OnuTemplate) {
                radioSingleAlarms.Text = string.Format("This {0}", "ONU");
                radioSingleAlarms.Checked = true;
            } else if (_t.FirstClassDevice is PcHostGui.Templates.Link_Templates.LinkTemplate) {
                radioSingleAlarms.Text = string.Format("This {0}", "Link");
                radioSingleAlarms.Checked = true;
            } else {
                throw new ApplicationException();
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(pDisposing);
        }

        #endregion Protected Methods

        #region Component Designer generated code


        private void InitializeComponent()
        {
            this.ListViewMain = new System.Windows.Forms.ListView();
            this.ColumnHeaderEntity = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderLabel = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderAlarmId = new System.Windows.Forms.ColumnHeader();
            this.lblWhichAlarms = new System.Windows.Forms.Label();
            this.radioSingleAlarms = new System.Windows.Forms.RadioButton();
            this.radioAllAlarms = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // ListViewMain
            // 
            this.ListViewMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeaderEntity,
            this.ColumnHeaderLabel,
            this.ColumnHeaderAlarmId});
            this.ListViewMain.FullRowSelect = true;
            this.ListViewMain.GridLines = true;
            this.ListViewMain.Location = new System.Drawing.Point(4, 30);
            this.ListViewMain.Name = "ListViewMain";
            this.ListViewMain.Size = new System.Drawing.Size(480, 292);
            this.ListViewMain.TabIndex = 2;
            this.ListViewMain.UseCompatibleStateImageBehavior = false;
            this.ListViewMain.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeaderEntity
            // 
            this.ColumnHeaderEntity.Text = "Entity";
            this.ColumnHeaderEntity.Width = 100;
            // 
            // ColumnHeaderLabel
            // 
            this.ColumnHeaderLabel.Text = "Label";
            this.ColumnHeaderLabel.Width = 163;
            // 
            // ColumnHeaderAlarmId
            // 
            this.ColumnHeaderAlarmId.Text = "Alarm ID";
            this.ColumnHeaderAlarmId.Width = 213;
            // 
            // lblWhichAlarms
            // 
            this.lblWhichAlarms.AutoSize = true;
            this.lblWhichAlarms.Location = new System.Drawing.Point(7, 9);
            this.lblWhichAlarms.Name = "lblWhichAlarms";
            this.lblWhichAlarms.Size = new System.Drawing.Size(84, 13);
            this.lblWhichAlarms.TabIndex = 0;
            this.lblWhichAlarms.Text = "View Alarms For:";
            // 
            // radioSingleAlarms
            // 
            this.radioSingleAlarms.AutoSize = true;
            this.radioSingleAlarms.Location = new System.Drawing.Point(107, 7);
            this.radioSingleAlarms.Name = "radioSingleAlarms";
            this.radioSingleAlarms.Size = new System.Drawing.Size(64, 17);
            this.radioSingleAlarms.TabIndex = 0;
            this.radioSingleAlarms.TabStop = true;
            this.radioSingleAlarms.Text = "ERROR";
            this.radioSingleAlarms.UseVisualStyleBackColor = true;
            this.radioSingleAlarms.CheckedChanged += new System.EventHandler(this.radioSingleAlarms_CheckedChanged);
            // 
            // radioAllAlarms
            // 
            this.radioAllAlarms.AutoSize = true;
            this.radioAllAlarms.Location = new System.Drawing.Point(182, 7);
            this.radioAllAlarms.Name = "radioAllAlarms";
            this.radioAllAlarms.Size = new System.Drawing.Size(87, 17);
            this.radioAllAlarms.TabIndex = 1;
            this.radioAllAlarms.TabStop = true;
            this.radioAllAlarms.Text = "All Devices";
            this.radioAllAlarms.UseVisualStyleBackColor = true;
            this.radioAllAlarms.CheckedChanged += new System.EventHandler(this.radioAllAlarms_CheckedChanged);
            // 
            // AlarmsPanel
            // 
            this.Controls.Add(this.radioAllAlarms);
            this.Controls.Add(this.radioSingleAlarms);
            this.Controls.Add(this.lblWhichAlarms);
            this.Controls.Add(this.ListViewMain);
            this.Name = "AlarmsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(488, 326);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #region Properties

        /// <summary>
        /// The panel edits nothing, so both apply and revert are disabled.
        /// </summary>
        public override bool CanApply {
            get { return false; }
        }

        public override bool CanRevert {
            get { return false; }
        }

        public override DeviceTemplate Template {
            get {
                return _t;
            }
            set {
                // Anything other than an AlarmsTemplate, including null, leaves _t null.
                _t = value as AlarmsTemplate;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Left empty because CanRevert is always false.
        /// </summary>
        public override void RevertWidgets() {
        }

        public override void UserViewStarted() {
            base.UserViewStarted();
            RefreshPanel();
            // Refreshing before attaching fills the list at once instead of waiting for the first
            // alarm event.
            AttachHandlers();
        }

        public override void UserViewStopped() {
            base.UserViewStopped();
            DetachHandlers();
        }

        protected virtual void AttachHandlers() {
            if (StateManager != null) {
                StateManager.DeviceAlarmSet += new EventHandler<DeviceAlarmEventArgs>(StateManager_DeviceAlarmSet);
                StateManager.DeviceAlarmCleared += new EventHandler<DeviceAlarmEventArgs>(StateManager_DeviceAlarmCleared);
                StateManager.DeviceStatisticAlarmSet += new EventHandler<DeviceStatisticAlarmEventArgs>(StateManager_DeviceStatisticAlarmSet);
                StateManager.DeviceStatisticAlarmCleared += new EventHandler<DeviceStatisticAlarmEventArgs>(StateManager_DeviceStatisticAlarmCleared);
            }
        }

        protected virtual void DetachHandlers() {
            if (StateManager != null) {
                // Removing a freshly created delegate works because delegates compare equal when
                // their target and method match.
                StateManager.DeviceAlarmSet -= new EventHandler<DeviceAlarmEventArgs>(StateManager_DeviceAlarmSet);
                StateManager.DeviceAlarmCleared -= new EventHandler<DeviceAlarmEventArgs>(StateManager_DeviceAlarmCleared);
                StateManager.DeviceStatisticAlarmSet -= new EventHandler<DeviceStatisticAlarmEventArgs>(StateManager_DeviceStatisticAlarmSet);
                StateManager.DeviceStatisticAlarmCleared -= new EventHandler<DeviceStatisticAlarmEventArgs>(StateManager_DeviceStatisticAlarmCleared);
            }
        }

        void StateManager_DeviceAlarmSet(object sender, DeviceAlarmEventArgs alarm) {
            RefreshPanel();
        }

        void StateManager_DeviceAlarmCleared(object sender, DeviceAlarmEventArgs alarm) {
            RefreshPanel();
        }
        
        void StateManager_DeviceStatisticAlarmSet(object sender, DeviceStatisticAlarmEventArgs alarm) {
            RefreshPanel();
        }

        void StateManager_DeviceStatisticAlarmCleared(object sender, DeviceStatisticAlarmEventArgs alarm) {
            RefreshPanel();
        }

        /// <summary>
        /// Runs the rebuild through Invoke so it executes on the control's UI thread, whichever
        /// thread raised the alarm event. Device alarms are listed first, then statistic alarms,
        /// and rows whose alarm has no nice name are skipped. Nothing is cleared while StateManager
        /// is null.
        /// </summary>
        private void RefreshPanel() {
            Invoke(new MethodInvoker(() => {
                if (StateManager != null) {
                    // BeginUpdate and EndUpdate suppress redrawing while the list is cleared and
                    // refilled.
                    ListViewMain.BeginUpdate();
                    ListViewMain.Items.Clear();
                    var alarmTags = GetAlarms();
                    foreach (var a in alarmTags) {
                        var item = GetListViewItem(a.First, a.Second);
                        if (item != null) {
                            ListViewMain.Items.Add(item);
                        }
                    }
                    var statTags = GetStatAlarms();
                    foreach (var a in statTags) {
                        var item = GetListViewItem(a.First, a.Second);
                        if (item != null) {
                            ListViewMain.Items.Add(item);
                        }
                    }
                    ListViewMain.EndUpdate();
                }
            }
                ));
        }

        /// <summary>
        /// Returns label and alarm pairs for the selected scope, or null with no StateManager.
        /// </summary>
        private List<Utilities.Pair<TaggedLabel, Ixnedex.Host.Messages.Tip.Structures.Alarm>> GetAlarms() {
            if (StateManager == null) {
                return null;
            }
            if (radioSingleAlarms.Checked) {
                List<TaggedLabel> tags = new List<TaggedLabel>();
                // The call fills tags in step with the returned alarms, so the two are paired by
                // index below.
                var alarms = StateManager.GetActiveAlarms(Template.FirstClassDevice, tags);
                List<Utilities.Pair<TaggedLabel, Ixnedex.Host.Messages.Tip.Structures.Alarm>> pairs = new List<Utilities.Pair<TaggedLabel, Ixnedex.Host.Messages.Tip.Structures.Alarm>>();
                for (int i = 0; i < tags.Count; i++) {
                    pairs.Add(new Utilities.Pair<TaggedLabel, Ixnedex.Host.Messages.Tip.Structures.Alarm>(tags[i], alarms[i]));
                }
                return pairs;
            } else {
                return StateManager.GetAllActiveAlarms();
            }
        }

        /// <summary>
        /// Same as GetAlarms, but for statistic alarms.
        /// </summary>
        private List<Utilities.Pair<TaggedLabel, StatisticId>> GetStatAlarms() {
            if (StateManager == null) {
                return null;
            }
            if (radioSingleAlarms.Checked) {
                List<TaggedLabel> tags = new List<TaggedLabel>();
                var alarms = StateManager.GetActiveStatisticAlarms(Template.FirstClassDevice, tags);
                List<Utilities.Pair<TaggedLabel, StatisticId>> pairs = new List<Utilities.Pair<TaggedLabel, StatisticId>>();
                for (int i = 0; i < tags.Count; i++) {
                    pairs.Add(new Utilities.Pair<TaggedLabel, StatisticId>(tags[i], alarms[i]));
                }
                return pairs;
            } else {
                return StateManager.GetAllActiveStatisticAlarms();
            }
        }

        /// <summary>
        /// Two items are equal when their text and every sub-item text match in order; a different
        /// sub-item count makes them unequal.
        /// </summary>
        private static bool ListViewItemEq(ListViewItem pA, ListViewItem pB) {
            if (pA.Text != pB.Text) {
                return false;
            }
            if (pA.SubItems.Count != pB.SubItems.Count) {
                return false;
            } else {
                for (int i = 0; i < pA.SubItems.Count; i++) {
                    if (pA.SubItems[i].Text != pB.SubItems[i].Text) {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Builds a row of entity type, label data and alarm name, with "Statistic: " before the
        /// name. It returns null when the statistic has no nice name, so the caller skips it.
        /// </summary>
        private static ListViewItem GetListViewItem(TaggedLabel pLbl, StatisticId pId) {
            string niceName = PanelCommon.GetNiceName(pId);
            if (niceName == null) {
                return null;
            }
            string type = pLbl.GetTypeLabel();
            string data = pLbl.GetDataLabel();
            niceName = string.Format("Statistic: {0}", niceName);
            return new ListViewItem(new string[] { type, data, niceName });
        }

        /// <summary>
        /// Same row layout as the statistic overload, but without the prefix.
        /// </summary>
        private static ListViewItem GetListViewItem(TaggedLabel pLbl, Ixnedex.Host.Messages.Tip.Structures.Alarm pCode) {
            string niceName = PanelCommon.GetNiceName(pCode);
            if (niceName == null) {
                return null;
            }
            string type = pLbl.GetTypeLabel();
            string data = pLbl.GetDataLabel();
            return new ListViewItem(new string[] { type, data, niceName });
        }
        
        #endregion Methods

        /// <summary>
        /// Switching selection changes both radio buttons, so each toggle raises both handlers and
        /// the list is rebuilt twice.
        /// </summary>
        private void radioSingleAlarms_CheckedChanged(object sender, EventArgs e) {
            RefreshPanel();
        }

        private void radioAllAlarms_CheckedChanged(object sender, EventArgs e) {
            RefreshPanel();
        }
    }
}
