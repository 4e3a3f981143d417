/*
 * Lets the user pick one alarm from a list and edit its enable flag and its set and clear soak
 * times, with the values held in the template's per-alarm entries. The Load handler fills the
 * list, and each selection change calls DoRevert, which asks the template to reload that alarm.
 * RevertWidgetsGui copies the selected alarm's entry into the widgets, and the widgets' changed
 * handlers write back into that entry, so the widgets only ever edit the current selection. Apply
 * and revert both act on the selected alarm alone. When the panel is built with the template
 * constructor, FinishConstruction must run before any widget is used.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using TipMessage = Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// This panel lets you configure alarm set timer + clear timer.
    /// </summary>
    public class OltAlarmSoakTimesPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LabelAlarmTypes;
        private System.Windows.Forms.ListBox ListBoxMain;
        private System.Windows.Forms.Label LabelSet;
        private System.Windows.Forms.Label LabelClear;
        private SharedControls.SpinnerWithUnits SpinnerSet;
        private SharedControls.SpinnerWithUnits SpinnerClear;
        private System.Windows.Forms.CheckBox CheckBoxEnable;
        /// <summary>
        /// Template holding one entry per alarm; it is null after the parameterless constructor or
        /// when Template is given a template of another type.
        /// </summary>
        private OltAlarmSoakTimesTemplate _t;

        /// <summary>
        /// Builds the widgets at once; no template is set until the Template property is assigned.
        /// </summary>
        public OltAlarmSoakTimesPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The widgets are built later by FinishConstruction; this constructor only keeps the
        /// template.
        /// </summary>
        public OltAlarmSoakTimesPanel(OltAlarmSoakTimesTemplate pTemplate)
        {
            _t = pTemplate;
        }

        /// <summary>
        /// Creates the widgets for a panel built with the template constructor; until this runs
        /// every widget field is null.
        /// </summary>
        override public void FinishConstruction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This class holds an entry for the list box.
        /// </summary>
        private class ListBoxItem
        {
            public TipMessage.Structures.Alarm Alarm;
            public string NiceName;
            public ListBoxItem(TipMessage.Structures.Alarm pCode, string pNiceName)
            {
                Alarm = pCode;
                NiceName = pNiceName;
            }
            /// <summary>
            /// The list box shows each item through ToString, so the user sees the display name
            /// while the alarm code is kept alongside it.
            /// </summary>
            public override string ToString()
            {
                return NiceName;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Creates and lays out the widgets and wires their change handlers and the Load handler;
        /// the alarm list stays empty until Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelAlarmTypes = new System.Windows.Forms.Label();
            this.ListBoxMain = new System.Windows.Forms.ListBox();
            this.LabelSet = new System.Windows.Forms.Label();
            this.LabelClear = new System.Windows.Forms.Label();
            this.SpinnerSet = new SharedControls.SpinnerWithUnits();
            this.SpinnerClear = new SharedControls.SpinnerWithUnits();
            this.CheckBoxEnable = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // LabelAlarmTypes
            // 
            this.LabelAlarmTypes.Location = new System.Drawing.Point(4, 4);
            this.LabelAlarmTypes.Name = "LabelAlarmTypes";
            this.LabelAlarmTypes.Size = new System.Drawing.Size(100, 16);
            this.LabelAlarmTypes.TabIndex = 0;
            this.LabelAlarmTypes.Text = "Alarm Types:";
            // 
            // ListBoxMain
            // 
            this.ListBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
												| System.Windows.Forms.AnchorStyles.Left)));
            this.ListBoxMain.IntegralHeight = false;
            this.ListBoxMain.Location = new System.Drawing.Point(4, 20);
            this.ListBoxMain.Name = "ListBoxMain";
            this.ListBoxMain.Size = new System.Drawing.Size(204, 302);
            this.ListBoxMain.TabIndex = 0;
            this.ListBoxMain.SelectedIndexChanged += new System.EventHandler(this.ListBoxMain_SelectedIndexChanged);
            // 
            // LabelSet
            // 
            this.LabelSet.Location = new System.Drawing.Point(216, 52);
            this.LabelSet.Name = "LabelSet";
            this.LabelSet.Size = new System.Drawing.Size(104, 20);
            this.LabelSet.TabIndex = 0;
            this.LabelSet.Text = "Soak Time to Set:";
            this.LabelSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelClear
            // 
            this.LabelClear.Location = new System.Drawing.Point(216, 100);
            this.LabelClear.Name = "LabelClear";
            this.LabelClear.Size = new System.Drawing.Size(104, 20);
            this.LabelClear.TabIndex = 0;
            this.LabelClear.Text = "Soak Time to Clear:";
            this.LabelClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpinnerSet
            // 
            this.SpinnerSet.LocalizableValues = new string[] {
        "x 500ms = $total:1 sec"};
            this.SpinnerSet.Location = new System.Drawing.Point(220, 72);
            this.SpinnerSet.Maximum = new decimal(new int[] {
            13107,
            0,
            0,
            0});
            this.SpinnerSet.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerSet.Multiplier = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.SpinnerSet.Name = "SpinnerSet";
            this.SpinnerSet.Size = new System.Drawing.Size(216, 20);
            this.SpinnerSet.TabIndex = 2;
            this.SpinnerSet.UnitsLabel = "x 500ms = $total:1 sec";
            this.SpinnerSet.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerSet.ValueChanged += new System.EventHandler(this.SpinnerSet_ValueChanged);
            // 
            // SpinnerClear
            // 
            this.SpinnerClear.LocalizableValues = new string[] {
        "x 500ms = $total:1 sec"};
            this.SpinnerClear.Location = new System.Drawing.Point(220, 120);
            this.SpinnerClear.Maximum = new decimal(new int[] {
            13107,
            0,
            0,
            0});
            this.SpinnerClear.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerClear.Multiplier = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.SpinnerClear.Name = "SpinnerClear";
            this.SpinnerClear.Size = new System.Drawing.Size(216, 20);
            this.SpinnerClear.TabIndex = 3;
            this.SpinnerClear.UnitsLabel = "x 500ms = $total:1 sec";
            this.SpinnerClear.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerClear.ValueChanged += new System.EventHandler(this.SpinnerClear_ValueChanged);
            // 
            // CheckBoxEnable
            // 
            this.CheckBoxEnable.Location = new System.Drawing.Point(216, 24);
            this.CheckBoxEnable.Name = "CheckBoxEnable";
            this.CheckBoxEnable.Size = new System.Drawing.Size(104, 20);
            this.CheckBoxEnable.TabIndex = 1;
            this.CheckBoxEnable.Text = "Enable Alarm";
            this.CheckBoxEnable.CheckedChanged += new System.EventHandler(this.CheckBoxEnable_CheckedChanged);
            // 
            // OltAlarmSoakTimesPanel
            // 
            this.Controls.Add(this.CheckBoxEnable);
            this.Controls.Add(this.SpinnerClear);
            this.Controls.Add(this.SpinnerSet);
            this.Controls.Add(this.LabelClear);
            this.Controls.Add(this.LabelSet);
            this.Controls.Add(this.ListBoxMain);
            this.Controls.Add(this.LabelAlarmTypes);
            this.DockPadding.All = 4;
            this.Name = "OltAlarmSoakTimesPanel";
            this.Size = new System.Drawing.Size(488, 326);
            this.Load += new System.EventHandler(this.OltAlarmSoakTimesPanel_Load);
            this.ResumeLayout(false);

        }
        #endregion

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
            get { return _t; }
            // The as cast turns a template of any other type into null, after which RevertWidgets
            // does nothing.
            set { _t = value as OltAlarmSoakTimesTemplate; }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
            {
                return;
            }
            // Invoke runs the update on the thread that owns the control and blocks until it
            // finishes, so this can be called from other threads.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Assumes an item is selected; the load handler selects index 0, so an empty alarm
            // list leaves SelectedItem null and this cast fails.
            TipMessage.Structures.Alarm code = ((ListBoxItem)ListBoxMain.SelectedItem).Alarm;
            // When the template has no entry for the alarm, the widgets keep whatever the previous
            // alarm showed.
            OltAlarmSoakTimesTemplate.Entry e = _t.GetEntryForAlarm(code);
            if (e != null)
            {
                // Setting these widgets raises their changed handlers, which write the same values
                // straight back into the entry for the selected alarm.
                CheckBoxEnable.Checked = e.AlarmOn;
                // The template stores soak times in units five times finer than the spinner steps,
                // so a stored 10 shows as spinner value 2, which the units label renders as 1 sec.
                SpinnerSet.Value = e.SoakTimeUntilSet / 5;
                SpinnerClear.Value = e.SoakTimeBeforeClear / 5;
            }
        }

        /// <summary>
        /// Each time the view starts, the selected alarm is reloaded and any unapplied edits to it
        /// are dropped.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            //refresh values
            DoRevert();
        }

        public override void DoApply()
        {
            // With nothing selected, Apply sends nothing.
            if (ListBoxMain.SelectedItem != null)
            {
                // Only the selected alarm is sent; edits made to other alarms stay in the template
                // until each is selected and applied.
                _t.ApplyOneAlarm(((ListBoxItem)ListBoxMain.SelectedItem).Alarm);
            }
        }

        public override void DoRevert()
        {
            if (ListBoxMain.SelectedItem != null)
            {
                _t.RevertOneAlarm(((ListBoxItem)ListBoxMain.SelectedItem).Alarm);
            }
        }

        private void OltAlarmSoakTimesPanel_Load(object pSender, EventArgs e)
        {
            // BeginUpdate holds off redrawing while the items are added one by one.
            ListBoxMain.BeginUpdate();
            // List order follows the order in which the applicable alarms for this template's OLT
            // are returned.
            foreach (TipMessage.Structures.Alarm code in PanelCommon.GetApplicableAlarms(_t.Olt))
            {
                string niceName = PanelCommon.GetNiceName(code);
                // Alarms without a display name are left out of the list, so they cannot be edited
                // from this panel.
                if (niceName != null)
                {
                    ListBoxMain.Items.Add(new ListBoxItem(code, niceName));
                }
            }
            ListBoxMain.EndUpdate();
            // Throws if no applicable alarm has a display name, since index 0 does not exist in an
            // empty list. Selecting here raises SelectedIndexChanged, which reverts the first
            // alarm.
            ListBoxMain.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes only into the selected alarm's entry; nothing reaches the device until Apply.
        /// </summary>
        private void SpinnerSet_ValueChanged(object pSender, EventArgs e)
        {
            if (ListBoxMain.SelectedItem != null)
            {
                TipMessage.Structures.Alarm code = ((ListBoxItem)ListBoxMain.SelectedItem).Alarm;
                OltAlarmSoakTimesTemplate.Entry ent = _t.GetEntryForAlarm(code);
                if (ent != null)
                {
                    // Inverse of the revert scaling: spinner value 3 is stored as 15. The spinner
                    // maximum of 13107 gives 65535, the largest that fits a ushort.
                    ent.SoakTimeUntilSet = (ushort)(SpinnerSet.Value * 5);
                }
            }
        }

        private void SpinnerClear_ValueChanged(object pSender, EventArgs e)
        {
            if (ListBoxMain.SelectedItem != null)
            {
                TipMessage.Structures.Alarm code = ((ListBoxItem)ListBoxMain.SelectedItem).Alarm;
                OltAlarmSoakTimesTemplate.Entry ent = _t.GetEntryForAlarm(code);
                if (ent != null)
                {
                    // Same scaling as the set spinner: spinner value 4 is stored as 20.
                    ent.SoakTimeBeforeClear = (ushort)(SpinnerClear.Value * 5);
                }
            }
        }

        private void CheckBoxEnable_CheckedChanged(object pSender, EventArgs e)
        {
            if (ListBoxMain.SelectedItem != null)
            {
                TipMessage.Structures.Alarm code = ((ListBoxItem)ListBoxMain.SelectedItem).Alarm;
                OltAlarmSoakTimesTemplate.Entry ent = _t.GetEntryForAlarm(code);
                if (ent != null)
                {
                    // Only the in-memory entry changes here; the flag reaches the device on Apply.
                    ent.AlarmOn = CheckBoxEnable.Checked;
                }
            }
        }

        private void ListBoxMain_SelectedIndexChanged(object pSender, EventArgs e)
        {
            // Switching alarms reloads the newly selected one from the device, so unapplied edits
            // to it are replaced.
            DoRevert();
        }
    }
}
