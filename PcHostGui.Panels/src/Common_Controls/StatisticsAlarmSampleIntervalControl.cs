using System;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;

namespace PcHostGui.Panels.Common_Controls
{
	/// <summary>
	/// Edits a statistics alarm sample interval in milliseconds.
	/// </summary>
	public class StatisticsAlarmSampleIntervalControl : UserControl, IGenericEditor<ushort?>
	{
		private readonly NumericUpDown spinInterval = new NumericUpDown();

		public event EventHandler ValueChanged;

		public StatisticsAlarmSampleIntervalControl()
		{
			var lbl = new Label { Text = "Sample Interval (ms):", AutoSize = true, Left = 3, Top = 6 };
			spinInterval.Minimum = 0;
			spinInterval.Maximum = ushort.MaxValue;
			spinInterval.Left = 130;
			spinInterval.Top = 3;
			spinInterval.Width = 80;
			spinInterval.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
			Controls.Add(lbl);
			Controls.Add(spinInterval);
			Size = new System.Drawing.Size(220, 28);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ushort? Value
		{
			get { return (ushort)spinInterval.Value; }
			set { spinInterval.Value = value ?? 0; }
		}
	}
}
