using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Panels.Common_Controls
{
	/// <summary>
	/// Edits a list of domain selector values in place: the list given as Value is changed by
	/// Add and Remove.
	/// </summary>
	public class MultiVidSelectorControl : UserControl
	{
		private readonly ListBox listSelectors = new ListBox();
		private readonly TextBox txtValue = new TextBox();
		private readonly NumericUpDown spinMask = new NumericUpDown();
		private readonly Button btnAdd = new Button();
		private readonly Button btnRemove = new Button();
		private IList<DomainSelectorValue> value = new List<DomainSelectorValue>();

		public event EventHandler ValueChanged;

		public MultiVidSelectorControl()
		{
			var editPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, WrapContents = false };
			txtValue.Width = 130;
			spinMask.Maximum = 64;
			spinMask.Width = 50;
			btnAdd.Text = "Add";
			btnRemove.Text = "Remove";
			btnAdd.Click += btnAdd_Click;
			btnRemove.Click += btnRemove_Click;
			editPanel.Controls.Add(new Label { Text = "Value (hex):", AutoSize = true, Margin = new Padding(3, 7, 0, 0) });
			editPanel.Controls.Add(txtValue);
			editPanel.Controls.Add(new Label { Text = "Right mask:", AutoSize = true, Margin = new Padding(3, 7, 0, 0) });
			editPanel.Controls.Add(spinMask);
			editPanel.Controls.Add(btnAdd);
			editPanel.Controls.Add(btnRemove);
			listSelectors.Dock = DockStyle.Fill;
			listSelectors.IntegralHeight = false;
			Controls.Add(listSelectors);
			Controls.Add(editPanel);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList<DomainSelectorValue> Value
		{
			get { return value; }
			set
			{
				this.value = value ?? new List<DomainSelectorValue>();
				RefreshListFromValue();
			}
		}

		/// <summary>
		/// Shows the list again after it was changed elsewhere.
		/// </summary>
		public void RefreshListFromValue()
		{
			listSelectors.BeginUpdate();
			listSelectors.Items.Clear();
			foreach (DomainSelectorValue selector in value)
				listSelectors.Items.Add(string.Format("0x{0:X} / {1}", selector.Value, selector.RightMask));
			listSelectors.EndUpdate();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			ulong v;
			if (!ulong.TryParse(txtValue.Text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
			{
				MessageBox.Show(this, "The value must be a hexadecimal number.", "Selector", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			value.Add(new DomainSelectorValue(v, (byte)spinMask.Value));
			RefreshListFromValue();
			OnValueChanged(EventArgs.Empty);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			int index = listSelectors.SelectedIndex;
			if (index < 0)
				return;
			value.RemoveAt(index);
			RefreshListFromValue();
			OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}
}
