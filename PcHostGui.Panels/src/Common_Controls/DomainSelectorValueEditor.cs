using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Panels.Common_Controls
{
	/// <summary>
	/// WPF editor of a domain selector value: the value (hex) and its right mask (the number of
	/// low bits ignored). Value hands out the edited object itself.
	/// </summary>
	public class DomainSelectorValueEditor : UserControl
	{
		private readonly TextBox txtValue = new TextBox { Width = 150, Margin = new Thickness(2) };
		private readonly TextBox txtMask = new TextBox { Width = 40, Margin = new Thickness(2) };
		private DomainSelectorValue value = new DomainSelectorValue();

		public DomainSelectorValueEditor()
		{
			var panel = new StackPanel { Orientation = Orientation.Horizontal };
			panel.Children.Add(new Label { Content = "Value (hex):" });
			panel.Children.Add(txtValue);
			panel.Children.Add(new Label { Content = "Right mask:" });
			panel.Children.Add(txtMask);
			Content = panel;

			txtValue.TextChanged += (s, e) =>
			{
				ulong v;
				if (ulong.TryParse(txtValue.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
					value.Value = v;
			};
			txtMask.TextChanged += (s, e) =>
			{
				byte m;
				if (byte.TryParse(txtMask.Text, out m))
					value.RightMask = m;
			};
			ShowValue();
		}

		public DomainSelectorValue Value
		{
			get { return value; }
			set
			{
				this.value = value ?? new DomainSelectorValue();
				ShowValue();
			}
		}

		private void ShowValue()
		{
			txtValue.Text = value.Value.ToString("X");
			txtMask.Text = value.RightMask.ToString();
		}
	}
}
