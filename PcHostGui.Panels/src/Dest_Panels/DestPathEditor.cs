using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.Dest_Panels
{
	/// <summary>
	/// Lists the paths of one destination link: each path's parameters (from the params template)
	/// together with its filter rules (from the rules template, same position). Paths can be
	/// removed and reordered; every change raises ValueChanged.
	/// </summary>
	public class DestPathEditor : UserControl
	{
		/// <summary>
		/// One path: its parameters and its rules.
		/// </summary>
		public class PathPair
		{
			public DestParamsTemplate.DestPath ParamsPath { get; set; }
			public DestRulesTemplate.Path RulesPath { get; set; }

			public override string ToString()
			{
				string id = ParamsPath.PathID.HasValue ? string.Format("0x{0:X4}", ParamsPath.PathID.Value) : "auto";
				ushort? epon = ParamsPath.PathParams == null ? null : ParamsPath.PathParams.GetEponPort();
				return string.Format("Path {0}{1}: {2} up / {3} down rules",
					id, epon.HasValue ? " (EPON " + epon.Value + ")" : "",
					RulesPath.UpRules.Count, RulesPath.DownRules.Count);
			}
		}

		private readonly ListBox listPaths = new ListBox();
		private readonly Button btnUp = new Button();
		private readonly Button btnDown = new Button();
		private readonly Button btnRemove = new Button();
		private readonly List<PathPair> paths = new List<PathPair>();

		public event EventHandler ValueChanged;

		public DestPathEditor()
		{
			listPaths.Dock = DockStyle.Fill;
			listPaths.IntegralHeight = false;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 90 };
			btnUp.Text = "Move Up";
			btnDown.Text = "Move Down";
			btnRemove.Text = "Remove";
			btnUp.Click += (s, e) => Move(-1);
			btnDown.Click += (s, e) => Move(1);
			btnRemove.Click += (s, e) => Remove();
			buttons.Controls.AddRange(new Control[] { btnUp, btnDown, btnRemove });
			Controls.Add(listPaths);
			Controls.Add(buttons);
		}

		public IEnumerable<PathPair> Paths
		{
			get { return paths.ToList(); }
		}

		/// <summary>
		/// Shows the paths; the two sequences are paired by position.
		/// </summary>
		public void SetPaths(OltTemplate olt, IEnumerable<DestParamsTemplate.DestPath> paramsPaths, IEnumerable<DestRulesTemplate.Path> rulesPaths)
		{
			paths.Clear();
			paths.AddRange(paramsPaths.Zip(rulesPaths, (p, r) => new PathPair { ParamsPath = p, RulesPath = r }));
			RefreshList();
		}

		private void RefreshList()
		{
			int selected = listPaths.SelectedIndex;
			listPaths.Items.Clear();
			foreach (PathPair pair in paths)
				listPaths.Items.Add(pair);
			if (selected < listPaths.Items.Count)
				listPaths.SelectedIndex = selected;
		}

		private void Move(int offset)
		{
			int index = listPaths.SelectedIndex;
			int target = index + offset;
			if (index < 0 || target < 0 || target >= paths.Count)
				return;
			PathPair pair = paths[index];
			paths.RemoveAt(index);
			paths.Insert(target, pair);
			RefreshList();
			listPaths.SelectedIndex = target;
			OnValueChanged(EventArgs.Empty);
		}

		private void Remove()
		{
			int index = listPaths.SelectedIndex;
			// A destination link keeps at least one path.
			if (index < 0 || paths.Count <= 1)
				return;
			paths.RemoveAt(index);
			RefreshList();
			OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}
}
