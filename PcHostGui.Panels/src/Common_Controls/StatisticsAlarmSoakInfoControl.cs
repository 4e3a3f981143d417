using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.Common_Templates;
using Utilities;

namespace PcHostGui.Panels.Common_Controls
{
	/// <summary>
	/// Edits the soak and clear times (seconds) of a statistics alarm.
	/// </summary>
	public class StatisticsAlarmSoakInfoControl : UserControl, IGenericEditor<StatisticsAlarmThresholdsTemplate.SoakInfo>
	{
		private readonly NumericUpDown spinSoak = new NumericUpDown();
		private readonly NumericUpDown spinClear = new NumericUpDown();

		public event EventHandler ValueChanged;

		public StatisticsAlarmSoakInfoControl()
		{
			var lblSoak = new Label { Text = "Soak Time (sec):", AutoSize = true, Left = 3, Top = 6 };
			var lblClear = new Label { Text = "Clear Time (sec):", AutoSize = true, Left = 3, Top = 33 };
			foreach (NumericUpDown spin in new[] { spinSoak, spinClear })
			{
				spin.Minimum = 0;
				spin.Maximum = byte.MaxValue;
				spin.Left = 110;
				spin.Width = 60;
				spin.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
			}
			spinSoak.Top = 3;
			spinClear.Top = 30;
			Controls.AddRange(new Control[] { lblSoak, spinSoak, lblClear, spinClear });
			Size = new System.Drawing.Size(180, 56);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public StatisticsAlarmThresholdsTemplate.SoakInfo Value
		{
			get
			{
				return new StatisticsAlarmThresholdsTemplate.SoakInfo
				{
					SoakTime = (byte)spinSoak.Value,
					ClearTime = (byte)spinClear.Value
				};
			}
			set
			{
				spinSoak.Value = value == null ? 0 : value.SoakTime;
				spinClear.Value = value == null ? 0 : value.ClearTime;
			}
		}
	}
}
