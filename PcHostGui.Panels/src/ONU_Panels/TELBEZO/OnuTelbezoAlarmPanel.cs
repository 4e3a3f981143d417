/*
 * Edits the alarm settings held in a template: the combo chooses an alarm ID, the radio buttons
 * set its enabled or disabled state, and the two spinners set its threshold and clearing
 * threshold. The combo is filled once from the alarm IDs the template reports. RevertWidgetsGui
 * copies the template's values for the current alarm into the widgets. The change handlers write
 * user edits back into the template. The Enable All and Disable All buttons step through every
 * alarm ID, then restore the original alarm and revert.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Ixnedex.Host.MessageFramework;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
	public partial class OnuTelbezoAlarmPanel : TemplatedControl
	{
		private OnuTelbezoAlarmTemplateBase template = null;
		/// <summary>
		/// This is a counter rather than a flag. While it is above zero, every change handler
		/// returns at once, so widget updates made by RevertWidgetsGui are not written back into
		/// the template.
		/// </summary>
		private int suspendEvents = 0;

		public OnuTelbezoAlarmPanel(OnuTelbezoAlarmTemplateBase template)
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();

			comboAlarmID.BeginUpdate();

			var allValues = OltConnection.MessageManagement.GetCustomTypeDescriptor(typeof (TelbezoOnuAlarmID)) as IEnumDescriptor;
			var entries = allValues.GetEntries();

			// The handler maps a combo index back to an alarm ID by its position in
			// GetAllAlarmIDs, so items are added in that list's order.
			foreach (var alarmId in template.GetAllAlarmIDs())
			{
				var entry = entries.FirstOrDefault(e => ((TelbezoOnuAlarmID) e.Value) == alarmId);
				if (entry != null)
				{
					comboAlarmID.Items.Add(entry.LongName);
				}
			}

			// BeginUpdate only holds back drawing, so this still raises SelectedIndexChanged. With
			// suspendEvents at zero, that makes the first alarm current and loads its values into
			// the widgets.
			comboAlarmID.SelectedIndex = 0;
			comboAlarmID.EndUpdate();
		}

        #region System.Windows.Forms.Control

        public override bool CanApply
        {
            get { return true; }
        }

		public override bool CanRevert
		{
			get { return true; }
		}

		#endregion

		#region TemplatedControl

		public override DeviceTemplate Template
		{
			get { return template; }
			set { template = value as OnuTelbezoAlarmTemplateBase; }
		}

		public override void RevertWidgets()
		{
			if (template == null)
			{
				return;
			}

			// Invoke runs RevertWidgetsGui synchronously on the control's own thread, so
			// RevertWidgets can be called from another thread.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

        #endregion

		#region GUI Methods

		private void RevertWidgetsGui()
		{
			++suspendEvents;

			// If the current ID is not in the list, IndexOf gives -1, which clears the combo
			// selection.
			comboAlarmID.SelectedIndex = template.GetAllAlarmIDs().ToList().IndexOf(template.CurrentAlarmID);

			// A null units string is shown as an empty label.
			var units = (template.GetUnitsForAlarm(template.CurrentAlarmID) ?? "");
			spinAlarmThreshold.UnitsLabel = units;
			spinClearingThreshold.UnitsLabel = units;

			if (template.AlarmState == Telbezo21AlarmConfigState.Enabled)
			{
				radioActivated.Checked = true;
			}
			else
			{
				radioDeactivated.Checked = true;
			}

			pnlThreshold.Visible = template.IsThresholdVisible(template.CurrentAlarmID);
			spinAlarmThreshold.Value = template.Threshold;
			spinClearingThreshold.Value = template.ClearingThreshold;

			--suspendEvents;
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();
			RevertIfDirty();
		}

		#endregion

		public override void DoApply()
		{
			base.DoApply();
			RevertTemplateAndWidgets();
		}

		#region GUI Event Handlers

		private void comboAlarmID_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
			{
				return;
			}

		    // After switching alarms, the widgets are reloaded so that units, panel visibility and
		    // values match the new alarm.
		    template.CurrentAlarmID = template.GetAllAlarmIDs().ToList()[comboAlarmID.SelectedIndex];

		    RevertWidgetsGui();
		}

		private void spinAlarmThreshold_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			// The decimal-to-uint cast drops any fraction, for example 12.7 becomes 12.
			template.Threshold = (uint)spinAlarmThreshold.Value;
		}

		private void spinClearingThreshold_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
			{
				return;
			}

			template.ClearingThreshold = (uint)spinClearingThreshold.Value;
		}

		private void radioActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
			{
				return;
			}

            template.AlarmState = radioActivated.Checked ?
				Telbezo21AlarmConfigState.Enabled :
				Telbezo21AlarmConfigState.Disabled;
		}

		private void btnEnableAll_Click(object sender, EventArgs e)
		{
            var origAlarmId = template.CurrentAlarmID;

            // AlarmState applies to whichever alarm is current, so the loop makes each ID current
            // in turn and calls ApplyState for each one.
            foreach (var id in template.GetAllAlarmIDs())
            {
                template.CurrentAlarmID = id;
                template.AlarmState = Telbezo21AlarmConfigState.Enabled;

                template.ApplyState();
            }

            template.CurrentAlarmID = origAlarmId;
            DoRevert();
		}

		private void btnDisableAll_Click(object sender, EventArgs e)
		{
            var origAlarmId = template.CurrentAlarmID;

            foreach (var id in template.GetAllAlarmIDs())
            {
                template.CurrentAlarmID = id;
                template.AlarmState = Telbezo21AlarmConfigState.Disabled;

                template.ApplyState();
            }

            template.CurrentAlarmID = origAlarmId;
            DoRevert();
		}

		#endregion
	}
}
