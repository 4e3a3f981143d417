/*
 * Edits a template's Relay-Session-ID tag value as hexadecimal bytes. RevertWidgets marshals onto
 * the UI thread to load template.Data into the byte box. Each user edit of the box copies its
 * bytes back into template.Data. The suspendEvents counter keeps the reload from being written
 * straight back into the template.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Panels.Dest_Panels
{
	public class DestPppoePlusPanel : TemplatedControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTop;
		private SharedControls.ByteStringBox byteBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblTop = new System.Windows.Forms.Label();
			byteBox = new SharedControls.ByteStringBox();
			SuspendLayout();
			//
			//lblTop
			//
			lblTop.AutoSize = true;
			lblTop.Location = new System.Drawing.Point(7, 7);
			lblTop.Margin = new System.Windows.Forms.Padding(3);
			lblTop.Name = "lblTop";
			lblTop.Size = new System.Drawing.Size(216, 13);
			lblTop.TabIndex = 0;
			lblTop.Text = "Relay-Session-ID TAG Value (Hexadecimal):";
			//
			//byteBox
			//
			byteBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			byteBox.Location = new System.Drawing.Point(7, 26);
			byteBox.MaximumLength = -1;
			byteBox.Name = "byteBox";
			byteBox.Size = new System.Drawing.Size(474, 20);
			byteBox.TabIndex = 0;
			byteBox.TextChanged += new EventHandler(byteBox_TextChanged);
			//
			//LinkLegacyPppoePlusPanel
			//
			Controls.Add(lblTop);
			Controls.Add(byteBox);
			Name = "LinkLegacyPppoePlusPanel";
			Padding = new System.Windows.Forms.Padding(4);
			Size = new System.Drawing.Size(488, 326);
			ResumeLayout(false);
			PerformLayout();

		}

		#region General Panel Overrides and GUI updaters
		public DestPppoePlusPanel(DestPppoePlusTemplate template)
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();
		}

		public override bool CanApply { get { return true; } }
		public override bool CanRevert { get { return true; } }

		public override DeviceTemplate Template
		{
			get
			{
				return template;
			}
			set
			{
				template = value as DestPppoePlusTemplate;
			}
		}
		public override void RevertWidgets()
		{
			if (template == null)
			{
				return;
			}
			// Invoke runs the refresh on the thread that owns the control and waits for it to
			// finish.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}
		private void RevertWidgetsGui()
		{
			// While this is above zero, byteBox_TextChanged ignores the text changes caused by
			// loading the template's bytes into the box.
			++suspendEvents;

			byteBox.Value = template.Data.ToArray();

			--suspendEvents;
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			RevertIfDirty();
		}
		public override void DoApply()
		{
			base.DoApply();

			DoRevert();
		}
		#endregion

		private DestPppoePlusTemplate template;
		private int suspendEvents;
		
		private void byteBox_TextChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			// The list is cleared and refilled, so the template holds exactly the bytes in the box
			// after every edit.
			template.Data.Clear();
			template.Data.AddRange(byteBox.Value);
		}
	}
}
