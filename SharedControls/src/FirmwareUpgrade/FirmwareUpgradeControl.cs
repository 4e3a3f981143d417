/*
 * Provides a Windows Forms panel for upgrading device firmware. An operator picks devices from a
 * network map, assigns a firmware file to each product ID, then starts, watches and aborts the
 * upgrade. One FirmwareUpgradeData instance is shared by the network grid and the firmware grid.
 * The network grid lists OLTs, their EPON ports and ONUs with a live status column, and the
 * firmware grid holds one editable file path per product ID. Setting NetworkMap rebuilds both
 * grids, and a selection change in the network grid rebuilds the firmware grid. During an upgrade
 * a background thread polls the data and repaints the status column until IsUpgrading turns false,
 * then re-enables the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using SourceGrid;
using Ixnedex.Utils.Internal;
using Ixnedex.Utils.Interfaces;
using Ixnedex.Utils.SettingsSavers;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using DevAge.Drawing;
using System.Linq;
using Utilities;
using TkfHeader = Ixnedex.Utils.Internal.TkfHeader;
using Models = SourceGrid.Cells.Models;
using Views = SourceGrid.Cells.Views;
using Editors = SourceGrid.Cells.Editors;

namespace SharedControls.FirmwareUpgrade
{
	/// <summary>
	/// A NetworkMap must be assigned before the grids show any device rows. The Pick Version
	/// handlers call FirmwareFileGetter members directly, and the button that raises them is only
	/// made visible when a getter is set.
	/// </summary>
	public class FirmwareUpgradeControl : UserControl
	{
		/// <summary>
		/// Holds the state that both grids and every handler share. Its StatusChanged and
		/// FirmwareFilesChanged events drive the repaints.
		/// </summary>
		FirmwareUpgradeData data = new FirmwareUpgradeData();
		NetworkGrid gridNetwork;
		FirmwareGrid gridFirmware;
		/// <summary>
		/// Set by the "Show All Entries" item. While it is true, the version menu widens the
		/// getter's MaximumAge as it builds the categories.
		/// </summary>
		bool showAllFW;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HostNetworkMap NetworkMap
		{
			get { return data.NetworkMap; }
			// The map is stored before either grid is rebuilt because both grids read it back
			// through data.
			set
			{
				data.NetworkMap = value;
				RepopulateNetworkGrid();
				RepopulateFirmwareGrid();
			}
		}

        IFirmwareFileGetter fwFileGetter;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IFirmwareFileGetter FirmwareFileGetter
        {
            get { return fwFileGetter; }
            set
            {
                fwFileGetter = value;
                // The Pick Version button is hidden when the getter is null. This keeps its
                // drop-down handlers from running without a getter.
                tsBtnPickVersion.Visible = fwFileGetter != null;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUpgradeTimeGetter UpgradeTimeGetter
		{
			get { return data.UpgradeTimeGetter; }
			set { data.UpgradeTimeGetter = value; }
		}

		private uint TelbezoPacketSize { get; set; }

		/// <summary>
		/// Raised by the Refresh button. The control does not rescan anything itself, so a handler
		/// can supply a fresh map through the NetworkMap property.
		/// </summary>
		public event EventHandler RefreshNetworkRequested;

		/// <summary>
		/// DataStatusChanged signals this during an upgrade so the polling thread wakes before its
		/// 100 ms timeout. Because it auto-resets, many Sets before one wait still produce only one
		/// refresh.
		/// </summary>
		AutoResetEvent uiUpdateEvent = new AutoResetEvent(false);
		/// <summary>
		/// Holds the polling thread while it runs. The thread sets this back to null itself when
		/// its loop ends.
		/// </summary>
		Thread uiUpdateThread = null;

		private System.ComponentModel.IContainer components = null;
		private Utilities.NoFocusSplitContainer splitMain;
		private System.Windows.Forms.ContextMenuStrip cxtMnuNetwork;
		private System.Windows.Forms.ToolStripMenuItem mnuLoadInfo;
		private System.Windows.Forms.ContextMenuStrip cxtMnuFirmware;
		private System.Windows.Forms.ToolStripMenuItem mnuFirmwareDetails;
		private System.Windows.Forms.Panel pnlNetwork;
		private System.Windows.Forms.Label lblNetwork;
		private System.Windows.Forms.Panel pnlFirmware;
		private System.Windows.Forms.Label lblFirmware;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsBtnUpgrade;
		private System.Windows.Forms.ToolStripButton tsBtnAbort;
		private System.Windows.Forms.ToolStripButton tsBtnRefresh;
		private System.Windows.Forms.ToolStripSplitButton tsBtnReset;
		private System.Windows.Forms.ToolStripMenuItem mnuResetSelected;
		private System.Windows.Forms.ToolStripMenuItem mnuResetAll;
		private System.Windows.Forms.ToolStripDropDownButton tsBtnPickVersion;
		private System.Windows.Forms.ToolStripMenuItem mnuNetworkSelectAll;
		private System.Windows.Forms.ToolStripMenuItem mnuResetUpgraded;
		private System.Windows.Forms.ToolStripDropDownButton tsBtnOptions;
		private System.Windows.Forms.ToolStripMenuItem mnuPreserveOnuPersMacs;
		private System.Windows.Forms.ToolStripMenuItem upgradeParametersToolStripMenuItem;

		/// <summary>
		/// InitializeComponent must run first because the grid setup adds the grids to pnlNetwork
		/// and pnlFirmware, which are created there.
		/// </summary>
		public FirmwareUpgradeControl()
		{
			InitializeComponent();

			data.StatusChanged += new EventHandler(DataStatusChanged);
			data.FirmwareFilesChanged += new EventHandler(DataFirmwareFilesChanged);

			InitializeNetworkGrid();
			InitializeFirmwareGrid();
		}

		protected virtual void OnRefreshNetworkRequested(EventArgs e)
		{
			if (RefreshNetworkRequested != null)
				RefreshNetworkRequested(this, e);
		}

		#region Private Methods
		/// <summary>
		/// Hooking SelectionChanged lets the firmware grid and the status column follow whatever
		/// the operator selects.
		/// </summary>
		private void InitializeNetworkGrid()
		{
			gridNetwork = new NetworkGrid(data);
			gridNetwork.BackColor = SystemColors.Window;
			gridNetwork.Dock = DockStyle.Fill;
			pnlNetwork.Controls.Add(gridNetwork);

			gridNetwork.Selection.SelectionChanged += NetworkGridSelectionChanged;
		}

		private void InitializeFirmwareGrid()
		{
			gridFirmware = new FirmwareGrid(data);
			gridFirmware.BackColor = SystemColors.Window;
			gridFirmware.Dock = DockStyle.Fill;
			pnlFirmware.Controls.Add(gridFirmware);
		}

		/// <summary>
		/// Marshals to the UI thread because the polling thread calls this. Invoke is synchronous,
		/// so the polling thread blocks until the status column has been invalidated.
		/// </summary>
		private void UpdateNetworkGridStatus()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateNetworkGridStatus));
				return;
			}

			gridNetwork.RefreshStatus();
		}

		/// <summary>
		/// This has no InvokeRequired guard, so it touches the grid on whichever thread raises
		/// FirmwareFilesChanged.
		/// </summary>
		private void UpdateFirmwareGridFiles()
		{
			gridFirmware.AutoSizeCells();
			gridFirmware.Columns.StretchToFit();
		}

		private void RepopulateNetworkGrid()
		{
			gridNetwork.Repopulate();
		}

		private void RepopulateFirmwareGrid()
		{
			gridFirmware.Repopulate();
		}

		/// <summary>
		/// The firmware grid is rebuilt from scratch on every selection change, then the status
		/// column is repainted from a new status snapshot.
		/// </summary>
		private void NetworkGridSelectionChanged(object sender, RangeRegionChangedEventArgs e)
		{
			RepopulateFirmwareGrid();
			UpdateNetworkGridStatus();
		}

		/// <summary>
		/// Selecting everything on load makes the initial firmware rows and status reflect the
		/// whole network.
		/// </summary>
		private void FirmwareUpgradeControl_Load(object sender, EventArgs e)
		{
			gridNetwork.SelectAll();
		}

		/// <summary>
		/// Clicking the main part of the split button does the same as its "Reset Selected" item.
		/// </summary>
		private void tsBtnReset_ButtonClick(object sender, EventArgs e)
		{
			mnuResetSelected.PerformClick();
		}

		private void mnuResetSelected_Click(object sender, EventArgs e)
		{
			data.ResetDevices(gridNetwork.GetSelectedDevices());
		}

		private void mnuResetAll_Click(object sender, EventArgs e)
		{
			data.ResetAllDevices();
		}

		/// <summary>
		/// Resets only the devices whose status process is UpgradeSucceeded. GetAllCompletedDevices
		/// reads that from a single status snapshot.
		/// </summary>
		private void mnuResetUpgraded_Click(object sender, EventArgs e)
		{
			data.ResetDevices(GetAllCompletedDevices());
		}

		private void mnuNetworkSelectAll_Click(object sender, EventArgs e)
		{
			gridNetwork.SelectAll();
		}

		/// <summary>
		/// RangeToSize(CompleteRange) gives the pixel size of all rows and columns, so the popup
		/// fits the whole table. It opens at the mouse pointer.
		/// </summary>
		private void mnuLoadInfo_Click(object sender, EventArgs e)
		{
			LoadInfoGrid loadGrid = new LoadInfoGrid(gridNetwork.GetSelectedDevices());
			loadGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			loadGrid.ClientSize = loadGrid.RangeToSize(loadGrid.CompleteRange);

			PopupControl.Popup popup = new PopupControl.Popup(loadGrid);
			popup.Show(Cursor.Position);
		}

		/// <summary>
		/// The controls are disabled before the upgrade starts so the selection cannot change under
		/// it. The polling thread starts after StartUpgrade because its loop ends as soon as
		/// IsUpgrading reads false.
		/// </summary>
		private void tsBtnUpgrade_Click(object sender, EventArgs e)
		{
			UpdateUIForStartUpgrade();
			data.StartUpgrade(gridNetwork.GetSelectedDevices());
			SpawnUIUpdateThread();
		}

		/// <summary>
		/// This is a lazy iterator. The status snapshot is taken when enumeration begins, not when
		/// the method is called.
		/// </summary>
		private IEnumerable<NetworkMapDevice> GetAllCompletedDevices()
		{
			FirmwareUpgradeData.IAllDeviceStatus allStatus = data.GetAllDeviceStatus();
			foreach (NetworkMapDevice device in data.GetAllDevices())
				if (allStatus.GetStatus(device).Process == FirmwareUpgradeData.DeviceStatusProcess.UpgradeSucceeded)
					yield return device;
		}

		/// <summary>
		/// As a background thread it does not keep the process alive if the application exits
		/// mid-upgrade.
		/// </summary>
		private void SpawnUIUpdateThread()
		{
			uiUpdateThread = new Thread(new ThreadStart(UIUpdateThreadMain));
			uiUpdateThread.IsBackground = true;
			uiUpdateThread.Name = "Firmware Upgrader UI Update";
			uiUpdateThread.Start();
		}

		/// <summary>
		/// Each pass waits up to 100 ms, or less if a status change signals the event, and then
		/// repaints the status column. The UI is restored only after the loop exits.
		/// </summary>
		private void UIUpdateThreadMain()
		{
			while (data.IsUpgrading)
			{
				uiUpdateEvent.WaitOne(100);
				UpdateNetworkGridStatus();
			}

			UpdateUIForFinishUpgrade();
			uiUpdateThread = null;
		}

		/// <summary>
		/// During an upgrade the repaint is handed to the polling thread, which merges bursts of
		/// changes into one refresh. Outside an upgrade the column is repainted directly.
		/// </summary>
		private void DataStatusChanged(object sender, EventArgs e)
		{
			if (data.IsUpgrading)
			{
				uiUpdateEvent.Set();
				return;
			}

			UpdateNetworkGridStatus();
		}

		private void DataFirmwareFilesChanged(object sender, EventArgs e)
		{
			UpdateFirmwareGridFiles();
		}

		/// <summary>
		/// The controls are re-enabled at once. If the polling thread is still running, it calls
		/// UpdateUIForFinishUpgrade again when IsUpgrading turns false, which sets the same values
		/// a second time.
		/// </summary>
		private void tsBtnAbort_Click(object sender, EventArgs e)
		{
			data.AbortUpgrade();
			UpdateNetworkGridStatus();
			UpdateUIForFinishUpgrade();
		}

		/// <summary>
		/// The guard lets this run correctly from any thread by re-invoking itself on the UI
		/// thread.
		/// </summary>
		private void UpdateUIForStartUpgrade()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateUIForStartUpgrade));
				return;
			}

			tsBtnUpgrade.Visible = false;
			tsBtnAbort.Visible = true;
			gridNetwork.Enabled = false;
			gridFirmware.Enabled = false;
			tsBtnPickVersion.Enabled = false;
			tsBtnRefresh.Enabled = false;
			tsBtnReset.Enabled = false;
			tsBtnOptions.Enabled = false;
		}

		private void UpdateUIForFinishUpgrade()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateUIForFinishUpgrade));
				return;
			}

			tsBtnAbort.Visible = false;
			tsBtnUpgrade.Visible = true;
			gridNetwork.Enabled = true;
			gridFirmware.Enabled = true;
			tsBtnPickVersion.Enabled = true;
			tsBtnRefresh.Enabled = true;
			tsBtnReset.Enabled = true;
			tsBtnOptions.Enabled = true;
		}

		private void tsBtnRefresh_Click(object sender, EventArgs e)
		{
			OnRefreshNetworkRequested(EventArgs.Empty);
		}

		/// <summary>
		/// The menu is rebuilt each time it opens. When showAllFW is set, MaximumAge becomes 365000
		/// days (roughly a thousand years) while the categories are fetched, and the old value is
		/// restored before the handler returns.
		/// </summary>
		private void tsBtnPickVersion_DropDownOpening(object sender, EventArgs e)
		{
			TimeSpan oldMaximumAge = FirmwareFileGetter.MaximumAge;
			if (showAllFW)
				FirmwareFileGetter.MaximumAge = new TimeSpan(365000, 0, 0, 0, 0);

			tsBtnPickVersion.DropDownItems.Clear();
			foreach (ToolStripMenuItem categoryItem in GetCategoryMenuItems())
				tsBtnPickVersion.DropDownItems.Add(categoryItem);

			ToolStripMenuItem mnuShowAll = new ToolStripMenuItem("Show All Entries");
			mnuShowAll.Checked = showAllFW;
			mnuShowAll.Click += (clickSender, clickArgs) => ShowAllFirmwareFilesMenu();
			tsBtnPickVersion.DropDownItems.Add(new ToolStripSeparator());
			tsBtnPickVersion.DropDownItems.Add(mnuShowAll);

			FirmwareFileGetter.MaximumAge = oldMaximumAge;
		}

		/// <summary>
		/// Reopening the drop-down fires DropDownOpening again, which rebuilds the menu using the
		/// flipped flag.
		/// </summary>
		private void ShowAllFirmwareFilesMenu()
		{
			showAllFW = !showAllFW;
			tsBtnPickVersion.ShowDropDown();
		}

		/// <summary>
		/// Each category gets a "Loading..." child so it shows a submenu arrow. The real versions
		/// are fetched only when that submenu opens, and the Tag carries the category to that
		/// handler.
		/// </summary>
		private IEnumerable<ToolStripMenuItem> GetCategoryMenuItems()
		{
			foreach (IFirmwareFileCategory cat in FirmwareFileGetter.GetCategories())
			{
				ToolStripMenuItem itm = new ToolStripMenuItem(cat.Name);
				itm.Tag = cat;
				itm.DropDownItems.Add("Loading...");
				itm.DropDownOpening += new EventHandler(FirmwareCategoryItemDropDownOpening);
				yield return itm;
			}
		}

		/// <summary>
		/// All versions are collected into a list before Clear. The placeholder is therefore
		/// removed only after enumeration finishes, and every opening queries the category again.
		/// </summary>
		private void FirmwareCategoryItemDropDownOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem categoryItem = (ToolStripMenuItem)sender;
			IFirmwareFileCategory category = (IFirmwareFileCategory)categoryItem.Tag;
			List<ToolStripMenuItem> versionItems = new List<ToolStripMenuItem>(GetVersionMenuItems(category));
			categoryItem.DropDownItems.Clear();
			categoryItem.DropDownItems.AddRange(versionItems.ToArray());
		}

		private IEnumerable<ToolStripMenuItem> GetVersionMenuItems(IFirmwareFileCategory category)
		{
			foreach (IFirmwareFileVersion ver in category.GetVersions())
			{
				ToolStripMenuItem itm = new ToolStripMenuItem(ver.Name);
				itm.Tag = ver;
				itm.Click += new EventHandler(FirmwareMenuItemClicked);
				yield return itm;
			}
		}

		/// <summary>
		/// After the chosen version's files are applied, the selection changes to exactly the rows
		/// whose status has become WillUpgrade.
		/// </summary>
		private void FirmwareMenuItemClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem versionItem = (ToolStripMenuItem)sender;
			IFirmwareFileVersion version = (IFirmwareFileVersion)versionItem.Tag;
			data.SetFirmwareFiles(version);
			gridNetwork.SelectAllWithProperFirmware();
		}

		/// <summary>
		/// The flag is toggled first and the check mark is then copied from it, so the two cannot
		/// drift apart. The warning appears only when the option is turned on.
		/// </summary>
		private void mnuPreserveOnuPersMacs_Click(object sender, EventArgs e)
		{
			data.PreserveOnuPersMacs = !data.PreserveOnuPersMacs;
			mnuPreserveOnuPersMacs.Checked = data.PreserveOnuPersMacs;
			if (data.PreserveOnuPersMacs)
			{
				MessageBox.Show
					(
						this,
						"Warning: While the Preserve ONU Personality MACs option is active, parallel upgrade is disabled and legacy upgrade messages will be used.",
						"Warning: Parallel Upgrade Disabled",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation
					);
			}
		}

		/// <summary>
		/// The packet size is stored only when the dialog returns OK. Cancelling leaves
		/// data.TelbezoPacketSize unchanged.
		/// </summary>
		private void upgradeParametersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TelbezoUpgradeParametersForm form = new TelbezoUpgradeParametersForm();
			if (form.ShowDialog() == DialogResult.OK)
				data.TelbezoPacketSize = form.TelbezoPacketSize;
			form.Close();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitMain = new Utilities.NoFocusSplitContainer();
			this.pnlNetwork = new System.Windows.Forms.Panel();
			this.cxtMnuNetwork = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuNetworkSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLoadInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.lblNetwork = new System.Windows.Forms.Label();
			this.pnlFirmware = new System.Windows.Forms.Panel();
			this.lblFirmware = new System.Windows.Forms.Label();
			this.cxtMnuFirmware = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuFirmwareDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsBtnUpgrade = new System.Windows.Forms.ToolStripButton();
			this.tsBtnAbort = new System.Windows.Forms.ToolStripButton();
			this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsBtnReset = new System.Windows.Forms.ToolStripSplitButton();
			this.mnuResetSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuResetAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuResetUpgraded = new System.Windows.Forms.ToolStripMenuItem();
			this.tsBtnPickVersion = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsBtnOptions = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuPreserveOnuPersMacs = new System.Windows.Forms.ToolStripMenuItem();
			this.upgradeParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.cxtMnuNetwork.SuspendLayout();
			this.cxtMnuFirmware.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Location = new System.Drawing.Point(0, 28);
			this.splitMain.Name = "splitMain";
			this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitMain.Panel1
			// 
			this.splitMain.Panel1.BackColor = System.Drawing.SystemColors.Highlight;
			this.splitMain.Panel1.Controls.Add(this.pnlNetwork);
			this.splitMain.Panel1.Controls.Add(this.lblNetwork);
			this.splitMain.Panel1.Padding = new System.Windows.Forms.Padding(1);
			// 
			// splitMain.Panel2
			// 
			this.splitMain.Panel2.BackColor = System.Drawing.SystemColors.Highlight;
			this.splitMain.Panel2.Controls.Add(this.pnlFirmware);
			this.splitMain.Panel2.Controls.Add(this.lblFirmware);
			this.splitMain.Panel2.Padding = new System.Windows.Forms.Padding(1);
			this.splitMain.Size = new System.Drawing.Size(602, 361);
			this.splitMain.SplitterDistance = 200;
			this.splitMain.TabIndex = 0;
			// 
			// pnlNetwork
			// 
			this.pnlNetwork.ContextMenuStrip = this.cxtMnuNetwork;
			this.pnlNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlNetwork.Location = new System.Drawing.Point(1, 20);
			this.pnlNetwork.Name = "pnlNetwork";
			this.pnlNetwork.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.pnlNetwork.Size = new System.Drawing.Size(600, 179);
			this.pnlNetwork.TabIndex = 1;
			// 
			// cxtMnuNetwork
			// 
			this.cxtMnuNetwork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuNetworkSelectAll,
				this.mnuLoadInfo});
			this.cxtMnuNetwork.Name = "cxtMnuNetwork";
			this.cxtMnuNetwork.Size = new System.Drawing.Size(227, 48);
			// 
			// mnuNetworkSelectAll
			// 
			this.mnuNetworkSelectAll.Name = "mnuNetworkSelectAll";
			this.mnuNetworkSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			this.mnuNetworkSelectAll.Size = new System.Drawing.Size(226, 22);
			this.mnuNetworkSelectAll.Text = "Select &All";
			this.mnuNetworkSelectAll.Click += new System.EventHandler(this.mnuNetworkSelectAll_Click);
			// 
			// mnuLoadInfo
			// 
			this.mnuLoadInfo.Image = SharedControls.Properties.Resources.application_form_magnify;
			this.mnuLoadInfo.Name = "mnuLoadInfo";
			this.mnuLoadInfo.Size = new System.Drawing.Size(226, 22);
			this.mnuLoadInfo.Text = "Show Selected Load &Info...";
			this.mnuLoadInfo.Click += new System.EventHandler(this.mnuLoadInfo_Click);
			// 
			// lblNetwork
			// 
			this.lblNetwork.BackColor = System.Drawing.SystemColors.Info;
			this.lblNetwork.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNetwork.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNetwork.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblNetwork.Location = new System.Drawing.Point(1, 1);
			this.lblNetwork.Name = "lblNetwork";
			this.lblNetwork.Size = new System.Drawing.Size(600, 19);
			this.lblNetwork.TabIndex = 0;
			this.lblNetwork.Text = "Network";
			this.lblNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlFirmware
			// 
			this.pnlFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFirmware.Location = new System.Drawing.Point(1, 20);
			this.pnlFirmware.Name = "pnlFirmware";
			this.pnlFirmware.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.pnlFirmware.Size = new System.Drawing.Size(600, 136);
			this.pnlFirmware.TabIndex = 3;
			// 
			// lblFirmware
			// 
			this.lblFirmware.BackColor = System.Drawing.SystemColors.Info;
			this.lblFirmware.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFirmware.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblFirmware.Location = new System.Drawing.Point(1, 1);
			this.lblFirmware.Name = "lblFirmware";
			this.lblFirmware.Size = new System.Drawing.Size(600, 19);
			this.lblFirmware.TabIndex = 2;
			this.lblFirmware.Text = "Firmware";
			this.lblFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cxtMnuFirmware
			// 
			this.cxtMnuFirmware.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFirmwareDetails});
			this.cxtMnuFirmware.Name = "cxtMnuNetwork";
			this.cxtMnuFirmware.Size = new System.Drawing.Size(245, 26);
			// 
			// mnuFirmwareDetails
			// 
			this.mnuFirmwareDetails.Image = SharedControls.Properties.Resources.application_form_magnify;
			this.mnuFirmwareDetails.Name = "mnuFirmwareDetails";
			this.mnuFirmwareDetails.Size = new System.Drawing.Size(244, 22);
			this.mnuFirmwareDetails.Text = "Show Firmware File &Details...";
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.tsMain);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(602, 28);
			this.pnlTop.TabIndex = 0;
			// 
			// tsMain
			// 
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsBtnUpgrade,
				this.tsBtnAbort,
				this.tsBtnRefresh,
				this.tsBtnReset,
				this.tsBtnPickVersion,
				this.tsBtnOptions});
			this.tsMain.Location = new System.Drawing.Point(0, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(602, 25);
			this.tsMain.TabIndex = 1;
			this.tsMain.Text = "tsMain";
			// 
			// tsBtnUpgrade
			// 
			this.tsBtnUpgrade.Image = SharedControls.Properties.Resources.tick;
			this.tsBtnUpgrade.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnUpgrade.Name = "tsBtnUpgrade";
			this.tsBtnUpgrade.Size = new System.Drawing.Size(121, 22);
			this.tsBtnUpgrade.Text = "Upgrade Selected";
			this.tsBtnUpgrade.Click += new System.EventHandler(this.tsBtnUpgrade_Click);
			// 
			// tsBtnAbort
			// 
			this.tsBtnAbort.Image = SharedControls.Properties.Resources.cancel;
			this.tsBtnAbort.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnAbort.Name = "tsBtnAbort";
			this.tsBtnAbort.Size = new System.Drawing.Size(55, 22);
			this.tsBtnAbort.Text = "Abort";
			this.tsBtnAbort.Visible = false;
			this.tsBtnAbort.Click += new System.EventHandler(this.tsBtnAbort_Click);
			// 
			// tsBtnRefresh
			// 
			this.tsBtnRefresh.Image = SharedControls.Properties.Resources.arrow_refresh;
			this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRefresh.Name = "tsBtnRefresh";
			this.tsBtnRefresh.Size = new System.Drawing.Size(115, 22);
			this.tsBtnRefresh.Text = "Refresh Network";
			this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
			// 
			// tsBtnReset
			// 
			this.tsBtnReset.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuResetSelected,
				this.mnuResetAll,
				this.mnuResetUpgraded});
			this.tsBtnReset.Image = SharedControls.Properties.Resources.lightning;
			this.tsBtnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnReset.Name = "tsBtnReset";
			this.tsBtnReset.Size = new System.Drawing.Size(67, 22);
			this.tsBtnReset.Text = "Reset";
			this.tsBtnReset.ButtonClick += new System.EventHandler(this.tsBtnReset_ButtonClick);
			// 
			// mnuResetSelected
			// 
			this.mnuResetSelected.Name = "mnuResetSelected";
			this.mnuResetSelected.Size = new System.Drawing.Size(154, 22);
			this.mnuResetSelected.Text = "Reset &Selected";
			this.mnuResetSelected.Click += new System.EventHandler(this.mnuResetSelected_Click);
			// 
			// mnuResetAll
			// 
			this.mnuResetAll.Name = "mnuResetAll";
			this.mnuResetAll.Size = new System.Drawing.Size(154, 22);
			this.mnuResetAll.Text = "Reset &All";
			this.mnuResetAll.Click += new System.EventHandler(this.mnuResetAll_Click);
			// 
			// mnuResetUpgraded
			// 
			this.mnuResetUpgraded.Name = "mnuResetUpgraded";
			this.mnuResetUpgraded.Size = new System.Drawing.Size(154, 22);
			this.mnuResetUpgraded.Text = "Reset &Upgraded";
			this.mnuResetUpgraded.Click += new System.EventHandler(this.mnuResetUpgraded_Click);
			// 
			// tsBtnPickVersion
			// 
			this.tsBtnPickVersion.Image = SharedControls.Properties.Resources.application_view_list;
			this.tsBtnPickVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnPickVersion.Name = "tsBtnPickVersion";
			this.tsBtnPickVersion.Size = new System.Drawing.Size(106, 22);
			this.tsBtnPickVersion.Text = "Pick Version";
			this.tsBtnPickVersion.Visible = false;
			this.tsBtnPickVersion.DropDownOpening += new System.EventHandler(this.tsBtnPickVersion_DropDownOpening);
			// 
			// tsBtnOptions
			// 
			this.tsBtnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuPreserveOnuPersMacs,
				this.upgradeParametersToolStripMenuItem});
			this.tsBtnOptions.Image = SharedControls.Properties.Resources.wrench;
			this.tsBtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnOptions.Name = "tsBtnOptions";
			this.tsBtnOptions.Size = new System.Drawing.Size(76, 22);
			this.tsBtnOptions.Text = "Options";
			// 
			// mnuPreserveOnuPersMacs
			// 
			this.mnuPreserveOnuPersMacs.Name = "mnuPreserveOnuPersMacs";
			this.mnuPreserveOnuPersMacs.Size = new System.Drawing.Size(364, 22);
			this.mnuPreserveOnuPersMacs.Text = "Preserve ONU MAC Addresses on Personality Upgrade";
			this.mnuPreserveOnuPersMacs.Click += new System.EventHandler(this.mnuPreserveOnuPersMacs_Click);
			// 
			// upgradeParametersToolStripMenuItem
			// 
			this.upgradeParametersToolStripMenuItem.Name = "upgradeParametersToolStripMenuItem";
			this.upgradeParametersToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.upgradeParametersToolStripMenuItem.Text = "Upgrade Parameters";
			this.upgradeParametersToolStripMenuItem.Click += new System.EventHandler(this.upgradeParametersToolStripMenuItem_Click);
			// 
			// FirmwareUpgradeControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.splitMain);
			this.Controls.Add(this.pnlTop);
			this.Name = "FirmwareUpgradeControl";
			this.Size = new System.Drawing.Size(602, 389);
			this.Load += new System.EventHandler(this.FirmwareUpgradeControl_Load);
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.ResumeLayout(false);
			this.cxtMnuNetwork.ResumeLayout(false);
			this.cxtMnuFirmware.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Sorting is turned off because the network grid's row order matters: EPON cells span
		/// their ONU rows and each row's Tag points at its device.
		/// </summary>
		private class SimpleColumnHeader : SourceGrid.Cells.ColumnHeader
		{
			public SimpleColumnHeader(string text)
				: base(text)
			{
				ResizeEnabled = false;
				AutomaticSortEnabled = false;
			}
		}

		/// <summary>
		/// Column 0 holds either an OLT label spanning columns 0–1 or an EPON label spanning its
		/// ONU rows. Column 1 holds ONU labels, then come product ID, app version and status. Every
		/// device row's Tag is its NetworkMapDevice, and row 0 is the fixed header.
		/// </summary>
		class NetworkGrid : SourceGrid.Grid
		{
			public FirmwareUpgradeData Data { get; private set; }
			/// <summary>
			/// Holds one snapshot of all device statuses. StatusCells read it through a closure, so
			/// replacing the snapshot and invalidating column 4 updates them without rebuilding any
			/// cells.
			/// </summary>
			FirmwareUpgradeData.IAllDeviceStatus cachedStatus;

			/// <summary>
			/// Raises the grid-wide span limit so an EPON cell's RowSpan, which equals its ONU
			/// count, can reach 512.
			/// </summary>
			static NetworkGrid()
			{
				SourceGrid.Grid.MaxSpan = 512;
			}

			public NetworkGrid(FirmwareUpgradeData data)
			{
				Data = data;

				ColumnsCount = 5;
				RowsCount = 1;
				FixedRows = 1;

				AutoStretchColumnsToFitWidth = true;

				// The "Device" header spans columns 0 and 1, matching the OLT and ONU label
				// columns beneath it.
				this[0, 0] = new SimpleColumnHeader("Device");
				this[0, 0].ColumnSpan = 2;
				this[0, 2] = new SimpleColumnHeader("ID");
				this[0, 3] = new SimpleColumnHeader("App");
				this[0, 4] = new SimpleColumnHeader("Status");

				this.Columns[0].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;
				this.Columns[1].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;
				this.Columns[2].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;
				this.Columns[3].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;
				this.Columns[4].AutoSizeMode = SourceGrid.AutoSizeMode.Default;


				// The selection border is made invisible, and the focus color matches the
				// selection color so the focused cell does not stand out.
				Selection.Border = new RectangleBorder(new BorderLine(Color.Transparent, 0));
				Selection.FocusBackColor = Selection.BackColor;
				Selection.SelectionChanged += Selection_SelectionChanged;

				CustomEvents ce = new CustomEvents();
				// When the Control key is held, focus moves to row 0, the fixed header row.
				ce.KeyDown += (sender, e) =>
				{
					if (e.Control)
						Selection.FocusRow(0);
				};
				Controller.AddController(ce);
			}

			/// <summary>
			/// Only column 4 of rows 1 to the last row is selected, and Selection_SelectionChanged
			/// widens that to whole device rows. For example, with three devices RowsCount is 4 and
			/// the range is (1,4)–(3,4).
			/// </summary>
			public void SelectAll()
			{
				Selection.ResetSelection(false);
				Selection.SelectRange(new Range(1, ColumnsCount - 1, RowsCount - 1, ColumnsCount - 1), true);
			}

			/// <summary>
			/// One cell in column 1 is selected per WillUpgrade row, and the selection handler
			/// widens it to the full row. On OLT rows that position falls inside the OLT cell's
			/// two-column span.
			/// </summary>
			public void SelectAllWithProperFirmware()
			{
				FirmwareUpgradeData.IAllDeviceStatus allStatus = Data.GetAllDeviceStatus();

				Selection.ResetSelection(false);

				for (int row = 1; row < RowsCount; row++)
				{
					NetworkMapDevice device = (NetworkMapDevice)Rows[row].Tag;
					FirmwareUpgradeData.DeviceStatus status = allStatus.GetStatus(device);
					if (status.Process == FirmwareUpgradeData.DeviceStatusProcess.WillUpgrade)
						Selection.SelectCell(new Position(row, 1), true);

				}
			}

			#region Selection
			public IEnumerable<NetworkMapDevice> GetSelectedDevices()
			{
				for (int row = 1; row < RowsCount; row++)
					if (Selection.IsSelectedRow(row))
						yield return (NetworkMapDevice)Rows[row].Tag;
			}

			/// <summary>
			/// Product IDs are de-duplicated and returned in ascending order. For example, 0x1234,
			/// 0x0100 and 0x1234 become [0x0100, 0x1234].
			/// </summary>
			public List<ushort> GetSelectedProductIDs()
			{
				HashSet<ushort> prodIDs = new HashSet<ushort>();

				foreach (NetworkMapDevice device in GetSelectedDevices())
					prodIDs.Add(device.ProductID);

				List<ushort> prodIDList = new List<ushort>();
				prodIDList.AddRange(prodIDs);
				prodIDList.Sort();
				return prodIDList;
			}

			/// <summary>
			/// Keeps only the ranges that really ended up selected or deselected, then reapplies
			/// the change to whole rows. ONU rows start at column 1 and have column 0 deselected,
			/// because there that column belongs to the EPON cell shared by several ONUs. OLT and
			/// header rows start at column 0.
			/// </summary>
			private void Selection_SelectionChanged(object sender, RangeRegionChangedEventArgs e)
			{
				RangeRegion addedRegion = new RangeRegion();
				RangeRegion removedRegion = new RangeRegion();

				if (e.AddedRange != null)
					foreach (Range range in e.AddedRange)
						if (Selection.IsSelectedRange(range))
							addedRegion.Add(range);

				if (e.RemovedRange != null)
					foreach (Range range in e.RemovedRange)
						if (!Selection.IsSelectedRange(range))
							removedRegion.Add(range);

				HashSet<int> addedRows = new HashSet<int>();
				HashSet<int> removedRows = new HashSet<int>();
				foreach (int row in addedRegion.GetRowsIndex())
					addedRows.Add(row);
				foreach (int row in removedRegion.GetRowsIndex())
					removedRows.Add(row);

				for (int row = 0; row < RowsCount; row++)
				{
					int firstColumn = 0;
					if (Rows[row].Tag is NetworkMapOnu)
					{
						firstColumn = 1;
						Selection.SelectCell(new Position(row, 0), false);
					}

					Range rowRange = new Range(row, firstColumn, row, ColumnsCount - 1);
					if (addedRows.Contains(row))
						Selection.SelectRange(rowRange, true);
					if (removedRows.Contains(row))
						Selection.SelectRange(rowRange, false);
				}
			}
			#endregion

			/// <summary>
			/// The status cache is reloaded and the selection cleared before RowsCount changes.
			/// EPONs add no rows: each EPON cell sits in column 0 of its first ONU row. For
			/// example, one OLT with EPONs of 3 and 2 ONUs gives 7 rows, with EPON cells at (2,0)
			/// spanning 3 and (5,0) spanning 2. With a null map only the header row remains.
			/// </summary>
			public void Repopulate()
			{
				ReloadStatusCache();
				Selection.ResetSelection(false);
				RowsCount = 1 + GetTotalNumDevices(Data.NetworkMap == null ? null : Data.NetworkMap.Network);
				if (Data.NetworkMap == null)
					return;

				int row = 1;
				foreach (NetworkMapOlt olt in Data.NetworkMap.Network.Olts)
				{
					this[row, 0] = new OltCell(olt);
					this[row, 2] = new ProductIDCell(olt);
					this[row, 3] = new AppVersionCell(olt);
					// The lambda reads the cachedStatus field when it runs, so this cell sees
					// every later snapshot from ReloadStatusCache.
					this[row, 4] = new StatusCell(olt, () => cachedStatus);
					Rows[row].Tag = olt;
					row++;

					foreach (NetworkMapEpon epon in olt.Epons)
					{
						this[row, 0] = new EponCell(epon);

						foreach (NetworkMapOnu onu in epon.Onus)
						{
							this[row, 1] = new OnuCell(onu);
							this[row, 2] = new ProductIDCell(onu);
							this[row, 3] = new AppVersionCell(onu);
							this[row, 4] = new StatusCell(onu, () => cachedStatus);
							Rows[row].Tag = onu;
							row++;
						}
					}
				}

				this.AutoSizeCells();
				Columns.StretchToFit();
			}

			/// <summary>
			/// Counts OLTs plus ONUs, the devices that each take a row. EPONs are walked only to
			/// reach their ONUs.
			/// </summary>
			int GetTotalNumDevices(NetworkMap netMap)
			{
				if (netMap == null)
					return 0;

				int n = netMap.Olts.Count;
				foreach (NetworkMapOlt olt in netMap.Olts)
					foreach (NetworkMapEpon epon in olt.Epons)
						n += epon.Onus.Count;
				return n;
			}

			public void RefreshStatus()
			{
				ReloadStatusCache();
				// Don't have to re-fetch all the cell info - only the status changes
				InvalidateRange(new Range(1, 4, RowsCount - 1, 4));
			}

			private void ReloadStatusCache ()
			{
				cachedStatus = Data.GetAllDeviceStatus();
			}

			#region Cells
			/// <summary>
			/// The value model calls GetValue on every read, so each repaint shows the device's
			/// current data. SetValue throws, which makes these cells read-only.
			/// </summary>
			abstract class NetworkGridCell : Cell
			{
				public NetworkGridCell()
				{
					Model.ValueModel = new NetworkGridCellModel();
				}

				protected abstract string GetValue();

				class NetworkGridCellModel : Models.IValueModel
				{
					public object GetValue(CellContext cellContext)
					{
						return ((NetworkGridCell)cellContext.Cell).GetValue();
					}

					public void SetValue(CellContext cellContext, object value)
					{
						throw new NotSupportedException();
					}
				}
			}

			abstract class NetworkGridDeviceCell : NetworkGridCell
			{
				public NetworkMapDevice Device { get; private set; }

				public NetworkGridDeviceCell(NetworkMapDevice device)
				{
					Device = device;
				}
			}

			/// <summary>
			/// An OLT has no EPON column, so its label covers columns 0 and 1.
			/// </summary>
			class OltCell : NetworkGridDeviceCell
			{
				public OltCell(NetworkMapOlt olt)
					: base(olt)
				{
					ColumnSpan = 2;
				}

				protected override string GetValue()
				{
					return String.Format("OLT {0}", Device.Mac);
				}
			}

			/// <summary>
			/// Shows the PON port on two lines, right-aligned, across all of its ONU rows. The EPON
			/// label itself cannot be selected; clicking it selects the ONU rows it spans instead.
			/// </summary>
			class EponCell : NetworkGridCell
			{
				public NetworkMapEpon Epon { get; private set; }

				public EponCell(NetworkMapEpon epon)
				{
					Epon = epon;
					// The view is cloned before its alignment changes, so other cells sharing the
					// default view keep their alignment.
					View = (Views.IView)((ICloneable)View).Clone();
					View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
					RowSpan = epon.Onus.Count;
					AddController(Unselectable.Default);

					CustomEvents ce = new CustomEvents();
					ce.Click += controller_Click;
					AddController(ce);
				}

				protected override string GetValue()
				{
					return String.Format("PON{0}{1}", Environment.NewLine, Epon.EponPort);
				}
				
				/// <summary>
				/// Replaces the selection with the rows this cell spans, from column 1 to the last
				/// column. An EPON at row 5 with RowSpan 2 selects rows 5–6, columns 1–4.
				/// </summary>
				private void controller_Click(object sender, EventArgs e)
				{
					Grid.Selection.ResetSelection(false);
					Grid.Selection.SelectRange
						(
							new Range(Row.Index, 1, Row.Index + RowSpan - 1, Grid.ColumnsCount - 1),
							true
						);
				}
			}

			class OnuCell : NetworkGridDeviceCell
			{
				public OnuCell(NetworkMapOnu onu)
					: base(onu)
				{
				}

				protected override string GetValue()
				{
					return String.Format("ONU {0}", Device.Mac);
				}
			}

			class ProductIDCell : NetworkGridDeviceCell
			{
				public ProductIDCell(NetworkMapDevice device)
					: base(device)
				{
				}

				protected override string GetValue()
				{
					// Formats the ID as four uppercase hex digits, so 0x2A becomes "002A".
					return Device.ProductID.ToString("X4");
				}
			}

			class AppVersionCell : NetworkGridDeviceCell
			{
				public AppVersionCell(NetworkMapDevice device)
					: base(device)
				{
				}

				protected override string GetValue()
				{
					return TkfHeader.VersionToString(Device.LoadInfo.App0Version);
				}
			}

			/// <summary>
			/// Looks up the status through StatusGetter on every read, so the text, colors and
			/// progress bar all follow the current snapshot.
			/// </summary>
			class StatusCell : NetworkGridDeviceCell
			{
				public ValueGetter<FirmwareUpgradeData.IAllDeviceStatus> StatusGetter { get; private set; }

				public StatusCell(NetworkMapDevice device, ValueGetter<FirmwareUpgradeData.IAllDeviceStatus> statusGetter)
					: base(device)
				{
					View = new StatusCellView(this);
					StatusGetter = statusGetter;
				}

				FirmwareUpgradeData.DeviceStatus GetStatus()
				{
					FirmwareUpgradeData.IAllDeviceStatus status = StatusGetter();
					return status.GetStatus(Device);
				}

				protected override string GetValue()
				{
					return GetStatus().StatusString;
				}

				class StatusCellView : Views.Cell
				{
					public StatusCell Cell { get; private set; }

					public StatusCellView(StatusCell cell)
					{
						Cell = cell;
					}

					/// <summary>
					/// The colors are chosen from the status each time the cell is prepared, before
					/// the base view lays out the text.
					/// </summary>
					protected override void PrepareView(CellContext context)
					{
						FirmwareUpgradeData.DeviceStatus status = Cell.GetStatus();

						BackColor = GetBackColorForStatus(status);
						ForeColor = GetForeColorForStatus(status);

						base.PrepareView(context);
					}

					/// <summary>
					/// Draws a progress bar over the background only when 0 &lt; PercentComplete
					/// &lt;= 1. The bar is PercentComplete of the width minus one pixel, so a
					/// 200-pixel cell at 0.25 gets a 49-pixel bar. The gradient spans the full cell
					/// width plus one pixel on each side, and the brush is disposed after filling.
					/// </summary>
					protected override void OnDrawBackground(GraphicsCache graphics, System.Drawing.RectangleF area)
					{
						base.OnDrawBackground(graphics, area);

						FirmwareUpgradeData.DeviceStatus status = Cell.GetStatus();
						if (status.PercentComplete > 0 && status.PercentComplete <= 1)
						{
							Color leftColor = GetLeftGradientColorForStatus(status);
							Color rightColor = GetRightGradientColorForStatus(status);

							using (System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush
								(
									new System.Drawing.Point((int)area.Left - 1, 0),
									new System.Drawing.Point((int)area.Right + 1, 0),
									leftColor,
									rightColor
								))
							{

							System.Drawing.Rectangle rect = new System.Drawing.Rectangle
								(
									(int)area.X,
									(int)area.Y,
									// -1s because we're drawing evenly-sided rectangles, that don't blur together
									(int)(status.PercentComplete * area.Width) - 1,
									(int)area.Height - 1
								);

							graphics.Graphics.FillRectangle(brush, rect);
							}
						}
					}

					/// <summary>
					/// Succeeded, failed and will-upgrade-with-warning rows get tinted backgrounds.
					/// Both active phases, Transferring and WritingFlash, use dark gray, and every
					/// other process keeps the view's default.
					/// </summary>
					static Color GetBackColorForStatus(FirmwareUpgradeData.DeviceStatus status)
					{
						switch (status.Process)
						{
							case FirmwareUpgradeData.DeviceStatusProcess.UpgradeSucceeded:
								return Color.FromArgb(180, 180, 255);
							case FirmwareUpgradeData.DeviceStatusProcess.UpgradeFailed:
								return Color.FromArgb(255, 180, 180);
							case FirmwareUpgradeData.DeviceStatusProcess.WillUpgradeWithWarning:
								return Color.FromArgb(255, 246, 230);
							case FirmwareUpgradeData.DeviceStatusProcess.Transferring:
							case FirmwareUpgradeData.DeviceStatusProcess.WritingFlash:
								return Color.DarkGray;
							default:
								return DefaultBackColor;
						}
					}

					/// <summary>
					/// Devices that will not be upgraded, or are not upgrading, are drawn in gray
					/// text.
					/// </summary>
					static Color GetForeColorForStatus(FirmwareUpgradeData.DeviceStatus status)
					{
						switch (status.Process)
						{
							case FirmwareUpgradeData.DeviceStatusProcess.WillNotUpgrade:
							case FirmwareUpgradeData.DeviceStatusProcess.NotUpgrading:
								return SystemColors.GrayText;
						}

						return DefaultForeColor;
					}

					/// <summary>
					/// The left gradient color tells the two active phases apart. Any other process
					/// gets Color.Empty.
					/// </summary>
					static Color GetLeftGradientColorForStatus(FirmwareUpgradeData.DeviceStatus status)
					{
						switch (status.Process)
						{
							case FirmwareUpgradeData.DeviceStatusProcess.Transferring:
								return Color.DarkSeaGreen;
							case FirmwareUpgradeData.DeviceStatusProcess.WritingFlash:
								return Color.Yellow;
							default:
								return Color.Empty;
						}
					}

					static Color GetRightGradientColorForStatus(FirmwareUpgradeData.DeviceStatus status)
					{
						switch (status.Process)
						{
							case FirmwareUpgradeData.DeviceStatusProcess.Transferring:
							case FirmwareUpgradeData.DeviceStatusProcess.WritingFlash:
								return Color.White;
							default:
								return Color.Empty;
						}
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Has one row per product ID from Data.GetAllProductIDs. Each row holds the ID, an
		/// editable firmware path and a Browse button.
		/// </summary>
		class FirmwareGrid : SourceGrid.Grid
		{
			public FirmwareUpgradeData Data { get; private set; }

			public FirmwareGrid(FirmwareUpgradeData data)
			{
				Data = data;

				ColumnsCount = 3;
				RowsCount = 1;
				FixedRows = 1;

				AutoStretchColumnsToFitWidth = true;


				this.Columns[0].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;
				this.Columns[1].AutoSizeMode = SourceGrid.AutoSizeMode.Default;
                this.Columns[2].AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize;

				this[0, 0] = new SimpleColumnHeader("Product ID");
				this[0, 1] = new SimpleColumnHeader("File");
				this[0, 2] = new SimpleColumnHeader("");


				// A transparent, single-cell selection keeps this grid focused on editing paths
				// rather than showing a selection.
				Selection.BackColor = Color.Transparent;
				Selection.Border = new RectangleBorder(new BorderLine(Color.Transparent, 0));
				Selection.FocusBackColor = Selection.BackColor;
				Selection.EnableMultiSelection = false;

				CustomEvents ce = new CustomEvents();
				ce.MouseUp += controller_MouseUp;
				Controller.AddController(ce);
			}

			/// <summary>
			/// The grid is rebuilt wholesale. Each BrowseCell is handed the FirmwareFileCell in its
			/// own row so a browsed path goes through that cell's editor.
			/// </summary>
			public void Repopulate()
			{
				List<ushort> prodIDs = new List<ushort>(Data.GetAllProductIDs());

				RowsCount = 1 + prodIDs.Count;
				int row = 1;
				foreach (ushort prodID in prodIDs)
				{
					this[row, 0] = new ProductIDCell(Data, prodID);
					this[row, 1] = new FirmwareFileCell(Data, prodID);
					this[row, 2] = new BrowseCell((FirmwareFileCell)this[row, 1]);

					row++;
				}

				this.AutoSizeCells();
				Columns.StretchToFit();
			}

			/// <summary>
			/// Right-clicking any non-header cell builds a fresh context menu whose item carries
			/// the clicked cell in its Tag. Clicks outside all cells or on row 0 do nothing.
			/// </summary>
			void controller_MouseUp(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Right)
				{
					Cell cell = this.GetCell(PositionAtPoint(e.Location)) as Cell;
					if (cell != null)
						if (cell.Row.Index > 0)
						{
							ContextMenuStrip cxt = new ContextMenuStrip();

							ToolStripMenuItem mnuDetails = new ToolStripMenuItem("Show Firmware &Details...");
							mnuDetails.Image = SharedControls.Properties.Resources.application_form_magnify;
							mnuDetails.Click += showDetails_Click;
							mnuDetails.Tag = cell;
							cxt.Items.Add(mnuDetails);

							cxt.Show(Cursor.Position);
						}
				}
			}

			/// <summary>
			/// Whichever column was clicked, the product ID comes from that row's column 1 cell. A
			/// null or missing file stops with a message. Otherwise the TKF header description is
			/// shown, with load notes appended only for OLT application loads. Any exception during
			/// reading is shown in an exception dialog.
			/// </summary>
			void showDetails_Click(object sender, EventArgs e)
			{
				ToolStripMenuItem mnuDetails = (ToolStripMenuItem)sender;
				Cell cell = (Cell)mnuDetails.Tag;
				FirmwareFileCell valueCell = (FirmwareFileCell)this[cell.Row.Index, 1];

				FileInfo file = Data.GetFirmwareFile(valueCell.ProductID);
				if (file == null || !file.Exists)
				{
					MessageBox.Show("Firmware file does not exist!");
					return;
				}

				try
				{
                    StringBuilder builder = new StringBuilder();

                    bool isOlt = ProductIDs.Is(valueCell.ProductID, OltProductIDs.C330My | OltProductIDs.C600D | OltProductIDs.C620D | OltProductIDs.C650 | OltProductIDs.C600I);

					using (System.IO.FileStream strm = file.OpenRead())
					{
						TkfHeader header = new TkfHeader();
						header.UnpackAutoEndian(strm);
                        builder.AppendLine(header.GetDescription());

                        if (isOlt && header.LoadType == TkfLoadType.Application)
                        {
                            // The stream is rewound because unpacking the header moved its
                            // position. GetLoadNotes therefore gets the file from its start.
                            strm.Seek(0, System.IO.SeekOrigin.Begin);
                            string loadNotes = LoadNotesGetter.GetLoadNotes(strm);
                            if (loadNotes != null)
                            {
                                builder.AppendLine();
                                builder.AppendLine("Load Notes:");
                                builder.AppendLine(loadNotes);
                            }
                        }

					}

                    ReadOnlyTextDialog.Show("Load Notes", builder.ToString());
				}
				catch (Exception ex)
				{
					ExceptionDialog.ShowDialog(ex);
				}
			}

			class ProductIDCell : Cell
			{
                public FirmwareUpgradeData Data { get; private set; }
                public ushort ProductID { get; private set; }

                public ProductIDCell(FirmwareUpgradeData data, ushort productID)
				{
                    this.Data = data;
					this.ProductID = productID;
					Model.ValueModel = new ProductIDCellModel();
				}

				class ProductIDCellModel : Models.IValueModel
				{
					public object GetValue(CellContext cellContext)
					{
						ProductIDCell cell = (ProductIDCell)cellContext.Cell;
						return String.Format("{0:X4}", cell.ProductID);
					}

					public void SetValue(CellContext cellContext, object value)
					{
						throw new NotSupportedException();
					}
				}
			}

			class FirmwareFileCell : Cell
			{
                /// <summary>
                /// Shown when no file is set. The editor and the model both turn this text back
                /// into null, so it is never stored as a path.
                /// </summary>
                const string NotSelectedString = "(No Firmware Selected -- Will Not Upgrade)";

				public FirmwareUpgradeData Data { get; private set; }
				public ushort ProductID { get; private set; }

				public FirmwareFileCell(FirmwareUpgradeData data, ushort productID)
				{
					this.Data = data;
					this.ProductID = productID;
					Editor = new FirmwareFileCellEditor();
                    this.View = new FirmwareFileCellView();
					Model.ValueModel = new FirmwareFileCellModel();
				}

                class FirmwareFileCellEditor : Editors.TextBox
                {
                    public FirmwareFileCellEditor()
                        : base(typeof(string))
                    {
                    }

                    /// <summary>
                    /// Opening the editor on the placeholder swaps it for the editor's NullString,
                    /// so the placeholder text is not presented for editing.
                    /// </summary>
                    public override void SetEditValue(object editValue)
                    {
                        if ((string)editValue == NotSelectedString)
                            editValue = NullString;
                        base.SetEditValue(editValue);
                    }
                }

                class FirmwareFileCellView : Views.Cell
                {
                    public FirmwareFileCellView()
                    {
                    }

                    /// <summary>
                    /// Text is gray only while no file is set and the cell is not being edited.
                    /// </summary>
                    protected override void PrepareVisualElementText(CellContext context)
                    {
                        base.PrepareVisualElementText(context);
                        FirmwareFileCell cell = (FirmwareFileCell)context.Cell;
                        if (context.IsEditing() || cell.Data.GetFirmwareFile(cell.ProductID) != null)
                            ElementText.ForeColor = DefaultForeColor;
                        else
                            ElementText.ForeColor = SystemColors.GrayText;
                    }
                }

				class FirmwareFileCellModel : Models.IValueModel
				{
					public object GetValue(CellContext cellContext)
					{
						FirmwareFileCell cell = (FirmwareFileCell)cellContext.Cell;
						FileInfo file = cell.Data.GetFirmwareFile(cell.ProductID);
						if (file != null)
							return file.FullName;
						else
                            return NotSelectedString;
					}

					/// <summary>
					/// A non-string value, an empty string or the placeholder clears the file for
					/// this product ID. Any other text becomes a FileInfo without an existence
					/// check.
					/// </summary>
					public void SetValue(CellContext cellContext, object value)
					{
						string valueString = value as string;
                        if (valueString == "" || valueString == NotSelectedString)
							valueString = null;

						FileInfo newFileInfo = valueString == null ? null : new FileInfo(valueString); 

						FirmwareFileCell cell = (FirmwareFileCell)cellContext.Cell;
						cell.Data.SetFirmwareFile(cell.ProductID, newFileInfo);
					}
				}
			}

			class BrowseCell : SourceGrid.Cells.Button
			{
				public FirmwareFileCell FileCell { get; private set; }
				public BrowseCell(FirmwareFileCell fileCell)
					: base("Browse")
				{
					FileCell = fileCell;

					CustomEvents ce = new CustomEvents();
					ce.Click += controller_Click;
					AddController(ce);
				}

				/// <summary>
				/// The dialog starts on the current file if there is one. On OK the path goes
				/// through the file cell's editor, which reaches the same model SetValue that typed
				/// edits use.
				/// </summary>
				void controller_Click(object sender, EventArgs e)
				{
					OpenFileDialog dialog = new OpenFileDialog();
					dialog.Filter = "TKF Files (*.tkf)|*.tkf|All Files (*.*)|*.*";
					FileInfo info = FileCell.Data.GetFirmwareFile(FileCell.ProductID);
					if (info != null)
						dialog.FileName = info.FullName;

					if (dialog.ShowDialog() == DialogResult.OK)
					{
						FileCell.Editor.SetCellValue
							(
								new CellContext(base.Grid, FileCell.Range.Start),
								dialog.FileName
							);
					}
				}
			}
		}

		/// <summary>
		/// A read-only table, selected by whole row, showing each device's boot, personality, app0,
		/// app1 and diag versions, each followed by its CRC.
		/// </summary>
		class LoadInfoGrid : SourceGrid.Grid
		{
			public LoadInfoGrid(IEnumerable<NetworkMapDevice> devices)
			{
				// The devices are copied into a list because their count is needed for RowsCount
				// before they are enumerated.
				List<NetworkMapDevice> devList = new List<NetworkMapDevice>(devices);

				ColumnsCount = 11;
				RowsCount = 1 + devList.Count;
				FixedRows = 1;
				SelectionMode = GridSelectionMode.Row;

				this[0, 0] = new SimpleColumnHeader("Device");
				this[0, 1] = new SimpleColumnHeader("Boot");
				this[0, 2] = new SimpleColumnHeader("CRC");
				this[0, 3] = new SimpleColumnHeader("Pers");
				this[0, 4] = new SimpleColumnHeader("CRC");
				this[0, 5] = new SimpleColumnHeader("App0");
				this[0, 6] = new SimpleColumnHeader("CRC");
				this[0, 7] = new SimpleColumnHeader("App1");
				this[0, 8] = new SimpleColumnHeader("CRC");
				this[0, 9] = new SimpleColumnHeader("Diag");
				this[0, 10] = new SimpleColumnHeader("CRC");

				Populate(devList);
				this.AutoSizeCells();
			}

			void Populate(IEnumerable<NetworkMapDevice> devices)
			{
				int row = 1;
				NetworkMapLoadInfo load;
				foreach (NetworkMapDevice dev in devices)
				{
					load = dev.LoadInfo;

					// The device label is the product ID as four hex digits plus the MAC. The CRCs
					// use eight hex digits, so 0x1F is shown as "0000001F".
					this[row, 0] = new Cell(String.Format("{0:X4}: {1}", dev.ProductID, dev.Mac));
					this[row, 1] = new Cell(TkfHeader.VersionToString(load.BootVersion));
					this[row, 2] = new Cell(load.BootCrc.ToString("X8"));
					this[row, 3] = new Cell(TkfHeader.VersionToString(load.PersVersion));
					this[row, 4] = new Cell(load.PersCrc.ToString("X8"));
					this[row, 5] = new Cell(TkfHeader.VersionToString(load.App0Version));
					this[row, 6] = new Cell(load.App0Crc.ToString("X8"));
					this[row, 7] = new Cell(TkfHeader.VersionToString(load.App1Version));
					this[row, 8] = new Cell(load.App1Crc.ToString("X8"));
					this[row, 9] = new Cell(TkfHeader.VersionToString(load.DiagVersion));
					this[row, 10] = new Cell(load.DiagCrc.ToString("X8"));

					row++;
				}

			}
		}
	}
}
