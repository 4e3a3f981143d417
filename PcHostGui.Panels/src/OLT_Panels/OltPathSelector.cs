/*
 * Shows the paths of an OLT template in a list and lets the user pick one, delete it, or create a
 * new one through a popup editor. Setting Olt calls Repopulate, which rebuilds the rows from
 * olt.Paths.Paths and sets the create/delete button label from the spinner value. Picking a row
 * copies its ID into the spinner, and the spinner value decides whether the button creates or
 * deletes. When AutoSendMessages is true, each change is followed by Apply and Revert before the
 * list is refreshed. OK and Cancel are passed on as events, and double-clicking a row triggers OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using SharedControls;
using PopupControl;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
	
	public class OltPathSelector : UserControl
	{
		#region Public Variables
		
		private bool createDeleteVisible = true;
		[DefaultValue(true)]
		public bool CreateDeleteVisible
		{
			// The label, the spinner and the create/delete button are shown or hidden together.
			get { return this.createDeleteVisible; }
			set
			{
				this.createDeleteVisible = value;
				this.lblPathID.Visible = value;
				this.spinPathID.Visible = value;
				this.btnCreateDelete.Visible = value;
			}
		}
		
		private bool okCancelVisible = true;
		[DefaultValue(true)]
		public bool OKCancelVisible
		{
			get { return this.okCancelVisible; }
			set
			{
				this.okCancelVisible = value;
				this.btnOK.Visible = value;
				this.btnCancel.Visible = value;
			}
		}
		
		/// <summary>
		/// The attribute only affects the designer, so the real default of true comes from the
		/// constructor.
		/// </summary>
		[DefaultValue(true)]
		public bool AutoSendMessages { get; set; }
		
		private OltTemplate olt;
		public OltTemplate Olt
		{
			get { return this.olt; }
			set
			{
				this.olt = value;
				// Repopulate returns at once on null, so setting Olt to null leaves the old rows
				// in place.
				Repopulate();
			}
		}
		
		public OltPath SelectedPath
		{
			get
			{
				// MultiSelect is off, so at most one row is selected.
				if (this.lstMain.SelectedItems.Count > 0)
					return this.lstMain.SelectedItems[0].Tag as OltPath;
				else
					return null;
			}
		}
		
		public ushort? SelectedPathID
		{
			get
			{
				var path = this.SelectedPath;
				if (path != null)
					return path.PathID;
				else
					return null;
			}
			// Every row whose ID matches is selected and all others are cleared, so a null value
			// deselects every row. Each Tag must be an OltPath or the cast throws.
			set
			{
				foreach (ListViewItem i in this.lstMain.Items)
					i.Selected = ((OltPath)i.Tag).PathID ==  value;
			}
		}
		
		#endregion
		
		#region Public Events
		
		public event EventHandler OKClicked;
		public event EventHandler CancelClicked;
		
		#endregion
		
		#region Public Methods
		
		public OltPathSelector()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.AutoSendMessages = true;
			
			this.lblTip2.Text = String.Format("the range [{0}-{1}] and must be even!", (ushort)8192, (ushort)16382);
			// This suppresses UpdateButton while the spinner is set up, because olt is still null
			// here. The spinner moves from its designer range of 0–65535 to the 8192–16382 shown
			// in the tip.
			this.suspendEvents = true;
			this.spinPathID.Value = 8192;
			this.spinPathID.Minimum = 8192;
			this.spinPathID.Maximum = 16382;
			this.suspendEvents = false;
		}
		
		public void Repopulate()
		{
			if (this.olt == null)
				return;
			
			// Revert runs only when messages are sent automatically and the path set is dirty.
			if (this.AutoSendMessages && olt.Paths.Dirty)
				olt.Paths.Revert();
			
			RepopulateList();
			
			UpdateButton();
		}
		
		#endregion
		
		#region Private Methods
		
		private void RepopulateList()
		{
			this.lstMain.BeginUpdate();
			this.lstMain.Items.Clear();
			
			foreach (OltPath p in this.olt.Paths.Paths)
				this.lstMain.Items.Add(GetItemForPath(p));
			
			this.lstMain.EndUpdate();
		}
		
		private ListViewItem GetItemForPath(OltPath path)
		{
			// Sub-items are added in the same order as the columns: ID, Port A, Port B, A queues,
			// B queues, Usage.
			ListViewItem item = new ListViewItem(path.PathID.ToString());
			
			// Bold the entries that are in use
			if (path.UsageCount > 0)
				item.Font = new Font(item.Font, FontStyle.Bold);
			
			item.SubItems.Add(path.Params.EndpointA.Port.ToOltString());
			item.SubItems.Add(path.Params.EndpointB.Port.ToOltString());
			item.SubItems.Add(GetNumQueuesString(path.Params.EndpointA.QueueSizes));
			item.SubItems.Add(GetNumQueuesString(path.Params.EndpointB.QueueSizes));
			
			item.SubItems.Add(path.UsageCount.ToString());
			
			item.Tag = path;
			return item;
		}
		
		/// <summary>
		/// For example, [16,16,16] gives "3x 16 (48KB)". [16,32] gives "2x Various (32KB)", because
		/// the KB figure is always the first size times the count.
		/// </summary>
		private string GetNumQueuesString(System.Collections.Generic.List<ushort> queues)
		{
			if (queues.Count == 0)
				return "None";
			
			ushort qSize = queues[0];
			string numQueues = queues.Count.ToString();
			string qMem = qSize.ToString();
			// The product is calculated as an int, so a large ushort cannot overflow here.
			string qMem2 = (qSize * 4).ToString();
			
			// The only way we label it "various" is if they don't all have the same queue size
			for (int i = 1; i < queues.Count; i++)
			{
				if (queues[i] != qSize)
				{
					qMem = "Various";
					break;
				}
			}
			
			return String.Format("{0}x {1} ({2}KB)", numQueues, qMem, qMem2);
		}
		
		#endregion
		
		#region UI Events
		
		private void btnOK_Click(object sender, EventArgs e) { OnOKClicked(e); }
		private void btnCancel_Click(object sender, EventArgs e) { OnCancelClicked(e); }
		
		protected void OnOKClicked(EventArgs e)
		{
			if (this.OKClicked != null)
				this.OKClicked(this, e);
		}
		
		protected void OnCancelClicked(EventArgs e)
		{
			if (this.CancelClicked != null)
				this.CancelClicked(this, e);
		}
		
		private void lstMain_DoubleClick(object sender, EventArgs e)
		{
			this.btnOK.PerformClick();
		}
		
		private void lstMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			OltPath path = this.SelectedPath;
			
			if (path != null)
			{
				// Make sure the "Create/New" button reflects the right action
				if (path.PathID >= this.spinPathID.Minimum && path.PathID <= this.spinPathID.Maximum)
					this.spinPathID.Value = path.PathID;
			}
		}
		
		private bool suspendEvents;
		/// <summary>
		/// This handler is wired to spinPathID.ValueChanged in InitializeComponent.
		/// </summary>
		private void spinDomainID_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents)
				return;
			UpdateButton();
		}
		
		private void UpdateButton()
		{
			ushort newPathID = (ushort)this.spinPathID.Value;
			
			// List.Find returns null when no path has this ID, which selects the "Create" label.
			bool notFound = this.olt.Paths.Paths.Find(p => (p.PathID == newPathID)) == null;
			
			if (notFound)
				this.btnCreateDelete.Text = String.Format("Create New Path '{0}'", newPathID);
			else
				this.btnCreateDelete.Text = String.Format("Delete Path '{0}'", newPathID);
		}
		
		private void btnCreateDelete_Click(object sender, EventArgs e)
		{
			ushort newPathID = (ushort)this.spinPathID.Value;
			
			// This repeats the lookup from UpdateButton, so the action taken matches the label
			// shown.
			bool notFound = this.olt.Paths.Paths.Find(p => (p.PathID == newPathID)) == null;
			
			if (notFound)
			{
				// Spawn an editor for the creation of the new path. The choice is given on the OK event.
				OltNewPathEditor pathEditor = new OltNewPathEditor();
				
				// newPathID is captured when the button is clicked, so later spinner changes do
				// not affect the path that is created.
				pathEditor.OKClicked += delegate(object sender2, EventArgs e2) {
					OltNewPathEditor editor = (OltNewPathEditor)sender2;
					OltPath path = new OltPath {PathID = newPathID, Params = editor.SelectedPathParams};
					((ModalPopup)editor.Tag).Close();
					
					if (path != null)
					{
						this.olt.Paths.SetPath(path);
						if (this.AutoSendMessages)
						{
							this.olt.Paths.Apply();
							this.olt.Paths.Revert();
						}
						Repopulate();
					}
				};
				pathEditor.CancelClicked += delegate(object sender2, EventArgs e2) {
					((ModalPopup)((OltNewPathEditor)sender2).Tag).Close();
				};
				pathEditor.Olt = this.olt;
				
				ModalPopup popup = new ModalPopup(pathEditor);
				// The editor's Tag holds its popup so that both handlers can close it.
				pathEditor.Tag = popup;
				
				popup.Show(this.btnCreateDelete, ContentAlignment.BottomCenter);
				// For a create, saving and refreshing happen in the editor's OK handler, so this
				// returns before the shared code below.
				return;
			}
			else
			{
				this.olt.Paths.RemovePath(newPathID);
			}
			
			// Only the delete path reaches here.
			if (this.AutoSendMessages)
			{
				this.olt.Paths.Apply();
				this.olt.Paths.Revert();
			}
			
			this.Repopulate();
		}
		
		#endregion
		
		#region Windows Forms Designer generated code
		
		private IContainer components;
		private ListView lstMain;
		private ColumnHeader colID;
		private ColumnHeader colA;
		private ColumnHeader colB;
		private Label lblTop;
		private ColumnHeader colAQs;
		private ColumnHeader colBQs;
		private ColumnHeader colUsage;
		private Button btnCancel;
		private Button btnOK;
		private SpinnerWithUnits spinPathID;
		private Button btnCreateDelete;
		private Label lblPathID;
		private Label lblTip1;
		private Label lblTip2;
		private PictureBox picTip;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The spinner Increment of 2 keeps values even when stepping from 8192. The "ERROR" button
		/// text is replaced by UpdateButton once Olt is set.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OltPathSelector));
			this.lstMain = new ListView();
			this.colID = new ColumnHeader();
			this.colA = new ColumnHeader();
			this.colB = new ColumnHeader();
			this.colAQs = new ColumnHeader();
			this.colBQs = new ColumnHeader();
			this.colUsage = new ColumnHeader();
			this.lblTop = new Label();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.btnCreateDelete = new Button();
			this.lblPathID = new Label();
			this.spinPathID = new SpinnerWithUnits();
			this.lblTip1 = new Label();
			this.lblTip2 = new Label();
			this.picTip = new PictureBox();
			((ISupportInitialize)this.picTip).BeginInit();
			this.SuspendLayout();
			// 
			// lstMain
			// 
			this.lstMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lstMain.Columns.AddRange(new ColumnHeader[] {
				this.colID,
				this.colA,
				this.colB,
				this.colAQs,
				this.colBQs,
				this.colUsage});
			this.lstMain.FullRowSelect = true;
			this.lstMain.GridLines = true;
			this.lstMain.HideSelection = false;
			this.lstMain.Location = new Point(3, 29);
			this.lstMain.MultiSelect = false;
			this.lstMain.Name = "lstMain";
			this.lstMain.Size = new Size(415, 249);
			this.lstMain.TabIndex = 0;
			this.lstMain.UseCompatibleStateImageBehavior = false;
			this.lstMain.View = View.Details;
			this.lstMain.SelectedIndexChanged += new EventHandler(this.lstMain_SelectedIndexChanged);
			this.lstMain.DoubleClick += new EventHandler(this.lstMain_DoubleClick);
			// 
			// colID
			// 
			this.colID.Text = "ID";
			this.colID.Width = 45;
			// 
			// colA
			// 
			this.colA.Text = "Port A";
			// 
			// colB
			// 
			this.colB.Text = "Port B";
			// 
			// colAQs
			// 
			this.colAQs.Text = "A: Queues";
			this.colAQs.Width = 80;
			// 
			// colBQs
			// 
			this.colBQs.Text = "B: Queues";
			this.colBQs.Width = 80;
			// 
			// colUsage
			// 
			this.colUsage.Text = "Usage";
			// 
			// lblTop
			// 
			this.lblTop.AutoSize = true;
			this.lblTop.Location = new Point(3, 7);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new Size(119, 13);
			this.lblTop.TabIndex = 0;
			this.lblTop.Text = "Current Path IDs:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(353, 284);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(65, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(282, 284);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(65, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCreateDelete
			// 
			this.btnCreateDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCreateDelete.Location = new Point(271, 3);
			this.btnCreateDelete.Name = "btnCreateDelete";
			this.btnCreateDelete.Size = new Size(147, 21);
			this.btnCreateDelete.TabIndex = 7;
			this.btnCreateDelete.Text = "ERROR";
			this.btnCreateDelete.UseVisualStyleBackColor = true;
			this.btnCreateDelete.Click += new EventHandler(this.btnCreateDelete_Click);
			// 
			// lblPathID
			// 
			this.lblPathID.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblPathID.Location = new Point(138, 3);
			this.lblPathID.Name = "lblPathID";
			this.lblPathID.Size = new Size(77, 20);
			this.lblPathID.TabIndex = 5;
			this.lblPathID.Text = "Path ID:";
			this.lblPathID.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// spinPathID
			// 
			this.spinPathID.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.spinPathID.Increment = new decimal(new int[] { 2, 0, 0, 0 });
			this.spinPathID.Location = new Point(197, 3);
			this.spinPathID.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.spinPathID.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinPathID.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
			this.spinPathID.Name = "spinPathID";
			this.spinPathID.Size = new Size(68, 21);
			this.spinPathID.TabIndex = 6;
			this.spinPathID.UnitsLabelWidth = 0;
			this.spinPathID.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinPathID.ValueChanged += new EventHandler(this.spinDomainID_ValueChanged);
			// 
			// lblTip1
			// 
			this.lblTip1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblTip1.AutoSize = true;
			this.lblTip1.Location = new Point(25, 281);
			this.lblTip1.Name = "lblTip1";
			this.lblTip1.Size = new Size(118, 13);
			this.lblTip1.TabIndex = 0;
			this.lblTip1.Text = "Remember: User created path IDs are in";
			// 
			// lblTip2
			// 
			this.lblTip2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblTip2.AutoSize = true;
			this.lblTip2.Location = new Point(25, 294);
			this.lblTip2.Name = "lblTip2";
			this.lblTip2.Size = new Size(0, 13);
			this.lblTip2.TabIndex = 0;
			// 
			// picTip
			// 
			this.picTip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.picTip.Image = (Image)resources.GetObject("picTip.Image");
			this.picTip.Location = new Point(3, 284);
			this.picTip.Name = "picTip";
			this.picTip.Size = new Size(16, 16);
			this.picTip.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picTip.TabIndex = 10;
			this.picTip.TabStop = false;
			// 
			// OltPathSelector
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.picTip);
			this.Controls.Add(this.lblTip2);
			this.Controls.Add(this.lblTip1);
			this.Controls.Add(this.spinPathID);
			this.Controls.Add(this.btnCreateDelete);
			this.Controls.Add(this.lblPathID);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lstMain);
			this.Controls.Add(this.lblTop);
			this.Margin = new Padding(4);
			this.MinimumSize = new Size(423, 250);
			this.Name = "OltPathSelector";
			this.Size = new Size(423, 312);
			((ISupportInitialize)this.picTip).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
	}
}
