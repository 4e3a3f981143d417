/*
 * Edits the template's list of queue sets, each holding eight thresholds and a byte mask of which
 * thresholds are reported. The count spinner resizes the list and rebuilds one tab per set, and
 * the eight checkbox and spinner rows always show the set of the selected tab. Refreshes go
 * through RevertWidgetsGui with _suspendEvents raised, which only the count and tab handlers
 * check. The checkbox and spinner handlers write straight into the selected set, so edits land in
 * the template before Apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates.Link_Templates.TELBEZO;

namespace PcHostGui.Panels.Link_Panels.TELBEZO
{
    public partial class LinkTelbezoDbaPanel : PcHostGui.Panels.TemplatedControl
    {
        /// <summary>
        /// Stays null if the template given to the Template setter is not this template type, and
        /// RevertWidgets then does nothing.
        /// </summary>
        private PcHostGui.Templates.Link_Templates.TELBEZO.LinkTelbezoDbaTemplate _t;

        public LinkTelbezoDbaPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one builds no controls, so FinishConstruction
        /// must run before any refresh touches them.
        /// </summary>
        public LinkTelbezoDbaPanel(PcHostGui.Templates.Link_Templates.TELBEZO.LinkTelbezoDbaTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region Properties section ***********************************************************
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

        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get
            {
                return _t as PcHostGui.Templates.DeviceTemplate;
            }
            set
            {
                _t = value as PcHostGui.Templates.Link_Templates.TELBEZO.LinkTelbezoDbaTemplate;
            }
        }
        #endregion

        #region Revert functionality section **************************************************

        public override void RevertWidgets()
        {
            if ( null == _t )
            {
                return;
            }

            // Invoke runs the refresh on the thread that owns the control handle, which must
            // already exist.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            _suspendEvents = true;

            // With zero sets there is no tab to edit, so the row panel is hidden.
            _pnlCtrls.Visible = _t.QueueSets.Count > 0;
            // Setting the count would fire _spinCount_ValueChanged and rebuild the list again; the
            // raised flag stops that.
            _spinCount.Value = _t.QueueSets.Count;

            _tabCtrlMain.TabPages.Clear();

            for (int i = 0; i < _t.QueueSets.Count; ++i)
            {
                TabPage tp = new TabPage("Queue Set "+(i+1));
                tp.UseVisualStyleBackColor = true;
                _tabCtrlMain.TabPages.Add(tp);
            }

            // Clearing and re-adding tabs can change SelectedIndex while tab events are muted, so
            // the rows are filled once here for whatever tab ends up selected.
            UpdateFieldsForTab();
            _suspendEvents = false;
        }

        #endregion

        #region Update and apply functionality section ***************************************

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // After Apply -> Template updated with the modified controller -> Revert
            DoRevert();
        }
        #endregion

        private void UpdateFieldsForTab()
        {
            // SelectedIndex is -1 when there are no tabs, and then the rows are left as they are.
            int idx = _tabCtrlMain.SelectedIndex;

            if ( idx >= 0 )
            {
                LinkTelbezoDbaTemplate.QueueSet qs = _t.QueueSets[idx];

                for ( int i = 0; i < 8; ++i )
                {
                    // Bit i of the mask drives row i, e.g. a mask of 0x05 checks rows 0 and 2 and
                    // leaves the rest unchecked.
                    GetCheckBox(i).Checked = ((qs.ReportedBmp & (1<<i)) != 0);
                    GetSpinner(i).Value = qs.Thresholds[i];
                }
            }
        }

        /// <summary>
        /// Maps a row index 0 to 7 to its spinner; any other index gives null.
        /// </summary>
        private SharedControls.SpinnerWithUnits GetSpinner(int idx)
        {
            switch (idx)
            {
                case 0:
                    return _spin0;
                case 1:
                    return _spin1;
                case 2:
                    return _spin2;
                case 3:
                    return _spin3;
                case 4:
                    return _spin4;
                case 5:
                    return _spin5;
                case 6:
                    return _spin6;
                case 7:
                    return _spin7;
            }

            return null;
        }

        private CheckBox GetCheckBox(int idx)
        {
            switch (idx)
            {
                case 0:
                    return _chk0;
                case 1:
                    return _chk1;
                case 2:
                    return _chk2;
                case 3:
                    return _chk3;
                case 4:
                    return _chk4;
                case 5:
                    return _chk5;
                case 6:
                    return _chk6;
                case 7:
                    return _chk7;
            }

            return null;
        }

        private void _spinCount_ValueChanged(object sender, EventArgs e)
        {
            if ( _suspendEvents )
            {
                return;
            }

            int newVal = (int)_spinCount.Value;
            List<LinkTelbezoDbaTemplate.QueueSet> newList = new List<LinkTelbezoDbaTemplate.QueueSet>();
            // Keeps existing sets as the same objects up to the new count. With 3 sets and a new
            // count of 5, the first 3 are kept and 2 new ones are appended; with a new count of 1,
            // only the first is kept.
            for (int i = 0; i < Math.Min(_t.QueueSets.Count, newVal); ++i)
            {
                newList.Add(_t.QueueSets[i]);
            }

            for (int i = _t.QueueSets.Count; i < newVal; ++i)
            {
                newList.Add(new LinkTelbezoDbaTemplate.QueueSet());
            }

            _t.QueueSets = newList;

            // Rebuilds the tabs and rows to match the resized list.
            RevertWidgetsGui();
        }

        private void _tabCtrlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ( _suspendEvents )
            {
                return;
            }

            // Muting stops the count handler from firing during the refresh; the row handlers
            // still run and write the values just read back into the set.
            _suspendEvents = true;
            UpdateFieldsForTab();
            _suspendEvents = false;
        }

        private void _spin_ValueChanged(object sender, EventArgs e)
        {
            SharedControls.SpinnerWithUnits s = (SharedControls.SpinnerWithUnits)sender;

            for ( int i = 0; i < 8; ++i )
            {
                if ( s == GetSpinner(i) )
                {
                    int idx = _tabCtrlMain.SelectedIndex;

                    if ( idx >= 0 )
                    {
                        // The cast cannot overflow because the spinners are limited to 0 to 65535.
                        _t.QueueSets[idx].Thresholds[i] = (ushort)(s.Value);
                    }
                    break;
                }
            }
        }

        private void _chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            for (int i = 0; i < 8; ++i)
            {
                if ( chk == GetCheckBox(i) )
                {
                    // This runs during refreshes too, so each spinner's enabled state always
                    // follows the mask of the shown set.
                    GetSpinner(i).Enabled = chk.Checked;
                    int idx = _tabCtrlMain.SelectedIndex;

                    if (idx >= 0)
                    {
                        if ( chk.Checked )
                        {
                            // Sets or clears only bit i, e.g. row 3 uses 1 << 3 = 0x08 and leaves
                            // the other bits untouched.
                            _t.QueueSets[idx].ReportedBmp |= (byte)(1 << i);
                        }
                        else
                        {
                            _t.QueueSets[idx].ReportedBmp &= (byte)~(1 << i);
                        }
                    }
                    break;
                }
            }
        }
    }
}
