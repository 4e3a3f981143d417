using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels
{
	public class OnuIgmpGroupsPanel : TemplatedControl
	{
		public OnuIgmpGroupsPanel()
		{
			_t = null;
			InitializeComponent();
		}

		public OnuIgmpGroupsPanel(OnuIgmpGroupsTemplate pTemplate)
		{
			_t = pTemplate;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();
		}
		
		//UserControl overrides dispose to clean up the component list.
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
		
		private void InitializeComponent()
		{
			ColumnHeaderGroupId = new System.Windows.Forms.ColumnHeader();
			LabelPort4 = new System.Windows.Forms.Label();
			CheckBoxPort6 = new System.Windows.Forms.CheckBox();
			CheckBoxPort5 = new System.Windows.Forms.CheckBox();
			CheckBoxPort3 = new System.Windows.Forms.CheckBox();
			CheckBoxPort2 = new System.Windows.Forms.CheckBox();
			CheckBoxPort0 = new System.Windows.Forms.CheckBox();
			CheckBoxPort7 = new System.Windows.Forms.CheckBox();
			CheckBoxPort1 = new System.Windows.Forms.CheckBox();
			LabelPort7 = new System.Windows.Forms.Label();
			LabelPort0 = new System.Windows.Forms.Label();
			LabelPort2 = new System.Windows.Forms.Label();
			LabelPort1 = new System.Windows.Forms.Label();
			LabelPort3 = new System.Windows.Forms.Label();
			LabelPort5 = new System.Windows.Forms.Label();
			LabelPort6 = new System.Windows.Forms.Label();
			CheckBoxPort4 = new System.Windows.Forms.CheckBox();
			ColumnHeaderPortsJoined = new System.Windows.Forms.ColumnHeader();
			ListViewMain = new System.Windows.Forms.ListView();
			ColumnHeaderVid = new System.Windows.Forms.ColumnHeader();
			LabelAddRemove = new System.Windows.Forms.Label();
			ButtonAdd = new System.Windows.Forms.Button();
			ButtonDelete = new System.Windows.Forms.Button();
			LabelIp = new System.Windows.Forms.Label();
			ButtonClear = new System.Windows.Forms.Button();
			LabelVid = new System.Windows.Forms.Label();
			LabelPorts = new System.Windows.Forms.Label();
			IpControlMain = new Utilities.CompactIpV4Control();
			SpinnerVid = new SharedControls.SpinnerWithUnits();
			SuspendLayout();
			//
			//ColumnHeaderGroupId
			//
			ColumnHeaderGroupId.Text = "Group ID";
			ColumnHeaderGroupId.Width = 146;
			//
			//LabelPort4
			//
			LabelPort4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort4.Location = new System.Drawing.Point(515, 294);
			LabelPort4.Name = "LabelPort4";
			LabelPort4.Size = new System.Drawing.Size(12, 16);
			LabelPort4.TabIndex = 0;
			LabelPort4.Text = "4";
			LabelPort4.TextAlign = ContentAlignment.MiddleCenter;
			//
			//CheckBoxPort6
			//
			CheckBoxPort6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort6.Location = new System.Drawing.Point(547, 310);
			CheckBoxPort6.Name = "CheckBoxPort6";
			CheckBoxPort6.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort6.TabIndex = 9;
			//
			//CheckBoxPort5
			//
			CheckBoxPort5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort5.Location = new System.Drawing.Point(531, 310);
			CheckBoxPort5.Name = "CheckBoxPort5";
			CheckBoxPort5.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort5.TabIndex = 8;
			//
			//CheckBoxPort3
			//
			CheckBoxPort3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort3.Location = new System.Drawing.Point(499, 310);
			CheckBoxPort3.Name = "CheckBoxPort3";
			CheckBoxPort3.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort3.TabIndex = 6;
			//
			//CheckBoxPort2
			//
			CheckBoxPort2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort2.Location = new System.Drawing.Point(483, 310);
			CheckBoxPort2.Name = "CheckBoxPort2";
			CheckBoxPort2.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort2.TabIndex = 5;
			//
			//CheckBoxPort0
			//
			CheckBoxPort0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort0.Location = new System.Drawing.Point(451, 310);
			CheckBoxPort0.Name = "CheckBoxPort0";
			CheckBoxPort0.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort0.TabIndex = 3;
			//
			//CheckBoxPort7
			//
			CheckBoxPort7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort7.Location = new System.Drawing.Point(563, 310);
			CheckBoxPort7.Name = "CheckBoxPort7";
			CheckBoxPort7.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort7.TabIndex = 10;
			//
			//CheckBoxPort1
			//
			CheckBoxPort1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort1.Location = new System.Drawing.Point(467, 310);
			CheckBoxPort1.Name = "CheckBoxPort1";
			CheckBoxPort1.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort1.TabIndex = 4;
			//
			//LabelPort7
			//
			LabelPort7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort7.Location = new System.Drawing.Point(563, 294);
			LabelPort7.Name = "LabelPort7";
			LabelPort7.Size = new System.Drawing.Size(12, 16);
			LabelPort7.TabIndex = 0;
			LabelPort7.Text = "7";
			LabelPort7.TextAlign = ContentAlignment.MiddleCenter;
			//
			//LabelPort0
			//
			LabelPort0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort0.Location = new System.Drawing.Point(451, 294);
			LabelPort0.Name = "LabelPort0";
			LabelPort0.Size = new System.Drawing.Size(12, 16);
			LabelPort0.TabIndex = 0;
			LabelPort0.Text = "0";
			LabelPort0.TextAlign = ContentAlignment.MiddleCenter;
			//
			//LabelPort2
			//
			LabelPort2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort2.Location = new System.Drawing.Point(483, 294);
			LabelPort2.Name = "LabelPort2";
			LabelPort2.Size = new System.Drawing.Size(12, 16);
			LabelPort2.TabIndex = 0;
			LabelPort2.Text = "2";
			LabelPort2.TextAlign = ContentAlignment.MiddleCenter;
			//
			//LabelPort1
			//
			LabelPort1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort1.Location = new System.Drawing.Point(467, 294);
			LabelPort1.Name = "LabelPort1";
			LabelPort1.Size = new System.Drawing.Size(12, 16);
			LabelPort1.TabIndex = 0;
			LabelPort1.Text = "1";
			LabelPort1.TextAlign = ContentAlignment.MiddleCenter;
			//
			//LabelPort3
			//
			LabelPort3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort3.Location = new System.Drawing.Point(499, 294);
			LabelPort3.Name = "LabelPort3";
			LabelPort3.Size = new System.Drawing.Size(12, 16);
			LabelPort3.TabIndex = 0;
			LabelPort3.Text = "3";
			LabelPort3.TextAlign = ContentAlignment.MiddleCenter;
			//
			//LabelPort5
			//
			LabelPort5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort5.Location = new System.Drawing.Point(531, 294);
			LabelPort5.Name = "LabelPort5";
			LabelPort5.Size = new System.Drawing.Size(12, 16);
			LabelPort5.TabIndex = 0;
			LabelPort5.Text = "5";
			LabelPort5.TextAlign = ContentAlignment.MiddleCenter;
			//
			//LabelPort6
			//
			LabelPort6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPort6.Location = new System.Drawing.Point(547, 294);
			LabelPort6.Name = "LabelPort6";
			LabelPort6.Size = new System.Drawing.Size(12, 16);
			LabelPort6.TabIndex = 0;
			LabelPort6.Text = "6";
			LabelPort6.TextAlign = ContentAlignment.MiddleCenter;
			//
			//CheckBoxPort4
			//
			CheckBoxPort4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			CheckBoxPort4.Location = new System.Drawing.Point(515, 310);
			CheckBoxPort4.Name = "CheckBoxPort4";
			CheckBoxPort4.Size = new System.Drawing.Size(16, 16);
			CheckBoxPort4.TabIndex = 7;
			//
			//ColumnHeaderPortsJoined
			//
			ColumnHeaderPortsJoined.Text = "Port(s) Joined";
			ColumnHeaderPortsJoined.Width = 181;
			//
			//ListViewMain
			//
			ListViewMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ListViewMain.Columns.AddRange((new System.Windows.Forms.ColumnHeader[] {this.ColumnHeaderGroupId, this.ColumnHeaderVid, this.ColumnHeaderPortsJoined}));
			ListViewMain.FullRowSelect = true;
			ListViewMain.Location = new System.Drawing.Point(4, 4);
			ListViewMain.Name = "ListViewMain";
			ListViewMain.Size = new System.Drawing.Size(574, 280);
			ListViewMain.TabIndex = 0;
			ListViewMain.UseCompatibleStateImageBehavior = false;
			ListViewMain.View = System.Windows.Forms.View.Details;
			ListViewMain.SelectedIndexChanged += ListViewMain_SelectedIndexChanged;
			//
			//ColumnHeaderVid
			//
			ColumnHeaderVid.Text = "VID";
			ColumnHeaderVid.Width = 72;
			//
			//LabelAddRemove
			//
			LabelAddRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelAddRemove.Location = new System.Drawing.Point(8, 288);
			LabelAddRemove.Name = "LabelAddRemove";
			LabelAddRemove.Size = new System.Drawing.Size(168, 16);
			LabelAddRemove.TabIndex = 0;
			LabelAddRemove.Text = "Add/Remove Static Group:";
			LabelAddRemove.TextAlign = ContentAlignment.MiddleLeft;
			//
			//ButtonAdd
			//
			ButtonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ButtonAdd.Location = new System.Drawing.Point(8, 328);
			ButtonAdd.Name = "ButtonAdd";
			ButtonAdd.Size = new System.Drawing.Size(75, 20);
			ButtonAdd.TabIndex = 10;
			ButtonAdd.Text = "Add";
			ButtonAdd.Click += ButtonAdd_Click;
			//
			//ButtonDelete
			//
			ButtonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ButtonDelete.Location = new System.Drawing.Point(88, 328);
			ButtonDelete.Name = "ButtonDelete";
			ButtonDelete.Size = new System.Drawing.Size(75, 20);
			ButtonDelete.TabIndex = 11;
			ButtonDelete.Text = "Delete";
			ButtonDelete.Click += ButtonDelete_Click;
			//
			//LabelIp
			//
			LabelIp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelIp.AutoSize = true;
			LabelIp.Location = new System.Drawing.Point(8, 307);
			LabelIp.Name = "LabelIp";
			LabelIp.Size = new System.Drawing.Size(120, 13);
			LabelIp.TabIndex = 0;
			LabelIp.Text = "Group IP Address:";
			//
			//ButtonClear
			//
			ButtonClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ButtonClear.Location = new System.Drawing.Point(168, 328);
			ButtonClear.Name = "ButtonClear";
			ButtonClear.Size = new System.Drawing.Size(75, 20);
			ButtonClear.TabIndex = 12;
			ButtonClear.Text = "Clear";
			ButtonClear.Click += ButtonClear_Click;
			//
			//LabelVid
			//
			LabelVid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelVid.AutoSize = true;
			LabelVid.Location = new System.Drawing.Point(214, 307);
			LabelVid.Name = "LabelVid";
			LabelVid.Size = new System.Drawing.Size(69, 13);
			LabelVid.TabIndex = 0;
			LabelVid.Text = "VID:";
			//
			//LabelPorts
			//
			LabelPorts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			LabelPorts.AutoSize = true;
			LabelPorts.Location = new System.Drawing.Point(340, 307);
			LabelPorts.Name = "LabelPorts";
			LabelPorts.Size = new System.Drawing.Size(125, 13);
			LabelPorts.TabIndex = 0;
			LabelPorts.Text = "Affected User Ports:";
			//
			//IpControlMain
			//
			IpControlMain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			Utilities.IpAddress _a = new Utilities.IpAddress();
			_a.Address = 3758096640u;
			IpControlMain.Value = _a;
			IpControlMain.Location = new System.Drawing.Point(108, 304);
			IpControlMain.Name = "IpControlMain";
			IpControlMain.Size = new System.Drawing.Size(100, 20);
			IpControlMain.TabIndex = 1;
			IpControlMain.Text = "224.000.001.000";
			//
			//SpinnerVid
			//
			SpinnerVid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			SpinnerVid.Increment = new decimal(new int[] {1, 0, 0, 0});
			SpinnerVid.Location = new System.Drawing.Point(248, 303);
			SpinnerVid.Maximum = new decimal(new int[] {4095, 0, 0, 0});
			SpinnerVid.Minimum = new decimal(new int[] {0, 0, 0, 0});
			SpinnerVid.Multiplier = new decimal(new int[] {10, 0, 0, 65536});
			SpinnerVid.Name = "SpinnerVid";
			SpinnerVid.Size = new System.Drawing.Size(86, 21);
			SpinnerVid.TabIndex = 2;
			SpinnerVid.UnitsLabelWidth = 0;
			SpinnerVid.Value = new decimal(new int[] {0, 0, 0, 0});
			SpinnerVid.ValueChanged += SpinnerVid_ValueChanged;
			//
			//OnuIgmpGroupsPanel
			//
			Controls.Add(SpinnerVid);
			Controls.Add(LabelVid);
			Controls.Add(ButtonClear);
			Controls.Add(ButtonAdd);
			Controls.Add(ButtonDelete);
			Controls.Add(LabelPort6);
			Controls.Add(LabelPort5);
			Controls.Add(LabelPort4);
			Controls.Add(LabelPort3);
			Controls.Add(LabelPort2);
			Controls.Add(LabelPort0);
			Controls.Add(LabelPort7);
			Controls.Add(CheckBoxPort6);
			Controls.Add(CheckBoxPort5);
			Controls.Add(CheckBoxPort4);
			Controls.Add(CheckBoxPort3);
			Controls.Add(CheckBoxPort2);
			Controls.Add(CheckBoxPort0);
			Controls.Add(CheckBoxPort7);
			Controls.Add(CheckBoxPort1);
			Controls.Add(LabelPorts);
			Controls.Add(IpControlMain);
			Controls.Add(LabelAddRemove);
			Controls.Add(ListViewMain);
			Controls.Add(LabelPort1);
			Controls.Add(LabelIp);
			Name = "OnuIgmpGroupsPanel";
			Size = new System.Drawing.Size(582, 352);
			Load += OnuIgmpGroupsPanel_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		#region "Templated Control Overrides"
		public override bool CanApply
		{
			get { return true; }
		}
		
		public override bool CanRevert
		{
			get { return true; }
		}
		
		public override Templates.DeviceTemplate Template
		{
			get { return _t; }
			set
			{
				//This is expected to happen prior to the panel being displayed
				_t = value as OnuIgmpGroupsTemplate;
			}
		}
		
		public override void RevertWidgets()
		{
			if (_t == null)
			{
				return;
			}
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			ListViewMain.BeginUpdate();
			ListViewMain.Items.Clear();
			foreach (OnuIgmpGroupsTemplate.Group _loopVar_g in _t.Groups)
			{
				OnuIgmpGroupsTemplate.Group _g = _loopVar_g;
				ListViewItem _item = new ListViewItem(new string[] {_g.IpAddress.ToString(), _g.Vid.ToString(), GetPortRepresentation(_g.PortBmp)});
				_item.Tag = _g;
				ListViewMain.Items.Add(_item);
			}
			ListViewMain.EndUpdate();
		}
		
		public override void UserViewStarted()
		{
			base.UserViewStarted();
			if ((_t != null) && _t.Dirty)
			{
				DoRevert();
			}
			else
			{
				RevertWidgets();
			}
		}

		public override void DoApply()
		{
			base.DoApply();
			//Applying doesn't actually do anything on the module, so 
			//simply reverting restores this status to "Synchronized"
			DoRevert();
		}
		#endregion //Templated Control Overrides
		
		private void OnuIgmpGroupsPanel_Load(object pSender, EventArgs e)
		{
			if (_t != null)
			{
				int _userPorts = _t.Onu.Info.Info.NumUserPorts;
				if (_userPorts < 8)
				{
					CheckBoxPort7.Visible = false;
					LabelPort7.Visible = false;
				}
				if (_userPorts < 7)
				{
					CheckBoxPort6.Visible = false;
					LabelPort6.Visible = false;
				}
				if (_userPorts < 6)
				{
					CheckBoxPort5.Visible = false;
					LabelPort5.Visible = false;
				}
				if (_userPorts < 5)
				{
					CheckBoxPort4.Visible = false;
					LabelPort4.Visible = false;
				}
				if (_userPorts < 4)
				{
					CheckBoxPort3.Visible = false;
					LabelPort3.Visible = false;
				}
				if (_userPorts < 3)
				{
					CheckBoxPort2.Visible = false;
					LabelPort2.Visible = false;
				}
				if (_userPorts < 2)
				{
					CheckBoxPort1.Visible = false;
					LabelPort1.Visible = false;
				}
				if (_userPorts < 1)
				{
					CheckBoxPort0.Visible = false;
					LabelPort0.Visible = false;
				}
			}
		}
		
		private void ListViewMain_SelectedIndexChanged(object pSender, EventArgs e)
		{
			if (ListViewMain.SelectedItems.Count > 0)
			{
				ListViewItem _selected = ListViewMain.SelectedItems[0];
				OnuIgmpGroupsTemplate.Group _group = (OnuIgmpGroupsTemplate.Group) _selected.Tag;
				IpControlMain.Value = _group.IpAddress;
				SetBmp(_group.PortBmp);
			}
		}

        private void SpinnerVid_ValueChanged(object sender, EventArgs e)
        {
            
        }
		private void ButtonAdd_Click(object pSender, EventArgs e)
		{
			if (_t != null)
			{
				_t.Groups.Add(new OnuIgmpGroupsTemplate.Group {IpAddress = IpControlMain.Value, PortBmp = GetBmp(), Vid = (ushort)SpinnerVid.Value});
				RevertWidgetsGui();
			}
		}
		
		private void ButtonDelete_Click(object pSender, EventArgs e)
		{
			if (_t != null)
			{
				if (ListViewMain.SelectedItems.Count > 0)
				{
					ListViewItem _selected = ListViewMain.SelectedItems[0];
					OnuIgmpGroupsTemplate.Group _group = (OnuIgmpGroupsTemplate.Group) _selected.Tag;
					_t.Groups.Remove(_group);
					RevertWidgetsGui();
				}
			}
		}
		
		private void ButtonClear_Click(object pSender, EventArgs e)
		{
			if (_t != null)
			{
				_t.Groups.Clear();
				RevertWidgetsGui();
			}
		}
		
		private byte GetBmp()
		{
			byte _bmp = 0;
			if (CheckBoxPort0.Checked)
			{
				_bmp = (byte) (_bmp | 1);
			}
			if (CheckBoxPort1.Checked)
			{
				_bmp = (byte) (_bmp | 2);
			}
			if (CheckBoxPort2.Checked)
			{
				_bmp = (byte) (_bmp | 4);
			}
			if (CheckBoxPort3.Checked)
			{
				_bmp = (byte) (_bmp | 8);
			}
			if (CheckBoxPort4.Checked)
			{
				_bmp = (byte) (_bmp | 0x10);
			}
			if (CheckBoxPort5.Checked)
			{
				_bmp = (byte) (_bmp | 0x20);
			}
			if (CheckBoxPort6.Checked)
			{
				_bmp = (byte) (_bmp | 0x40);
			}
			if (CheckBoxPort7.Checked)
			{
				_bmp = (byte) (_bmp | 0x80);
			}
			return _bmp;
		}
		
		private void SetBmp(byte pBmp)
		{
			CheckBoxPort0.Checked = (pBmp & 1) != 0;
			CheckBoxPort1.Checked = (pBmp & 2) != 0;
			CheckBoxPort2.Checked = (pBmp & 4) != 0;
			CheckBoxPort3.Checked = (pBmp & 8) != 0;
			CheckBoxPort4.Checked = (pBmp & 0x10) != 0;
			CheckBoxPort5.Checked = (pBmp & 0x20) != 0;
			CheckBoxPort6.Checked = (pBmp & 0x40) != 0;
			CheckBoxPort7.Checked = (pBmp & 0x80) != 0;
		}
		
		private static string GetPortRepresentation(byte pPortBmp)
		{
			StringBuilder _builder = new StringBuilder();
			for (int _portIndex = 0; _portIndex <= 8 - 1; _portIndex++)
			{
				if ((pPortBmp & (1 << _portIndex)) != 0)
				{
					if (_builder.Length > 0)
					{
						_builder.Append(" and ");
					}
					_builder.Append(_portIndex.ToString());
				}
			}
			return _builder.ToString();
		}
		
		private IContainer components;
		private ListView ListViewMain;
		private ColumnHeader ColumnHeaderGroupId;
		private ColumnHeader ColumnHeaderPortsJoined;
		private Label LabelAddRemove;
		private CompactIpV4Control IpControlMain;
		private Label LabelPorts;
		private CheckBox CheckBoxPort6;
		private CheckBox CheckBoxPort5;
		private CheckBox CheckBoxPort4;
		private CheckBox CheckBoxPort3;
		private CheckBox CheckBoxPort2;
		private CheckBox CheckBoxPort0;
		private CheckBox CheckBoxPort7;
		private CheckBox CheckBoxPort1;
		private Label LabelPort7;
		private Label LabelPort0;
		private Label LabelPort2;
		private Label LabelPort1;
		private Label LabelPort3;
		private Label LabelPort4;
		private Label LabelPort5;
		private Label LabelPort6;
		private Button ButtonAdd;
		private Button ButtonDelete;
		private Label LabelIp;
		private Button ButtonClear;
		private Label LabelVid;
		private SharedControls.SpinnerWithUnits SpinnerVid;
		private ColumnHeader ColumnHeaderVid;
		private OnuIgmpGroupsTemplate _t;
	}
}
