/*
 * Shows the template's PPPoE entries as a read-only four-column grid and lets the user clear them.
 * FinishConstruction builds the designer controls, then places the grid inside the group box.
 * Reverting copies the template's entries into grid rows on the control's thread. Each entry is
 * wrapped in a ListItem that supplies each column's text. Clearing asks the template to drop its
 * entries and reverts only when it reports success.
 */
namespace PcHostGui.Panels.Dest_Panels {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using PcHostGui.Templates.Dest_Templates;
    using SharedControls;

    public class DestPppoeEntriesPanel : TemplatedControl {
        private DataListGrid<ListItem> grid;
        private DestPppoeEntriesTemplate template;
        private IContainer components;
        private GroupBox grpMain;
        private LinkLabel lnkClear;

        public DestPppoeEntriesPanel(DestPppoeEntriesTemplate template) {
            this.template = template;
        }

        /// <summary>
        /// InitializeComponent must run first because the grid is added to grpMain, which it
        /// creates.
        /// </summary>
        public override void FinishConstruction() {
            InitializeComponent();
            grid = new DataListGrid<ListItem>();
            grid.Dock = DockStyle.Fill;
            grpMain.Controls.Add(grid);
        }

        /// <summary>
        /// Nothing on this panel is editable, so apply is never offered, while revert reloads the
        /// entries.
        /// </summary>
        public override bool CanApply { get { return false; } }

        public override bool CanRevert { get { return true; } }

        public override Templates.DeviceTemplate Template {
            get { return template; }
            // A template of any other type becomes null through the as cast, and RevertWidgets
            // then returns without doing anything.
            set { template = value as DestPppoeEntriesTemplate; }
        }

        public override void RevertWidgets() {
            if(template == null) {
                return;
            }
            // Invoke runs the refill synchronously on the control's own thread, so this can be
            // called from other threads.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        void RevertWidgetsGui() {
            grid.Info = GetGridInfo();
            grid.List = GetList();
        }

        public override void UserViewStarted() {
            base.UserViewStarted();
            RevertIfDirty();
        }

        DataListGridInfo GetGridInfo() {
            return new DataListGridInfo(
                "",
                new DataListGridColumn("Client MAC", 100),
                new DataListGridColumn("Session ID", 100),
                new DataListGridColumn("Server MAC", 100),
                new DataListGridColumn("Link MAC", 100)
            );
        }

        System.Collections.Generic.List<ListItem> GetList() {
            // Every entry becomes one row, in the template's order.
            return template.Entries.ConvertAll(e => new ListItem(e));
        }

        private void lnkClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if(template.ClearEntries()) {
                DoRevert();
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            grpMain = new GroupBox();
            lnkClear = new LinkLabel();
            SuspendLayout();
            // 
            // grpMain
            // 
            grpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpMain.Location = new Point(7, 7);
            grpMain.Name = "grpMain";
            grpMain.Size = new Size(474, 312);
            grpMain.TabIndex = 0;
            grpMain.TabStop = false;
            grpMain.Text = "PPPoE Entries";
            // 
            // lnkClear
            // 
            lnkClear.AutoSize = true;
            lnkClear.Location = new Point(406, 7);
            lnkClear.Name = "lnkClear";
            lnkClear.Size = new Size(66, 13);
            lnkClear.TabIndex = 1;
            lnkClear.TabStop = true;
            lnkClear.Text = "Clear Entries";
            lnkClear.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkClear_LinkClicked);
            // 
            // DestPppoeEntriesPanel
            // 
            Controls.Add(lnkClear);
            Controls.Add(grpMain);
            Name = "DestPppoeEntriesPanel";
            Padding = new Padding(4);
            Size = new Size(488, 326);
            ResumeLayout(false);
            PerformLayout();
        }

        private class ListItem : IDataListGridItem {
            public DestPppoeEntriesTemplate.Entry Entry { get; private set; }

            public ListItem(DestPppoeEntriesTemplate.Entry entry) {
                Entry = entry;
            }

            /// <summary>
            /// Indexes 0 to 3 match the column order in GetGridInfo, and any other index throws.
            /// </summary>
            public string GetItemText(string gridTitle, int columnIndex) {
                switch(columnIndex) {
                    case 0: return Entry.ClientMac.ToString();
                    case 1: return Entry.SessionID.ToString();
                    case 2: return Entry.ServerMac.ToString();
                    case 3: return Entry.LinkMac.ToString();
                    default: throw new System.NotSupportedException();
                }
            }
        }
    }
}
