/*
 * Shows a panel for reading and writing GPIO pins on connected OLT hardware, plus a list of GPIO
 * input change alerts. The left group addresses a pin by port number and direction, and the right
 * group addresses it by a purpose chosen from a combo. Both groups work the same way: each Apply
 * writes through the hardware template and then clicks Refresh, which reads the pin back into the
 * controls. The alert list is rebuilt in full from the state manager's shared GPIO change log
 * whenever that log reports an added entry or a clear, but only between UserViewStarted and
 * UserViewStopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;


using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using OltGpioPurpose = PcHostGui.Templates.OltGpioPurpose;


namespace PcHostGui.Panels.OLT_Panels
{
	public class OltGpioPanel : TemplatedControl
	{
        #region Member Variables
		private System.ComponentModel.IContainer components;
		private GroupBox grpLog;
		private ListView lstLog;
		private Button btnLogClear;
        private ColumnHeader ColumnHeaderTime;
        private ColumnHeader ColumnHeaderGpioPort;
        private ColumnHeader ColumnHeaderNewValue;
		private System.Windows.Forms.GroupBox grpLegacy;
		private System.Windows.Forms.RadioButton radioLegacyOutput;
		private System.Windows.Forms.RadioButton radioLegacyInput;
        private SharedControls.SpinnerWithUnits spinLegacyPort;
		private System.Windows.Forms.Button btnLegacyRefresh;
		private SharedControls.SpinnerWithUnits spinLegacyData;
		private System.Windows.Forms.Label lblLegacyData;
		private System.Windows.Forms.Label lblLegacyDir;
		private System.Windows.Forms.Label lblLegacyPort;
		private System.Windows.Forms.Button btnLegacyApply;
		private System.Windows.Forms.GroupBox grpNew;
		private System.Windows.Forms.Button btnNewRefresh;
		private SharedControls.SpinnerWithUnits spinNewVal;
		private System.Windows.Forms.Label lblNewVal;
		/// <summary>
		/// Label beside the purpose combo.
		/// </summary>
		private System.Windows.Forms.Label c;
		private System.Windows.Forms.Button btnNewApply;
		private System.Windows.Forms.ComboBox comboNewPurpose;
        /// <summary>
        /// Holds every OltGpioPurpose value in enum order and is built only in FinishConstruction.
        /// The purpose-group handlers index it by combo position, so it stays null until
        /// FinishConstruction has run.
        /// </summary>
        private List<OltGpioPurpose> allPurposes;
        private ColumnHeader colTime;
        private ColumnHeader colPort;
        private ColumnHeader colNewVal;
        /// <summary>
        /// Every Apply and Refresh handler first checks that this is non-null and connected, and
        /// does nothing otherwise. Both the template constructor and the Template setter assign it.
        /// </summary>
        private OltIxnedexHardwareTemplate template = null;

        private GpioChangeLogEntry lastEntry = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The components container is disposed only on an explicit dispose; the base call then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out three groups: port-based controls at top left, purpose-based controls at top
		/// right, and the alert list below. Both value spinners range 0 to 1 and show hex. Layout
		/// is suspended so that the many property changes cause a single layout pass at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpLog = new System.Windows.Forms.GroupBox();
            this.lstLog = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colPort = new System.Windows.Forms.ColumnHeader();
            this.colNewVal = new System.Windows.Forms.ColumnHeader();
            this.btnLogClear = new System.Windows.Forms.Button();
            this.ColumnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderGpioPort = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderNewValue = new System.Windows.Forms.ColumnHeader();
            this.grpLegacy = new System.Windows.Forms.GroupBox();
            this.radioLegacyOutput = new System.Windows.Forms.RadioButton();
            this.radioLegacyInput = new System.Windows.Forms.RadioButton();
            this.spinLegacyPort = new SharedControls.SpinnerWithUnits();
            this.btnLegacyRefresh = new System.Windows.Forms.Button();
            this.spinLegacyData = new SharedControls.SpinnerWithUnits();
            this.lblLegacyData = new System.Windows.Forms.Label();
            this.lblLegacyDir = new System.Windows.Forms.Label();
            this.lblLegacyPort = new System.Windows.Forms.Label();
            this.btnLegacyApply = new System.Windows.Forms.Button();
            this.grpNew = new System.Windows.Forms.GroupBox();
            this.comboNewPurpose = new System.Windows.Forms.ComboBox();
            this.btnNewRefresh = new System.Windows.Forms.Button();
            this.spinNewVal = new SharedControls.SpinnerWithUnits();
            this.lblNewVal = new System.Windows.Forms.Label();
            this.c = new System.Windows.Forms.Label();
            this.btnNewApply = new System.Windows.Forms.Button();
            this.grpLog.SuspendLayout();
            this.grpLegacy.SuspendLayout();
            this.grpNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLog
            // 
            this.grpLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLog.Controls.Add(this.lstLog);
            this.grpLog.Controls.Add(this.btnLogClear);
            this.grpLog.Location = new System.Drawing.Point(3, 129);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(482, 194);
            this.grpLog.TabIndex = 2;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "GPIO Input Change Alert Log";
            // 
            // lstLog
            // 
            this.lstLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colPort,
            this.colNewVal});
            this.lstLog.Location = new System.Drawing.Point(8, 16);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(466, 138);
            this.lstLog.TabIndex = 0;
            this.lstLog.UseCompatibleStateImageBehavior = false;
            this.lstLog.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 152;
            // 
            // colPort
            // 
            this.colPort.Text = "GPIO Port";
            this.colPort.Width = 98;
            // 
            // colNewVal
            // 
            this.colNewVal.Text = "New Value";
            this.colNewVal.Width = 115;
            // 
            // btnLogClear
            // 
            this.btnLogClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLogClear.Location = new System.Drawing.Point(8, 162);
            this.btnLogClear.Name = "btnLogClear";
            this.btnLogClear.Size = new System.Drawing.Size(75, 23);
            this.btnLogClear.TabIndex = 1;
            this.btnLogClear.Text = "Clear";
            this.btnLogClear.Click += new System.EventHandler(this.btnLogClear_Click);
            // 
            // ColumnHeaderTime
            // 
            this.ColumnHeaderTime.Text = "Time";
            this.ColumnHeaderTime.Width = 200;
            // 
            // ColumnHeaderGpioPort
            // 
            this.ColumnHeaderGpioPort.Text = "GPIO Port";
            this.ColumnHeaderGpioPort.Width = 75;
            // 
            // ColumnHeaderNewValue
            // 
            this.ColumnHeaderNewValue.Text = "New Value";
            this.ColumnHeaderNewValue.Width = 75;
            // 
            // grpLegacy
            // 
            this.grpLegacy.Controls.Add(this.radioLegacyOutput);
            this.grpLegacy.Controls.Add(this.radioLegacyInput);
            this.grpLegacy.Controls.Add(this.spinLegacyPort);
            this.grpLegacy.Controls.Add(this.btnLegacyRefresh);
            this.grpLegacy.Controls.Add(this.spinLegacyData);
            this.grpLegacy.Controls.Add(this.lblLegacyData);
            this.grpLegacy.Controls.Add(this.lblLegacyDir);
            this.grpLegacy.Controls.Add(this.lblLegacyPort);
            this.grpLegacy.Controls.Add(this.btnLegacyApply);
            this.grpLegacy.Location = new System.Drawing.Point(3, 3);
            this.grpLegacy.Name = "grpLegacy";
            this.grpLegacy.Size = new System.Drawing.Size(207, 120);
            this.grpLegacy.TabIndex = 0;
            this.grpLegacy.TabStop = false;
            this.grpLegacy.Text = "Legacy GPIO Port (GPIO Valid Bit Off)";
            // 
            // radioLegacyOutput
            // 
            this.radioLegacyOutput.AutoSize = true;
            this.radioLegacyOutput.Location = new System.Drawing.Point(112, 42);
            this.radioLegacyOutput.Name = "radioLegacyOutput";
            this.radioLegacyOutput.Size = new System.Drawing.Size(76, 17);
            this.radioLegacyOutput.TabIndex = 2;
            this.radioLegacyOutput.Text = "Output";
            // 
            // radioLegacyInput
            // 
            this.radioLegacyInput.AutoSize = true;
            this.radioLegacyInput.Checked = true;
            this.radioLegacyInput.Location = new System.Drawing.Point(64, 42);
            this.radioLegacyInput.Name = "radioLegacyInput";
            this.radioLegacyInput.Size = new System.Drawing.Size(68, 17);
            this.radioLegacyInput.TabIndex = 1;
            this.radioLegacyInput.TabStop = true;
            this.radioLegacyInput.Text = "Input";
            this.radioLegacyInput.CheckedChanged += new System.EventHandler(this.radioLegacyInput_CheckedChanged);
            // 
            // spinLegacyPort
            // 
            this.spinLegacyPort.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLegacyPort.Location = new System.Drawing.Point(64, 16);
            this.spinLegacyPort.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.spinLegacyPort.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLegacyPort.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLegacyPort.Name = "spinLegacyPort";
            this.spinLegacyPort.Size = new System.Drawing.Size(96, 21);
            this.spinLegacyPort.TabIndex = 0;
            this.spinLegacyPort.ThousandsSeparator = true;
            this.spinLegacyPort.UnitsLabelWidth = 0;
            this.spinLegacyPort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnLegacyRefresh
            // 
            this.btnLegacyRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLegacyRefresh.Location = new System.Drawing.Point(88, 88);
            this.btnLegacyRefresh.Name = "btnLegacyRefresh";
            this.btnLegacyRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnLegacyRefresh.TabIndex = 5;
            this.btnLegacyRefresh.Text = "Refresh";
            this.btnLegacyRefresh.Click += new System.EventHandler(this.btnLegacyRefresh_Click);
            // 
            // spinLegacyData
            //
            this.spinLegacyData.Enabled = false;
			this.spinLegacyData.Hexadecimal = true;
			this.spinLegacyData.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinLegacyData.Location = new System.Drawing.Point(64, 64);
			this.spinLegacyData.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinLegacyData.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinLegacyData.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinLegacyData.Name = "spinLegacyData";
			this.spinLegacyData.Size = new System.Drawing.Size(96, 21);
			this.spinLegacyData.TabIndex = 3;
			this.spinLegacyData.ThousandsSeparator = true;
			this.spinLegacyData.UnitsLabelWidth = 0;
			this.spinLegacyData.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// lblLegacyData
			// 
			this.lblLegacyData.Location = new System.Drawing.Point(8, 64);
			this.lblLegacyData.Name = "lblLegacyData";
			this.lblLegacyData.Size = new System.Drawing.Size(56, 20);
			this.lblLegacyData.TabIndex = 0;
			this.lblLegacyData.Text = "Value:";
			this.lblLegacyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLegacyDir
			// 
			this.lblLegacyDir.Location = new System.Drawing.Point(8, 40);
			this.lblLegacyDir.Name = "lblLegacyDir";
			this.lblLegacyDir.Size = new System.Drawing.Size(54, 20);
			this.lblLegacyDir.TabIndex = 0;
			this.lblLegacyDir.Text = "Direction:";
			this.lblLegacyDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLegacyPort
			// 
			this.lblLegacyPort.Location = new System.Drawing.Point(8, 16);
			this.lblLegacyPort.Name = "lblLegacyPort";
			this.lblLegacyPort.Size = new System.Drawing.Size(56, 20);
			this.lblLegacyPort.TabIndex = 0;
			this.lblLegacyPort.Text = "Port:";
			this.lblLegacyPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnLegacyApply
			// 
            this.btnLegacyApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLegacyApply.Location = new System.Drawing.Point(8, 88);
			this.btnLegacyApply.Name = "btnLegacyApply";
			this.btnLegacyApply.Size = new System.Drawing.Size(75, 23);
			this.btnLegacyApply.TabIndex = 4;
			this.btnLegacyApply.Text = "Apply";
			this.btnLegacyApply.Click += new System.EventHandler(this.btnLegacyApply_Click);
			// 
			// grpNew
			// 
            this.grpNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpNew.Controls.Add(this.comboNewPurpose);
			this.grpNew.Controls.Add(this.btnNewRefresh);
			this.grpNew.Controls.Add(this.spinNewVal);
			this.grpNew.Controls.Add(this.lblNewVal);
			this.grpNew.Controls.Add(this.c);
			this.grpNew.Controls.Add(this.btnNewApply);
			this.grpNew.Location = new System.Drawing.Point(216, 3);
			this.grpNew.Name = "grpNew";
			this.grpNew.Size = new System.Drawing.Size(269, 120);
			this.grpNew.TabIndex = 1;
			this.grpNew.TabStop = false;
			this.grpNew.Text = "GPIO State (GPIO Valid Bit On)";
			// 
			// comboNewPurpose
			// 
            this.comboNewPurpose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboNewPurpose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboNewPurpose.Location = new System.Drawing.Point(64, 17);
			this.comboNewPurpose.Name = "comboNewPurpose";
			this.comboNewPurpose.Size = new System.Drawing.Size(197, 21);
			this.comboNewPurpose.TabIndex = 0;
			// 
			// btnNewRefresh
			// 
            this.btnNewRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNewRefresh.Location = new System.Drawing.Point(86, 88);
			this.btnNewRefresh.Name = "btnNewRefresh";
			this.btnNewRefresh.Size = new System.Drawing.Size(75, 23);
			this.btnNewRefresh.TabIndex = 3;
			this.btnNewRefresh.Text = "Refresh";
			this.btnNewRefresh.Click += new System.EventHandler(this.btnNewRefresh_Click);
			// 
			// spinNewVal
			// 
			this.spinNewVal.Hexadecimal = true;
			this.spinNewVal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinNewVal.Location = new System.Drawing.Point(64, 41);
			this.spinNewVal.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinNewVal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinNewVal.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinNewVal.Name = "spinNewVal";
			this.spinNewVal.Size = new System.Drawing.Size(96, 21);
			this.spinNewVal.TabIndex = 1;
			this.spinNewVal.ThousandsSeparator = true;
			this.spinNewVal.UnitsLabelWidth = 0;
			this.spinNewVal.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// lblNewVal
			// 
			this.lblNewVal.Location = new System.Drawing.Point(8, 41);
			this.lblNewVal.Name = "lblNewVal";
			this.lblNewVal.Size = new System.Drawing.Size(56, 20);
			this.lblNewVal.TabIndex = 0;
			this.lblNewVal.Text = "Value:";
			this.lblNewVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// c
			// 
			this.c.Location = new System.Drawing.Point(8, 16);
			this.c.Name = "c";
			this.c.Size = new System.Drawing.Size(56, 20);
			this.c.TabIndex = 0;
			this.c.Text = "Purpose:";
			this.c.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNewApply
			// 
            this.btnNewApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNewApply.Location = new System.Drawing.Point(6, 88);
			this.btnNewApply.Name = "btnNewApply";
			this.btnNewApply.Size = new System.Drawing.Size(75, 23);
			this.btnNewApply.TabIndex = 2;
			this.btnNewApply.Text = "Apply";
			this.btnNewApply.Click += new System.EventHandler(this.btnNewApply_Click);
			// 
			// OltGpioPanel
			// 
			this.Controls.Add(this.grpNew);
			this.Controls.Add(this.grpLog);
			this.Controls.Add(this.grpLegacy);
			this.Name = "OltGpioPanel";
			this.Size = new System.Drawing.Size(488, 326);
            this.grpLog.ResumeLayout(false);
            this.grpLegacy.ResumeLayout(false);
            this.grpLegacy.PerformLayout();
            this.grpNew.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Builds the controls at once but leaves template null and the purpose combo empty,
        /// because the combo is filled only in FinishConstruction.
        /// </summary>
        public OltGpioPanel()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This constructor does not call InitializeComponent.
        /// </summary>
        public OltGpioPanel( OltIxnedexHardwareTemplate template )
        {
            // Only the template is stored here; the controls do not exist until FinishConstruction
            // runs.
            this.template = template;
        }
        #endregion

        #region TemplatedControl Members
        /// <summary>
        /// The combo is filled here rather than in a constructor. The constructor that takes a
        /// template never builds the controls, so this must run before the panel is shown.
        /// </summary>
        public override void FinishConstruction( )
        {
            this.InitializeComponent( );
            this.allPurposes = new List<OltGpioPurpose>( );
            foreach ( OltGpioPurpose purpose in Enum.GetValues( typeof( OltGpioPurpose ) ) )
            {
                // allPurposes holds every enum value in declaration order, but the combo only gets
                // entries whose nice name is non-null; a combo index equals an allPurposes index
                // only while no purpose before it lacks a nice name.
                this.allPurposes.Add( purpose );
                string niceName = PanelCommon.GetNiceName( (Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)purpose );
                if ( niceName != null )
                    this.comboNewPurpose.Items.Add( niceName );
            }
            // Setting index 0 throws when no purpose has a nice name, because the combo is then
            // empty.
            this.comboNewPurpose.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes happen at once inside the Apply button handlers, so the panel reports nothing
        /// pending to apply or revert.
        /// </summary>
        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return false; }
        }

        public override DeviceTemplate Template
        {
            get
            {
                // Template always reads back as null, even after a value is set; only the private
                // field holds it.
                return null;
            }
            set
            {
                // The as cast yields null for any other template type, which makes every Apply and
                // Refresh button do nothing.
                this.template = value as OltIxnedexHardwareTemplate;
            }
        }
        #endregion

		#region User Control Overrides

		// Logic For Attaching Handlers
		public override void UserViewStarted( )
		{
			// The base class is notified first, then the list catches up on entries logged while
			// the view was stopped.
			base.UserViewStarted( );
			// The list is rebuilt before the handlers are attached, so an entry added between the
			// two steps is shown only after the next add or clear.
			this.UpdateLogPanel( );
			this.AttachHandlers( );
		}

		public override void UserViewStopped( )
		{
			base.UserViewStopped( );
			// Handlers are detached when the view stops, so the list is not updated while hidden;
			// the rebuild in UserViewStarted catches up.
			this.DetachHandlers( );
		}

		#endregion
		#region StateManager Handling

		private void AttachHandlers()
		{
			if ( this.StateManager != null )
			{
				// Each call adds one subscription. Pairing it with DetachHandlers in
				// UserViewStopped keeps one subscription per started view.
				this.StateManager.Logs.GpioChangeLog.EntryAdded += new SimpleEventHandler<GpioChangeLogEntry>( GpioChangeLog_EntryAdded );
				this.StateManager.Logs.GpioChangeLog.EntriesCleared += new EventHandler( GpioChangeLog_EntriesCleared );
			}
		}

		private void DetachHandlers()
		{
			if ( this.StateManager != null )
			{
				// Removing through a new delegate instance works because delegates compare equal
				// by target and method.
				this.StateManager.Logs.GpioChangeLog.EntryAdded -= new SimpleEventHandler<GpioChangeLogEntry>( GpioChangeLog_EntryAdded );
				this.StateManager.Logs.GpioChangeLog.EntriesCleared -= new EventHandler( GpioChangeLog_EntriesCleared );
			}
		}

		private void UpdateLogPanel()
		{
			if ( this.StateManager == null )
				return;

			// Redraw is suspended while the whole list is rebuilt and resumes at EndUpdate; the
			// two calls must stay paired.
			this.lstLog.BeginUpdate();

			this.lstLog.Items.Clear();
			// The log entries are read in the order GetAllEntries returns them, and inserting each
			// at the top reverses that order. For example, A, B, C is displayed as C, B, A. The
			// date part follows the current culture's short date format.
			foreach(GpioChangeLogEntry addEntry in this.StateManager.Logs.GpioChangeLog.GetAllEntries())
			{
				// Each entry is inserted at position 0, so the newest entry ends up at the top of
				// the list. Minutes and seconds are not zero-padded, so 9:05:03 shows as "9:5:3".
				this.lstLog.Items.Insert( 0, new ListViewItem( new String[] { String.Format( "{0} {1}:{2}:{3}", addEntry.Time.ToShortDateString(), addEntry.Time.Hour, addEntry.Time.Minute, addEntry.Time.Second ),
																			  addEntry.GpioPort.ToString(),
																			  addEntry.Value == true ? "1" : "0" } ) );
			}

			this.lstLog.EndUpdate();
		}

		private void GpioChangeLog_EntryAdded( Object sender,  SimpleEventArgs<GpioChangeLogEntry> e )
		{
			// lastEntry is stored, but the refresh below rebuilds the whole list from the log and
			// does not read it.
			this.lastEntry = e.Item;
			// Log events may be raised off the UI thread; Invoke runs the rebuild on the control's
			// thread and blocks the caller until it finishes.
			Invoke( new MethodInvoker( DoOnEntryAdded ) );
		}

		/// <summary>
		/// The added entry is not applied on its own; the whole list is rebuilt from the log
		/// instead.
		/// </summary>
		private void DoOnEntryAdded( )
		{
			this.UpdateLogPanel();
		}

		private void GpioChangeLog_EntriesCleared( Object sender, EventArgs e )
		{
            Invoke( new MethodInvoker( DoOnEntriesCleared ) );
		}

		/// <summary>
		/// A clear rebuilds from the now-empty log, which leaves the list empty.
		/// </summary>
		private void DoOnEntriesCleared()
		{
			this.UpdateLogPanel();
		}

		#endregion

		#region Event Handlers

		private void btnLogClear_Click( object sender, System.EventArgs e )
		{
			if ( this.StateManager != null )
			{
				// This only clears the shared log; the list empties when the EntriesCleared
				// handler rebuilds it, and only while the view is started.
				this.StateManager.Logs.GpioChangeLog.Clear( );
			}
		}

		/// <summary>
		/// Nothing is sent unless a template is present and connected.
		/// </summary>
		private void btnLegacyApply_Click( object sender, System.EventArgs e )
		{
            if ( this.template != null && this.template.IsConnected)
            {
                // The flag sent is true for Input. The value spinner ranges 0 to 1 and is forced
                // to 0 while Input is selected. A successful write is followed by a read-back
                // through Refresh.
                if ( this.template.SetLegacyGpioRegister( (byte)this.spinLegacyPort.Value, this.radioLegacyInput.Checked, this.spinLegacyData.Value == 1 ) == true )
					this.btnLegacyRefresh.PerformClick();
			}		
		}

		private void btnLegacyRefresh_Click( object sender, System.EventArgs e )
		{
            if ( this.template != null && this.template.IsConnected)
            {
                // dir and data are read only when the call reports success; otherwise the controls
                // keep their previous values.
                bool dir, data;
                // The port spinner ranges 0 to 31, so the byte cast never truncates.
                if ( this.template.GetLegacyGpioRegister( (byte)this.spinLegacyPort.Value, out dir, out data ) == true )
				{
                    // dir true means input, matching the flag that Apply sends.
                    if ( dir )
                        this.radioLegacyInput.Checked = true;
					else
						this.radioLegacyOutput.Checked = true;
                    // The radio is set before the value because checking Input raises
                    // CheckedChanged, which resets the value to 0. Setting the value afterwards
                    // keeps the read-back bit visible, even though the spinner stays disabled for
                    // inputs.
                    this.spinLegacyData.Value = data == true ? 1 : 0;
				}
			}	
		}

        private void radioLegacyInput_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler also fires when Output is selected, since that unchecks Input, so it
            // covers both directions.
            if (this.radioLegacyInput.Checked)
            {
                // Input pins take no written value, so the value is reset and locked; Output
                // unlocks it.
                this.spinLegacyData.Value = 0;
                this.spinLegacyData.Enabled = false;
            }
            else
                this.spinLegacyData.Enabled = true;
        }

        private void btnNewApply_Click(object sender, System.EventArgs e)
        {
            // The write is followed by a read-back only if SetGpioState reports success.
            if (this.template != null && this.template.IsConnected)
            {
                // The selected combo index is used directly as an index into allPurposes, so it
                // relies on the two lists lining up one-to-one.
                if (this.template.SetGpioState(this.allPurposes[this.comboNewPurpose.SelectedIndex], this.spinNewVal.Value == 1) == true)
                    this.btnNewRefresh.PerformClick();
            }
        }

        private void btnNewRefresh_Click(object sender, System.EventArgs e)
        {
            if (this.template != null && this.template.IsConnected)
            {
                bool data;
                // This uses the same combo-to-allPurposes index as Apply, so the pin read is the
                // one the combo names only while the two lists line up.
                if (this.template.GetGpioState(this.allPurposes[this.comboNewPurpose.SelectedIndex], out data) == true)
                {
                    // The read bit maps to 1 or 0, which fits the spinner's 0 to 1 range.
                    this.spinNewVal.Value = data == true ? 1 : 0;
                }
            }	
		}
		#endregion

	}
}
