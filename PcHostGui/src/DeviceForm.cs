using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Panels;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// MDI child window of one device (OLT, ONU, link, domain, destination or port): one tab per
    /// setting of the device, showing the setting's panel (a property grid where no panel was
    /// written), with Apply and Revert.
    /// </summary>
    public class DeviceForm : Form
    {
        private readonly TabControl tabs = new TabControl();
        private readonly Button btnApply = new Button();
        private readonly Button btnRevert = new Button();
        private readonly Label lblStatus = new Label();
        private readonly Dictionary<TabPage, TemplatedControl> panels = new Dictionary<TabPage, TemplatedControl>();
        private TemplatedControl activePanel;

        public Session Session { get; private set; }

        /// <summary>
        /// The device whose settings are shown.
        /// </summary>
        public DeviceTemplate Device { get; private set; }

        /// <summary>
        /// Raised when a panel asks to show another template (NavigateToTemplateDesired).
        /// </summary>
        public event SimpleEventHandler<DeviceTemplate> NavigateToTemplateDesired;

        public DeviceForm(Session session, DeviceTemplate device)
        {
            Session = session;
            Device = device;
            Text = GetTitle(device);
            Size = new Size(640, 480);

            tabs.Dock = DockStyle.Fill;
            tabs.Selecting += Tabs_Selecting;
            tabs.SelectedIndexChanged += (s, e) => ShowSelectedTab();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            btnRevert.Text = "Revert";
            btnApply.Text = "Apply";
            btnApply.Click += (s, e) => Apply();
            btnRevert.Click += (s, e) => Revert();
            lblStatus.AutoSize = true;
            lblStatus.Margin = new Padding(3, 8, 3, 0);
            buttons.Controls.Add(btnRevert);
            buttons.Controls.Add(btnApply);
            buttons.Controls.Add(lblStatus);

            Controls.Add(tabs);
            Controls.Add(buttons);

            foreach (DeviceTemplate setting in GetSettings(device))
                tabs.TabPages.Add(new TabPage(setting.Name) { Tag = setting });
        }

        public static string GetTitle(DeviceTemplate device)
        {
            var firstClass = device as FirstClassDeviceTemplate;
            if (firstClass != null)
                return firstClass.GetLabelString();
            return string.Format("{0} - {1}", device.FirstClassDevice.GetLabelString(), device.Name);
        }

        /// <summary>
        /// The settings of the device shown as tabs: its setting children that are valid on it,
        /// legacy ones only when the settings ask for them.
        /// </summary>
        public static IEnumerable<DeviceTemplate> GetSettings(DeviceTemplate device)
        {
            foreach (DeviceTemplate child in device.Children.OfType<DeviceTemplate>())
            {
                if (child is FirstClassDeviceTemplate || child is PortTemplate)
                    continue;
                bool valid;
                try
                {
                    valid = child.ValidOnParent();
                }
                catch (Exception)
                {
                    valid = false;
                }
                if (valid && (!child.IsLegacyFeature || Settings.Current.ShowLegacyFeatures))
                    yield return child;
            }
        }

        /// <summary>
        /// The panel shown in the selected tab (null for a property grid tab).
        /// </summary>
        public TemplatedControl ActivePanel
        {
            get { return activePanel; }
        }

        /// <summary>
        /// Selects the tab of the setting (creating its panel).
        /// </summary>
        public void SelectSetting(DeviceTemplate setting)
        {
            foreach (TabPage page in tabs.TabPages)
            {
                if (page.Tag == setting)
                {
                    tabs.SelectedTab = page;
                    ShowSelectedTab();
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RestoreWindowInfo();
            ShowSelectedTab();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!ConfirmLeave())
            {
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SaveWindowInfo();
            if (activePanel != null)
                activePanel.UserViewStopped();
            base.OnFormClosed(e);
        }

        #region Window info

        private WindowInfoDb.Entry GetWindowInfo()
        {
            var firstClass = Device as FirstClassDeviceTemplate;
            if (firstClass == null)
                return null;
            WindowInfoDb db = Settings.Current.WindowInfoDb;
            // An entry the INI could not parse is stored as null.
            if (db[firstClass] == null)
                db[firstClass] = new WindowInfoDb.Entry();
            return db[firstClass];
        }

        private void RestoreWindowInfo()
        {
            WindowInfoDb.Entry info = GetWindowInfo();
            if (info == null)
                return;
            if (Settings.Current.RememberWindowPositions && info.X >= 0 && info.Y >= 0)
                Location = new Point(info.X, info.Y);
            if (Settings.Current.RememberWindowSizes && info.Width > 0 && info.Height > 0)
                Size = new Size(info.Width, info.Height);
            if (Settings.Current.RememberSelectedTabs && info.Tabs.Count > 0 && info.Tabs[0] >= 0 && info.Tabs[0] < tabs.TabCount)
                tabs.SelectedIndex = info.Tabs[0];
        }

        private void SaveWindowInfo()
        {
            WindowInfoDb.Entry info = GetWindowInfo();
            if (info == null)
                return;
            info.X = Location.X;
            info.Y = Location.Y;
            info.Width = Size.Width;
            info.Height = Size.Height;
            info.Tabs = new List<int> { tabs.SelectedIndex };
        }

        #endregion

        #region Panels

        private void Tabs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!ConfirmLeave())
                e.Cancel = true;
        }

        /// <summary>
        /// Asks what to do with changes not applied on the current panel (Settings.NotAppliedWarning);
        /// false keeps the user on it.
        /// </summary>
        private bool ConfirmLeave()
        {
            if (activePanel == null || !activePanel.HasUnsavedChanges)
                return true;

            switch (Settings.Current.NotAppliedWarning)
            {
                case Settings.NotAppliedBehavior.ApplyAndContinue:
                    activePanel.DoApply();
                    return true;
                case Settings.NotAppliedBehavior.DiscardAndCountinue:
                    activePanel.DoRevert();
                    return true;
                default:
                    DialogResult answer = MessageBox.Show(this,
                        "The settings have changes that were not applied. Apply them?",
                        Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (answer == DialogResult.Cancel)
                        return false;
                    if (answer == DialogResult.Yes)
                        activePanel.DoApply();
                    else
                        activePanel.DoRevert();
                    return true;
            }
        }

        private void ShowSelectedTab()
        {
            TabPage page = tabs.SelectedTab;
            if (activePanel != null && (page == null || !panels.ContainsKey(page) || panels[page] != activePanel))
            {
                activePanel.UserViewStopped();
                activePanel = null;
            }
            if (page == null)
                return;

            DeviceTemplate setting = (DeviceTemplate)page.Tag;
            if (page.Controls.Count == 0)
                page.Controls.Add(CreateView(page, setting));

            TemplatedControl panel;
            if (panels.TryGetValue(page, out panel) && panel != activePanel)
            {
                activePanel = panel;
                try
                {
                    panel.UserViewStarted();
                }
                catch (Exception ex)
                {
                    GuiDebug.WriteLine("{0}: {1}", setting.Name, ex.Message);
                }
            }
            UpdateButtons();
        }

        private Control CreateView(TabPage page, DeviceTemplate setting)
        {
            TemplatedControl panel = null;
            try
            {
                panel = PanelRegistry.CreatePanel(setting);
                if (panel != null)
                {
                    panel.StateManager = Session.StateManager;
                    panel.ActionDesired += Panel_ActionDesired;
                    panel.NavigateToTemplateDesired += (s, e) => OnNavigateToTemplateDesired(e.Item);
                    panel.FinishConstruction();
                    panel.Dock = DockStyle.Fill;
                    panels[page] = panel;
                    ListenToChanges(panel);
                    return panel;
                }
            }
            catch (Exception ex)
            {
                // Panels hosting WPF cannot run where WPF is missing (Mono).
                Exception inner = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                GuiDebug.WriteLine("{0}: the panel could not be shown: {1}", setting.Name, inner);
                return new Label { Text = "This view cannot be shown here:\r\n" + inner.Message, Dock = DockStyle.Fill };
            }

            // No panel for this setting: its properties, read from the device.
            if (!setting.HasRevertedAtLeastOnce && setting.IsConnected)
            {
                try
                {
                    setting.Revert();
                }
                catch (Exception ex)
                {
                    // A reply the template cannot read: the grid shows the values it has.
                    GuiDebug.WriteLine("{0}: reading from the device failed: {1}", setting.Name, ex.Message);
                }
            }
            return new PropertyGrid { SelectedObject = setting, Dock = DockStyle.Fill, ToolbarVisible = false };
        }

        /// <summary>
        /// Until the window closes, a setting of the device that signals a change (after a Revert
        /// or Apply) refreshes the panel's widgets, on the GUI thread, when the panel listens to it.
        /// </summary>
        private void ListenToChanges(TemplatedControl panel)
        {
            EventHandler changed = (s, e) => BeginInvoke(new MethodInvoker(() =>
            {
                if (panel.ShouldListenToChanges((DeviceTemplate)s))
                    panel.RevertWidgets();
            }));
            List<DeviceTemplate> settings = GetSettingTree(Device).ToList();
            settings.ForEach(t => t.ChangeSignaled += changed);
            FormClosed += (s, e) => settings.ForEach(t => t.ChangeSignaled -= changed);
        }

        /// <summary>
        /// The device and its settings, its ports' settings included (not other devices').
        /// </summary>
        private static IEnumerable<DeviceTemplate> GetSettingTree(DeviceTemplate device)
        {
            yield return device;
            foreach (DeviceTemplate child in device.Children.OfType<DeviceTemplate>().Where(c => !(c is FirstClassDeviceTemplate)))
                foreach (DeviceTemplate setting in GetSettingTree(child))
                    yield return setting;
        }

        private void Panel_ActionDesired(object sender, ActionDesiredEventArgs e)
        {
            if (e.PerformOnGuiThread)
                BeginInvoke(new MethodInvoker(() => RunAction(e)));
            else
                System.Threading.ThreadPool.QueueUserWorkItem(state => RunAction(e));
        }

        private static void RunAction(ActionDesiredEventArgs e)
        {
            try
            {
                e.Action.DynamicInvoke(e.Arguments);
            }
            catch (Exception ex)
            {
                GuiDebug.WriteLine("Action failed: {0}", (ex.InnerException ?? ex).Message);
            }
        }

        private void OnNavigateToTemplateDesired(DeviceTemplate template)
        {
            if (NavigateToTemplateDesired != null)
                NavigateToTemplateDesired(this, new SimpleEventArgs<DeviceTemplate>(template));
        }

        private DeviceTemplate SelectedSetting
        {
            get { return tabs.SelectedTab == null ? null : (DeviceTemplate)tabs.SelectedTab.Tag; }
        }

        private void UpdateButtons()
        {
            if (activePanel != null)
            {
                btnApply.Enabled = activePanel.CanApply;
                btnRevert.Enabled = activePanel.CanRevert;
            }
            else
            {
                DeviceTemplate setting = SelectedSetting;
                btnApply.Enabled = setting != null && setting.HasApply;
                btnRevert.Enabled = setting != null && setting.HasRevert;
            }
        }

        /// <summary>
        /// Writes the shown setting to the device.
        /// </summary>
        public void Apply()
        {
            RunOnSetting(() =>
            {
                if (activePanel != null)
                    activePanel.DoApply();
                else if (!SelectedSetting.Apply())
                    return false;
                return SelectedSetting == null || !SelectedSetting.Dirty || !SelectedSetting.HasRevertedAtLeastOnce;
            }, "Applied", "Apply failed");
        }

        /// <summary>
        /// Reads the shown setting from the device again.
        /// </summary>
        public void Revert()
        {
            RunOnSetting(() =>
            {
                if (activePanel != null)
                {
                    activePanel.DoRevert();
                    return true;
                }
                return SelectedSetting.Revert();
            }, "Reverted", "Revert failed");
        }

        private void RunOnSetting(Func<bool> action, string okText, string failText)
        {
            if (SelectedSetting == null)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                lblStatus.Text = action() ? okText : failText;
            }
            catch (Exception ex)
            {
                lblStatus.Text = failText;
                ExceptionDialog.ShowDialog(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            foreach (Control c in tabs.SelectedTab.Controls)
            {
                var grid = c as PropertyGrid;
                if (grid != null)
                    grid.Refresh();
            }
        }

        #endregion
    }
}
