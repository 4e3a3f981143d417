using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Panels.Common_Controls
{
	/// <summary>
	/// Lists OLT filter rules in their readable form (PanelCommon.GetNiceDescription) and lets
	/// the user delete and reorder them; every change raises RulesChanged.
	/// </summary>
	public class OltAdvFilterEditor : UserControl
	{
		private readonly ListBox listRules = new ListBox();
		private readonly Button btnUp = new Button();
		private readonly Button btnDown = new Button();
		private readonly Button btnDelete = new Button();
		private List<OltAdvFilterRule> rules = new List<OltAdvFilterRule>();

		public event EventHandler RulesChanged;

		public OltAdvFilterEditor()
		{
			listRules.Dock = DockStyle.Fill;
			listRules.IntegralHeight = false;
			listRules.HorizontalScrollbar = true;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 90 };
			btnUp.Text = "Move Up";
			btnDown.Text = "Move Down";
			btnDelete.Text = "Delete";
			btnUp.Click += (s, e) => MoveSelected(-1);
			btnDown.Click += (s, e) => MoveSelected(1);
			btnDelete.Click += (s, e) => DeleteSelected();
			buttons.Controls.AddRange(new Control[] { btnUp, btnDown, btnDelete });
			Controls.Add(listRules);
			Controls.Add(buttons);
		}

		/// <summary>
		/// While true, setting properties does not redraw the list; UpdateList does.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SuspendUpdates { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ushort OltProductID { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Direction Direction { get; set; }

		/// <summary>
		/// The rules shown; the editor keeps its own list, so callers copy the result back.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<OltAdvFilterRule> Rules
		{
			get { return new List<OltAdvFilterRule>(rules); }
			set
			{
				rules = value == null ? new List<OltAdvFilterRule>() : new List<OltAdvFilterRule>(value);
				if (!SuspendUpdates)
					UpdateList();
			}
		}

		public void UpdateList()
		{
			int selected = listRules.SelectedIndex;
			listRules.BeginUpdate();
			listRules.Items.Clear();
			foreach (OltAdvFilterRule rule in rules)
				listRules.Items.Add(PanelCommon.GetNiceDescription(OltProductID, Direction, rule));
			listRules.EndUpdate();
			if (selected < listRules.Items.Count)
				listRules.SelectedIndex = selected;
		}

		private void MoveSelected(int offset)
		{
			int index = listRules.SelectedIndex;
			int target = index + offset;
			if (index < 0 || target < 0 || target >= rules.Count)
				return;
			OltAdvFilterRule rule = rules[index];
			rules.RemoveAt(index);
			rules.Insert(target, rule);
			UpdateList();
			listRules.SelectedIndex = target;
			OnRulesChanged(EventArgs.Empty);
		}

		private void DeleteSelected()
		{
			int index = listRules.SelectedIndex;
			if (index < 0)
				return;
			rules.RemoveAt(index);
			UpdateList();
			OnRulesChanged(EventArgs.Empty);
		}

		protected virtual void OnRulesChanged(EventArgs e)
		{
			if (RulesChanged != null)
				RulesChanged(this, e);
		}
	}
}
