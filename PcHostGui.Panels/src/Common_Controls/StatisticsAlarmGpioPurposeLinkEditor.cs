using System;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using GpioPurpose = PcHostGui.Templates.OltGpioPurpose;

namespace PcHostGui.Panels.Common_Controls
{
	/// <summary>
	/// Chooses the OLT GPIO a statistics alarm drives.
	/// </summary>
	public class StatisticsAlarmGpioPurposeControl : UserControl, IGenericEditor<GpioPurpose?>
	{
		private readonly ComboBox comboPurpose = new ComboBox();

		public event EventHandler ValueChanged;

		public StatisticsAlarmGpioPurposeControl()
		{
			comboPurpose.DropDownStyle = ComboBoxStyle.DropDownList;
			comboPurpose.Dock = DockStyle.Top;
			foreach (GpioPurpose purpose in Enum.GetValues(typeof(GpioPurpose)))
				comboPurpose.Items.Add(purpose);
			comboPurpose.SelectedIndexChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
			Controls.Add(comboPurpose);
			Size = new System.Drawing.Size(200, 24);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GpioPurpose? Value
		{
			get { return comboPurpose.SelectedItem == null ? (GpioPurpose?)null : (GpioPurpose)comboPurpose.SelectedItem; }
			set
			{
				if (value.HasValue)
					comboPurpose.SelectedItem = value.Value;
				else if (comboPurpose.Items.Count > 0)
					comboPurpose.SelectedIndex = 0;
			}
		}
	}

	/// <summary>
	/// Link showing the GPIO a statistics alarm drives; null means it drives none.
	/// </summary>
	public class StatisticsAlarmGpioPurposeLinkEditor : LinkGenericEditor<GpioPurpose?, StatisticsAlarmGpioPurposeControl>
	{
		protected override string GetStringValue(GpioPurpose? value)
		{
			return value.HasValue ? "GPIO Purpose: " + value.Value : "No GPIO Provisioned";
		}

		protected override string GetSetNullMenuString()
		{
			return "Un-provision GPIO";
		}

		protected override string GetEditMenuString()
		{
			return "Configure GPIO...";
		}
	}
}
