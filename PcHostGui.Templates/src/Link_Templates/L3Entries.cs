/*
 * Two link templates with the same product list, differing only in the flag passed to
 * LinkL3EntriesTemplate: false for the static entries and true for the dynamic ones.
 */
using System.Windows.Forms;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;


namespace PcHostGui.Templates.Link_Templates
{
    [OltLinkSettings("L3 Static Entries", OltProductIDs.AllIxlaRixProducts)]
	public class LinkL3StaticEntriesTemplate : LinkL3EntriesTemplate
	{
		public LinkL3StaticEntriesTemplate() : base(false) {}
	}

    [OltLinkSettings("L3 Dynamic Entries", OltProductIDs.AllIxlaRixProducts)]
	public class LinkL3DynamicEntriesTemplate : LinkL3EntriesTemplate
	{
		public LinkL3DynamicEntriesTemplate() : base(true) {}
	}
}
