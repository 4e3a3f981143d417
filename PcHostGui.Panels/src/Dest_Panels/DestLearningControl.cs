using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Panels.Dest_Panels
{
	/// <summary>
	/// Edits a destination's learning settings: on/off, the minimum and maximum number of learned
	/// entries and the learning options.
	/// </summary>
	public class DestLearningControl : UserControl
	{
		private readonly CheckBox chkEnabled = new CheckBox();
		private readonly NumericUpDown spinMin = new NumericUpDown();
		private readonly NumericUpDown spinMax = new NumericUpDown();
		private readonly CheckedListBox listOptions = new CheckedListBox();

		public event EventHandler ValueChanged;

		public DestLearningControl()
		{
			chkEnabled.Text = "Learning Enabled";
			chkEnabled.Left = 3;
			chkEnabled.Top = 3;
			chkEnabled.Width = 200;
			var lblMin = new Label { Text = "Minimum Entries:", AutoSize = true, Left = 3, Top = 33 };
			var lblMax = new Label { Text = "Maximum Entries:", AutoSize = true, Left = 3, Top = 60 };
			foreach (NumericUpDown spin in new[] { spinMin, spinMax })
			{
				spin.Minimum = 0;
				spin.Maximum = ushort.MaxValue;
				spin.Left = 120;
				spin.Width = 80;
				spin.ValueChanged += (s, e) => OnValueChanged(e);
			}
			spinMin.Top = 30;
			spinMax.Top = 57;
			listOptions.Left = 3;
			listOptions.Top = 86;
			listOptions.Width = 250;
			listOptions.Height = 140;
			listOptions.CheckOnClick = true;
			foreach (DestinationLearningOptions option in Enum.GetValues(typeof(DestinationLearningOptions)))
			{
				if (option != DestinationLearningOptions.None && option != DestinationLearningOptions.Reserved)
					listOptions.Items.Add(option);
			}
			chkEnabled.CheckedChanged += (s, e) => OnValueChanged(e);
			listOptions.ItemCheck += (s, e) => BeginInvokeIfCreated(() => OnValueChanged(EventArgs.Empty));
			Controls.AddRange(new Control[] { chkEnabled, lblMin, spinMin, lblMax, spinMax, listOptions });
			Size = new System.Drawing.Size(260, 230);
		}

		[DefaultValue(0)]
		public int MinEntries
		{
			get { return (int)spinMin.Value; }
			set { spinMin.Value = value; }
		}

		[DefaultValue(0)]
		public int MaxEntries
		{
			get { return (int)spinMax.Value; }
			set { spinMax.Value = value; }
		}

		public void SetControlsFromData(DestLearningTemplate template)
		{
			chkEnabled.Checked = template.Enabled;
			spinMin.Value = template.MinLearningEntries;
			spinMax.Value = template.MaxLearningEntries;
			for (int i = 0; i < listOptions.Items.Count; i++)
				listOptions.SetItemChecked(i, (template.CurOptions & (DestinationLearningOptions)listOptions.Items[i]) != 0);
		}

		public void SetDataFromControls(DestLearningTemplate template)
		{
			template.Enabled = chkEnabled.Checked;
			template.MinLearningEntries = (ushort)spinMin.Value;
			template.MaxLearningEntries = (ushort)spinMax.Value;
			DestinationLearningOptions options = DestinationLearningOptions.None;
			foreach (DestinationLearningOptions option in listOptions.CheckedItems)
				options |= option;
			template.CurOptions = options;
		}

		/// <summary>
		/// ItemCheck fires before the item's state changes, so the change is reported afterwards.
		/// </summary>
		private void BeginInvokeIfCreated(MethodInvoker action)
		{
			if (IsHandleCreated)
				BeginInvoke(action);
			else
				action();
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}
}
