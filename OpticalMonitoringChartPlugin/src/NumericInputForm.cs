using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpticalMonitoringChartPlugin
{
	/// <summary>
	/// A small modal dialog asking for one number between a minimum and a maximum.
	/// </summary>
	public class NumericInputForm : Form
	{
		private readonly NumericUpDown numInput;

		private NumericInputForm(string prompt, string caption, decimal min, decimal max, decimal increment, decimal initial)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 96);

			Label lblPrompt = new Label { Text = prompt, Location = new Point(8, 8), Size = new Size(304, 28) };
			numInput = new NumericUpDown
			{
				Location = new Point(8, 38),
				Width = 304,
				Minimum = min,
				Maximum = max,
				Increment = increment,
				// As many decimal places as the increment has, e.g. 0.1 gives one.
				DecimalPlaces = (decimal.GetBits(increment)[3] >> 16) & 0xFF,
				Value = Math.Max(min, Math.Min(max, initial))
			};
			Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 66) };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 66) };

			Controls.AddRange(new Control[] { lblPrompt, numInput, btnOk, btnCancel });
			AcceptButton = btnOk;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// Shows the dialog; returns the number entered, or -1 when cancelled.
		/// </summary>
		public static decimal Show(IWin32Window owner, string prompt, string caption, decimal min, decimal max, decimal increment, decimal initial)
		{
			using (NumericInputForm form = new NumericInputForm(prompt, caption, min, max, increment, initial))
			{
				return form.ShowDialog(owner) == DialogResult.OK ? form.numInput.Value : -1;
			}
		}

		/// <summary>
		/// Shows the dialog without an owner, starting at the minimum; returns the number entered,
		/// or -1 when cancelled.
		/// </summary>
		public static decimal Show(string prompt, string caption, decimal min, decimal max, decimal increment)
		{
			return Show(null, prompt, caption, min, max, increment, min);
		}
	}
}
