/*
 * Lists a domain's IGMP multicast groups and group ranges in one sorted list view, and lets the
 * user add, modify and delete them. RevertWidgetsGui rebuilds the rows from template.Groups and
 * template.Ranges. It wraps each entry in a ListItem kept in the row's Tag, which is how the
 * button handlers reach the template object behind the selected row. Edits go through
 * ShowCreationPanel, which returns a new single or range object, or null on cancel. An overlay
 * label covers the panel while IP multicast is disabled on the domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates;


namespace PcHostGui.Panels.Domain_Panels
{
	public class DomainIgmpGroupInfoPanel : TemplatedControl
	{
		public DomainIgmpGroupInfoPanel(DomainIgmpGroupInfoTemplate template)
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();

			// The overlay is created after InitializeComponent so it can take the full client
			// size. It stays hidden until UpdateOverlay shows it.
			overlayLbl = new Label()
			{
				Text = "You must enable IP Multicast on this domain to use this feature.",
				AutoSize = false,
				Size = ClientSize, Location = new Point(0, 0),
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
				TextAlign = ContentAlignment.MiddleCenter,
				Visible = false,
			};

			Controls.Add(overlayLbl);
		}
		private DomainIgmpGroupInfoTemplate template;

		/// <summary>
		/// Each row's wrapper has one of Single or Range set, and the other stays null. Every
		/// method picks its branch by testing Single first.
		/// </summary>
		private class ListItem :
			IComparable<ListItem>
		{
			public DomainIgmpGroupInfoTemplate.GroupInfo Single;
			public DomainIgmpGroupInfoTemplate.GroupRangeInfo Range;

			public string GetBandwidthString()
			{
				if (Single != null)
				{
					return "" + Single.Bandwidth + "Kbps";
				}
				else
				{
					return "" + Range.Bandwidth + "Kbps";
				}
			}

			public string GetNniString()
			{
				// Bit n of the bitmap marks NNI port n. For example, 0x5 has bits 0 and 2 set and
				// yields "NNI-0, NNI-2", while 0 yields "N/A".
				uint bmp = Single != null ? Single.NniPortBmp : Range.NniPortBmp;

				List<string> out_l = new List<string>();

				for (int nni = 0; nni < 32; ++nni)
				{
					if ((bmp & (1u << nni)) != 0)
					{
						out_l.Add(string.Format("NNI-{0}", nni));
					}
				}

				if (out_l.Count == 0)
				{
					return "N/A";
				}

				return string.Join(", ", out_l.ToArray());
			}

			public override string ToString()
			{
				if (Single != null)
				{
					var out_s = string.Format("{0}", Single.Label.GetDestinationAddress());

					if (Single.Label.Vid.HasValue)
					{
						out_s += string.Format(" (VID={0})", Single.Label.Vid);
					}

					var sources = Single.Label.GetSourceAddresses();

					if (sources.Count > 0)
					{
						var sourcesStr = string.Join(
							",",
							sources.ConvertAll(s => s.ToString()).ToArray());

						out_s += string.Format(" (SA={0})", sourcesStr);
					}

					return out_s;
				}
				else
				{
					// A range shows both destination bounds, but its VID and source address come
					// from the start bound, and only the first source address is shown.
					var out_s = string.Format("{0} - {1}", Range.Start.GetDestinationAddress(), Range.End.GetDestinationAddress());

					if (Range.Start.Vid.HasValue)
					{
						out_s += string.Format(" (VID={0})", Range.Start.Vid);
					}

					var sources = Range.Start.GetSourceAddresses();

					if (sources.Count > 0)
					{
						out_s += string.Format(" (SA={0})", sources[0]);
					}

					return out_s;
				}
			}

			/// <summary>
			/// All single groups order before all ranges. Singles compare by label, and ranges by
			/// their start and end bounds.
			/// </summary>
			public int CompareTo(ListItem other)
			{
				if (Single != null)
				{
					if (other.Single == null)
					{
						return -1;
					}
					else
					{
						return CompareSingle(other);
					}
				}
				else
				{
					if (other.Range == null)
					{
						return +1;
					}
					else
					{
						return CompareRange(other);
					}
				}
			}

			private int CompareSingle(
				ListItem other)
			{
				return Single.Label.CompareTo(other.Single.Label);
			}

			private int CompareRange(
				ListItem other)
			{
				return TemplateCommon.ChainedCompare(new[]
				    {
						new Utilities.ValueGetter<int>(() => Range.Start.CompareTo(other.Range.Start)),
						new Utilities.ValueGetter<int>(() => Range.End.  CompareTo(other.Range.End))
					});
			}
		}

		#region General Panel Overrides and GUI updaters
		public override bool CanApply { get { return true; } }
		public override bool CanRevert { get { return true; } }

		public override DeviceTemplate Template
		{
			get
			{
				return template;
			}
			set
			{
				template = value as DomainIgmpGroupInfoTemplate;
			}
		}
		public override void RevertWidgets()
		{
			if (template == null)
			{
				return;
			}

			Invoke(new MethodInvoker(RevertWidgetsGui));
		}
		private void RevertWidgetsGui()
		{
			var items = new List<ListItem>();

			foreach (var single in template.Groups)
			{
				items.Add(new ListItem() { Single = single });
			}

			foreach (var range in template.Ranges)
			{
				items.Add(new ListItem() { Range = range });
			}

			// The sort uses ListItem.CompareTo, so single groups are listed ahead of ranges.
			items.Sort();

			// The selection is remembered by position because every row is recreated. If the list
			// shrank, the index is clamped to the last row, so index 5 in a new three-row list
			// becomes 2.
			int selectedIndex = lstMain.SelectedIndices.Count == 0 ? -1 : lstMain.SelectedIndices[0];

			lstMain.BeginUpdate();

			lstMain.Items.Clear();

			foreach (var item in items)
			{
				var listViewItem = new ListViewItem(new[]
					{
						item.ToString(), item.GetBandwidthString(), item.GetNniString()
					});

				listViewItem.Tag = item;

				lstMain.Items.Add(listViewItem);
			}

			if (selectedIndex >= lstMain.Items.Count)
			{
				selectedIndex = lstMain.Items.Count - 1;
			}

			if (selectedIndex >= 0)
			{
				lstMain.Items[selectedIndex].Selected = true;
			}

			lstMain.EndUpdate();
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			// The domain's IGMP settings are reverted once before UpdateOverlay reads their
			// Enabled flag.
			if (! template.Domain.Igmp.HasRevertedAtLeastOnce)
			{
				template.Domain.Igmp.Revert();
			}

			UpdateOverlay();

			RevertIfDirty();
		}
		public override void DoApply()
		{
			base.DoApply();

			DoRevert();
		}
		private void UpdateOverlay()
		{
			if (template.Domain.Igmp.Enabled)
			{
				overlayLbl.Visible = false;
			}
			else
			{
				overlayLbl.Visible = true;
				// The label is brought to the front so it lies over the list and buttons, which
				// were added to Controls before it.
				overlayLbl.BringToFront();
			}
		}
		#endregion

		Label overlayLbl;
		#region Windows Forms Designer Part
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDel;

		private System.Windows.Forms.ListView lstMain;
		private System.Windows.Forms.ColumnHeader colGroup;
		private System.Windows.Forms.ColumnHeader colBW;
		private System.Windows.Forms.ColumnHeader colNni;
		private System.Windows.Forms.Button btnMod;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnAdd = new System.Windows.Forms.Button();
			btnDel = new System.Windows.Forms.Button();
			lstMain = new System.Windows.Forms.ListView();
			colGroup = new System.Windows.Forms.ColumnHeader();
			colBW = new System.Windows.Forms.ColumnHeader();
			colNni = new System.Windows.Forms.ColumnHeader();
			btnMod = new System.Windows.Forms.Button();
			SuspendLayout();
			//
			//btnAdd
			//
			btnAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			btnAdd.Location = new System.Drawing.Point(86, 325);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new System.Drawing.Size(58, 20);
			btnAdd.TabIndex = 18;
			btnAdd.Text = "Add";
			btnAdd.Click += new EventHandler(btnAdd_Click);
			//
			//btnDel
			//
			btnDel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			btnDel.Location = new System.Drawing.Point(148, 325);
			btnDel.Name = "btnDel";
			btnDel.Size = new System.Drawing.Size(58, 20);
			btnDel.TabIndex = 19;
			btnDel.Text = "Delete";
			btnDel.Click += new EventHandler(btnDel_Click);
			//
			//lstMain
			//
			lstMain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				colGroup,
				colBW,
				colNni
			});
			lstMain.FullRowSelect = true;
			lstMain.HideSelection = false;
			lstMain.Location = new System.Drawing.Point(7, 7);
			lstMain.MultiSelect = false;
			lstMain.Name = "lstMain";
			lstMain.Size = new System.Drawing.Size(482, 312);
			lstMain.TabIndex = 16;
			lstMain.UseCompatibleStateImageBehavior = false;
			lstMain.View = System.Windows.Forms.View.Details;
			lstMain.DoubleClick += new EventHandler(lstMain_DoubleClick);
			//
			//colGroup
			//
			colGroup.Text = "Multicast Group";
			colGroup.Width = 265;
			//
			//colBW
			//
			colBW.Text = "Bandwidth";
			colBW.Width = 108;
			//
			//colNni
			//
			colNni.Text = "NNI Port";
			colNni.Width = 77;
			//
			//btnMod
			//
			btnMod.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			btnMod.Location = new System.Drawing.Point(7, 325);
			btnMod.Name = "btnMod";
			btnMod.Size = new System.Drawing.Size(75, 20);
			btnMod.TabIndex = 17;
			btnMod.Text = "Modify";
			btnMod.Click += new EventHandler(btnMod_Click);
			//
			//DomainIgmpGroupInfoPanel
			//
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(btnAdd);
			Controls.Add(btnDel);
			Controls.Add(lstMain);
			Controls.Add(btnMod);
			Name = "DomainIgmpGroupInfoPanel";
			Padding = new System.Windows.Forms.Padding(4);
			Size = new System.Drawing.Size(496, 352);
			ResumeLayout(false);
		}

		void lstMain_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking a row does the same as pressing Modify.
			btnMod.PerformClick();
		}

		private object ShowCreationPanel(
			object singleOrRange)
		{
			// The kind of object returned follows panel.UsingRangeInput, not the kind passed in,
			// so editing a single can yield a range and the reverse.
			DomainIgmpGroupInfoCreationPanel panel = new DomainIgmpGroupInfoCreationPanel();

			if (singleOrRange is DomainIgmpGroupInfoTemplate.GroupInfo)
			{
				panel.SetGroupInfo(
					(DomainIgmpGroupInfoTemplate.GroupInfo)singleOrRange);
			}
			else
			{
				panel.SetGroupRangeInfo(
					(DomainIgmpGroupInfoTemplate.GroupRangeInfo)singleOrRange);
			}
			
			Utilities.OKCancelDialog dlg = new Utilities.OKCancelDialog(
				"Change Group Info",
				panel);

			if (dlg.ShowDialog(this) != DialogResult.OK)
			{
				return null;
			}

			if (panel.UsingRangeInput)
			{
				return panel.GetGroupRangeInfo();
			}
			else
			{
				return panel.GetGroupInfo();
			}
		}

		private void btnMod_Click(object sender, EventArgs e)
		{
			if (lstMain.SelectedItems.Count > 0)
			{
				var item = (ListItem)lstMain.SelectedItems[0].Tag;

				object result;

				if (item.Single != null)
				{
					result = ShowCreationPanel(item.Single);
				}
				else
				{
					result = ShowCreationPanel(item.Range);
				}

				if (result == null)
				{
					return;
				}

				// The edited result is added as a new object. Clicking Delete then removes the
				// still-selected old entry and rebuilds the list, so a change of kind is handled
				// the same way.
				if (result is DomainIgmpGroupInfoTemplate.GroupInfo)
				{
					template.Groups.Add((DomainIgmpGroupInfoTemplate.GroupInfo)result);

					btnDel.PerformClick();

					// The row holding the new object is found by reference. Because MultiSelect is
					// off, selecting it replaces the index-based selection left by the rebuild.
					foreach (ListViewItem lvi in lstMain.Items)
					{
						if (((ListItem)lvi.Tag).Single == result)
						{
							lvi.Selected = true;
						}
					}
				}
				else
				{
					template.Ranges.Add((DomainIgmpGroupInfoTemplate.GroupRangeInfo)result);

					btnDel.PerformClick();

					foreach (ListViewItem lvi in lstMain.Items)
					{
						if (((ListItem)lvi.Tag).Range == result)
						{
							lvi.Selected = true;
						}
					}
				}
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// A new entry starts as an empty single group, but the dialog may return a range
			// instead.
			var result = ShowCreationPanel(new DomainIgmpGroupInfoTemplate.GroupInfo());

			if (result != null)
			{
				if (result is DomainIgmpGroupInfoTemplate.GroupInfo)
				{
					template.Groups.Add((DomainIgmpGroupInfoTemplate.GroupInfo)result);

					RevertWidgetsGui();

					foreach (ListViewItem lvi in lstMain.Items)
					{
						if (((ListItem)lvi.Tag).Single == result)
						{
							lvi.Selected = true;
						}
					}
				}
				else
				{
					template.Ranges.Add((DomainIgmpGroupInfoTemplate.GroupRangeInfo)result);

					RevertWidgetsGui();

					foreach (ListViewItem lvi in lstMain.Items)
					{
						if (((ListItem)lvi.Tag).Range == result)
						{
							lvi.Selected = true;
						}
					}
				}
			}
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			// Each selected row's object is removed by reference from whichever list holds it, and
			// the view is then rebuilt. With nothing selected, this only refreshes the list.
			foreach (ListViewItem lvi in lstMain.SelectedItems)
			{
				var item = (ListItem)lvi.Tag;

				if (item.Single != null)
				{
					template.Groups.Remove(item.Single);
				}

				if (item.Range != null)
				{
					template.Ranges.Remove(item.Range);
				}
			}

			RevertWidgetsGui();
		}
		#endregion
	}
}
