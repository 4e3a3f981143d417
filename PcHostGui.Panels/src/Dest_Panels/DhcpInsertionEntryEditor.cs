using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.Dest_Templates;
using SharedControls;

namespace PcHostGui.Panels.Dest_Panels
{
	/// <summary>
	/// Edits one DHCPv6 relay agent insertion entry: the option code and the option data bytes.
	/// </summary>
	public class DhcpInsertionEntryEditor : UserControl, Utilities.IGenericEditor<DestDhcpV6RelayAgentParamsTemplate.InsertionEntry>
	{
		private readonly NumericUpDown spinCode = new NumericUpDown();
		private readonly ByteStringBox txtData = new ByteStringBox();
		private bool updating;

		public event EventHandler ValueChanged;

		public DhcpInsertionEntryEditor()
		{
			var lblCode = new Label { Text = "Option Code:", AutoSize = true, Left = 3, Top = 6 };
			spinCode.Maximum = ushort.MaxValue;
			spinCode.Left = 90;
			spinCode.Top = 3;
			spinCode.Width = 80;
			var lblData = new Label { Text = "Option Data:", AutoSize = true, Left = 3, Top = 33 };
			txtData.Left = 90;
			txtData.Top = 30;
			txtData.Width = 200;
			txtData.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			Controls.AddRange(new Control[] { lblCode, spinCode, lblData, txtData });
			Size = new System.Drawing.Size(300, 56);

			spinCode.ValueChanged += (s, e) => OnValueChanged(EventArgs.Empty);
			txtData.TextChanged += (s, e) => OnValueChanged(EventArgs.Empty);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DestDhcpV6RelayAgentParamsTemplate.InsertionEntry Value
		{
			get
			{
				return new DestDhcpV6RelayAgentParamsTemplate.InsertionEntry
				{
					OptionCode = (ushort)spinCode.Value,
					OptionData = new List<byte>(txtData.Value ?? new byte[0])
				};
			}
			set
			{
				updating = true;
				spinCode.Value = value == null ? 0 : value.OptionCode;
				txtData.Value = value == null ? new byte[0] : value.OptionData.ToArray();
				updating = false;
				OnValueChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (!updating && ValueChanged != null)
				ValueChanged(this, e);
		}
	}
}
