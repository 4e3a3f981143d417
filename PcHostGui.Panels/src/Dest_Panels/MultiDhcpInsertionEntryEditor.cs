/*
 * Shows DHCPv6 relay insertion entries in a generic multi-entry editor. Each entry is labelled by
 * its option code and data length, so code 18 with 4 bytes reads "Option 18: 4 Bytes".
 */
using System;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Panels.Dest_Panels
{
	public class MultiDhcpInsertionEntryEditor
	    :
	    Utilities.MultiGenericEditor<
			DestDhcpV6RelayAgentParamsTemplate.InsertionEntry,
			DhcpInsertionEntryEditor>
	{
		protected override void SetupEditor(DhcpInsertionEntryEditor editor)
		{
			base.SetupEditor(editor);
		}

		protected override string GetStringValue(DestDhcpV6RelayAgentParamsTemplate.InsertionEntry value)
		{
			return String.Format("Option {0}: {1} Bytes", value.OptionCode, value.OptionData.Count);
		}
	}
}
