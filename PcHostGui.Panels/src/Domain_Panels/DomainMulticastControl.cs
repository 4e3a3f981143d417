using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates.Domain_Templates;

namespace PcHostGui.Panels.Domain_Panels
{
	/// <summary>
	/// Shows a domain's multicast links: whether each allocates a multicast link and the
	/// flooding and IP multicast paths it uses.
	/// </summary>
	public class DomainMulticastControl : UserControl
	{
		private readonly ListView listLinks = new ListView();
		private DomainParamsTemplate template;

		public DomainMulticastControl()
		{
			listLinks.Dock = DockStyle.Fill;
			listLinks.View = View.Details;
			listLinks.FullRowSelect = true;
			listLinks.Columns.Add("Multicast Link", 100);
			listLinks.Columns.Add("Allocated", 70);
			listLinks.Columns.Add("Flooding Paths", 150);
			listLinks.Columns.Add("IPMC Paths", 150);
			Controls.Add(listLinks);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DomainParamsTemplate Template
		{
			get { return template; }
			set
			{
				template = value;
				RefreshList();
			}
		}

		private void RefreshList()
		{
			listLinks.BeginUpdate();
			listLinks.Items.Clear();
			if (template != null)
			{
				for (int i = 0; i < template.MulticastLinks.Count; i++)
				{
					var link = template.MulticastLinks[i];
					var item = new ListViewItem("Link " + i);
					item.SubItems.Add(link.AllocateMcastLink ? "Yes" : "No");
					item.SubItems.Add(FormatPaths(link.FloodingPaths));
					item.SubItems.Add(FormatPaths(link.IpmcPaths));
					listLinks.Items.Add(item);
				}
			}
			listLinks.EndUpdate();
		}

		private static string FormatPaths(System.Collections.Generic.IEnumerable<DomainParamsTemplate.MulticastPath> paths)
		{
			var ids = paths.Select(p => p.PathID.HasValue ? string.Format("0x{0:X4}", p.PathID.Value) : "new").ToArray();
			return ids.Length == 0 ? "(none)" : string.Join(", ", ids);
		}
	}
}
