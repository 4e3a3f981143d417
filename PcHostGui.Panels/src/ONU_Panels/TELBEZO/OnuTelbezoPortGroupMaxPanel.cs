/*
 * Lets the user edit one limit, the maximum number of groups, held as a byte on a template for a
 * single port or, for a trunk port, the whole ONU. The template-taking constructor leaves the
 * controls unbuilt until FinishConstruction, which also picks the description text from the port
 * type. RevertWidgets copies the template value into the spinner, and spinner edits write it back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using SharedControls;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
	public class OnuTelbezoPortGroupMaxPanel : TemplatedControl
	{
		private IContainer components;

		//-   These variables are for managing the current state of the controls
		private bool _suspendEvents;

		//-   These variables correspond to the controls in the interface.
		private Label _lblTop;
		private Label _lblMax;
		private SpinnerWithUnits _spinMax;

		private OnuTelbezoPortGroupMaxTemplate _t;


		public OnuTelbezoPortGroupMaxPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// FinishConstruction must run before this panel is used, because only it creates the
		/// controls.
		/// </summary>
		public OnuTelbezoPortGroupMaxPanel(OnuTelbezoPortGroupMaxTemplate pTemplate)
		{
			_t = pTemplate;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();

			if (_t.Port.PortType == Ixnedex.Utils.Internal.PortType.OnuTrunkPort)
			{
				_lblTop.Text = "With this you can set the maximum number of groups the entire ONU can join simultaneously.";
			}
			else
			{
				_lblTop.Text = String.Format("With this you can set the maximum number of groups that port {0} can join simultaneously.", _t.PortNum);
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._lblTop = new System.Windows.Forms.Label();
			this._spinMax = new SharedControls.SpinnerWithUnits();
			this._lblMax = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _lblTop
			// 
			this._lblTop.Location = new System.Drawing.Point(8, 8);
			this._lblTop.Name = "_lblTop";
			this._lblTop.Size = new System.Drawing.Size(480, 20);
			this._lblTop.TabIndex = 0;
			this._lblTop.Text = "ERROR! Uninitialized!";
			this._lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _spinMax
			// 
			this._spinMax.Location = new System.Drawing.Point(136, 36);
			this._spinMax.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this._spinMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinMax.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinMax.Name = "_spinMax";
			this._spinMax.Size = new System.Drawing.Size(104, 20);
			this._spinMax.TabIndex = 1;
			this._spinMax.ThousandsSeparator = true;
			this._spinMax.UnitsLabelWidth = 0;
			this._spinMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinMax.ValueChanged += new System.EventHandler(this._spinMax_ValueChanged);
			// 
			// _lblMax
			// 
			this._lblMax.Location = new System.Drawing.Point(16, 36);
			this._lblMax.Name = "_lblMax";
			this._lblMax.Size = new System.Drawing.Size(120, 20);
			this._lblMax.TabIndex = 2;
			this._lblMax.Text = "Max number of groups:";
			this._lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OnuTelbezoPortGroupMaxPanel
			// 
			this.Controls.Add(this._lblMax);
			this.Controls.Add(this._spinMax);
			this.Controls.Add(this._lblTop);
			this.DockPadding.All = 4;
			this.Name = "OnuTelbezoPortGroupMaxPanel";
			this.Size = new System.Drawing.Size(496, 352);
			this.ResumeLayout(false);

		}

		#region TemplatedControl Overrides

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
			get
			{
				return _t;
			}
			set
			{
				_t = value as OnuTelbezoPortGroupMaxTemplate;
			}
		}

		public override void RevertWidgets()
		{
			if (_t == null)
			{
				return;
			}

			// Invoke runs the update on the control's GUI thread, so the control's handle must
			// already exist.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			// The flag stops _spinMax_ValueChanged from writing the value it was just given back
			// into the template.
			_suspendEvents = true;

			_spinMax.Value = _t.MaxGroups;

			_suspendEvents = false;
		}
		public override void UserViewStarted()
		{
			base.UserViewStarted();

			if (_t != null)
			{
				if (_t.Dirty)
				{
					DoRevert();
				}
				else
				{
					RevertWidgets();
				}
			}
		}

		public override void DoApply()
		{
			base.DoApply();

			DoRevert();
		}

		#endregion


		private void _spinMax_ValueChanged(object sender, EventArgs e)
		{
			if (_suspendEvents == true)
			{
				return;
			}

			// The spinner's range of 0 to 255 keeps the cast to byte from wrapping, so a value of
			// 200 is stored as 200.
			_t.MaxGroups = (byte)_spinMax.Value;
		}
	}
}
