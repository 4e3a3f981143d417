/*
 * Hosts the statistics grid and manages named presets, each holding the categories the grid shows.
 * currentPreset is the working copy: the grid reads it through Categories, text typed in the combo
 * box renames it, and Save stores a clone of it in the user's PresetCollection. Choosing a system
 * preset builds a new preset from the current OLT list, while choosing a saved preset loads a
 * clone, so edits do not reach the stored copy until it is saved. suspendPresetSelectedEvent keeps
 * the selection handler from replacing currentPreset while Save repopulates the combo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;

namespace PcHostGui.CustomStats
{
    public partial class CustomStatsForm : Form
    {
        StatsGrid grid;

        PresetCollection Presets
        {
            // The saved presets are fetched from the user data store on every access and are
            // persisted by SavePresets.
            get { return UserData.Current.GetData<PresetCollection>(); }
        }

        SystemPreset[] SystemPresets
        {
            get { return SystemPreset.Presets; }
        }

        /// <summary>
        /// This is the working preset the grid shows. It is set in the constructor and then
        /// replaced, never cleared.
        /// </summary>
        Preset currentPreset;

        /// <summary>
        /// Increment this to suspend updating the current preset in response to comboPreset_SelectedIndexChanged.
        /// </summary>
        int suspendPresetSelectedEvent;

        List<StatCategory> Categories
        {
            get
            {
                return currentPreset.Categories;
            }
        }

        /// <summary>
        /// Gets the live mutable collection of Olts (and Onus).
        /// </summary>
        public ValueGetter<List<Templates.OLT_Templates.OltTemplate>> OltGetter
        {
            get;
            private set;
        }

        public CustomStatsForm(ValueGetter<List<Templates.OLT_Templates.OltTemplate>> oltGetter)
        {
            // A null getter throws ArgumentNullException.
            if (oltGetter == null) throw new ArgumentNullException("oltGetter");
            this.OltGetter = oltGetter;

            // Starting data
            currentPreset = new Preset();
            currentPreset.Name = "None";

            InitializeComponent();
            // Default category, needed for grid sizing algorithm
            Categories.Add(new StatCategory(new StatIDSelector.Selection { Label = new Templates.TaggedLabel(), OltMac = MacAddress.Default }));

            // The grid is created while one placeholder category exists, to allow for its sizing.
            grid = new StatsGrid(this);
            grid.Dock = DockStyle.Fill;
            pnlStats.Controls.Add(grid);

            // Removing the placeholder means the form opens with an empty grid and the unsaved
            // preset named "None".
            Categories.Clear();
            PopulatePresetCombo(false);
            EnableButtons();
        }


        /// <summary>
        /// Pre-fills the selector with the original category's selection, if one is given. It
        /// returns null when there are no OLTs, when the dialog is not confirmed, or when the
        /// selector returns no selection; otherwise it returns a new category.
        /// </summary>
        private StatCategory GetUserCategory(StatCategory orig)
        {
            List<Templates.OLT_Templates.OltTemplate> olts = OltGetter();
            if (olts == null || olts.Count == 0) return null;

            StatIDSelector selector = new StatIDSelector(olts);
            if (orig != null) selector.Value = orig.Selection;
            OKCancelDialog dialog = new OKCancelDialog("Select Statistics", selector);
            if (dialog.ShowDialog(ParentForm) == DialogResult.OK)
            {
                StatIDSelector.Selection sel = selector.Value;
                if (sel != null) return new StatCategory(sel);
            }

            return null;
        }

        #region Saving / Combobox

        void SavePresets()
        {
            UserData.Current.Save();
        }

        /// <summary>
        /// Get the user-saved preset (not system preset).
        /// </summary>
        /// <returns>Selected preset or null if nothing or a system preset is selected.</returns>
        Preset GetSelectedPreset()
        {
            return comboPreset.SelectedItem as Preset;
        }

        SystemPreset GetSelectedSystemPreset()
        {
            return comboPreset.SelectedItem as SystemPreset;
        }

        void PopulatePresetCombo(bool maintainSelection)
        {
            // With maintainSelection, the old index is restored but clamped to the last item.
            // Example: index 5 with only 4 items left becomes 3, and with an empty list it becomes
            // −1.
            int selectedIndex = comboPreset.SelectedIndex;

            comboPreset.BeginUpdate();
            comboPreset.Items.Clear();
            // System presets are listed first, followed by the saved presets in their stored
            // order.
            comboPreset.Items.AddRange(SystemPresets);
            comboPreset.Items.AddRange(Presets.ToArray());
            comboPreset.EndUpdate();

            if (maintainSelection)
            {
                if (selectedIndex >= comboPreset.Items.Count)
                {
                    selectedIndex = comboPreset.Items.Count - 1;
                }
                comboPreset.SelectedIndex = selectedIndex;
            }
        }

        void EnableButtons()
        {
            // Button state depends on the working preset's name. A system preset name disables
            // both buttons, a saved name enables both, and a new name allows Save only.
            SystemPreset sysPreset = Array.Find(SystemPresets, p => p.Name == currentPreset.Name);
            if (sysPreset != null)
            {
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
            }
            else if (Presets.Find(p => p.Name == currentPreset.Name) != null)
            {
                btnDelete.Enabled = true;
                btnSave.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
                btnSave.Enabled = true;
            }
        }
        #endregion

        Preset GetPresetFromSystemPreset(SystemPreset sysPreset)
        {
            List<Templates.OLT_Templates.OltTemplate> olts = OltGetter();
            // Returns null when no OLTs are available, so no system preset can be built.
            if (olts == null || olts.Count == 0) return null;
            return sysPreset.GetPreset(ParentForm, olts);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            List<Templates.OLT_Templates.OltTemplate> olts = OltGetter();
            if (olts == null || olts.Count == 0) return;

            // Each category refreshes from the OLT whose MAC matches its selection, or from the
            // first OLT if none matches, and passes along the Clear On Read checkbox.
            foreach (StatCategory cat in Categories)
            {
                Templates.OLT_Templates.OltTemplate olt =
                    olts.Find(o => o.Mac == cat.Selection.OltMac);
                if (olt == null) olt = olts[0];
                cat.RefreshValues(olt, chkClearOnRead.Checked);
            }
            grid.Rows.RowsChanged();
        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            StatCategory cat = GetUserCategory(null);
            if (cat != null)
            {
                Categories.Add(cat);
                grid.Rows.RowsChanged();
            }
        }

        private void btnClearCategories_Click(object sender, EventArgs e)
        {
            Categories.Clear();
            grid.Rows.RowsChanged();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Writes each category on its own line, followed by its values indented with a tab.
            var buf = new System.Text.StringBuilder();
            foreach (StatCategory cat in Categories)
            {
                buf.AppendLine(cat.ToString());
                foreach (StatValue val in cat.Values)
                {
                    buf.AppendLine("\t" + val.ToString());
                }
            }
            // The true argument keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(buf.ToString(), true);
        }

        #region Saving / Combobox UI event handlers
        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save raises this counter while it reselects the saved preset, so that selection does
            // not replace currentPreset.
            if (suspendPresetSelectedEvent > 0) return;

            SystemPreset sysPreset = GetSelectedSystemPreset();
            if (sysPreset != null)
            {
                Preset preset = GetPresetFromSystemPreset(sysPreset);
                if (preset != null)
                {
                    currentPreset = preset;
                    grid.Rows.RowsChanged();
                }
            }
            else
            {
                Preset preset = GetSelectedPreset();
                if (preset != null)
                {
                    // A clone is used so that edits leave the stored preset unchanged until Save
                    // is pressed.
                    currentPreset = (Preset)preset.Clone();
                    grid.Rows.RowsChanged();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Need a copy so that we don't update it every time
            // we load it back in.
            Preset save = (Preset)currentPreset.Clone();

            // Any saved preset with the same name is replaced, the list is kept sorted by name,
            // and the result is written to the store.
            Presets.RemoveAll(p => p.Name == currentPreset.Name);
            Presets.Add(save);
            Presets.Sort((p1, p2) => p1.Name.CompareTo(p2.Name));
            SavePresets();
            // Without this counter, selecting the saved item would fire SelectedIndexChanged and
            // swap currentPreset for yet another clone.
            suspendPresetSelectedEvent++;
            PopulatePresetCombo(true);
            comboPreset.SelectedItem = save;
            suspendPresetSelectedEvent--;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the saved preset matching the working name and persists the change. The
            // working preset and the grid are left as they are.
            Presets.RemoveAll(preset => preset.Name == currentPreset.Name);
            SavePresets();
            PopulatePresetCombo(false);
        }

        private void comboPreset_TextChanged(object sender, EventArgs e)
        {
            // Typing in the combo box renames the working preset, and that name decides what Save
            // and Delete act on.
            currentPreset.Name = comboPreset.Text;
            EnableButtons();
        }
        #endregion
    }
}
