using Utilities;
using PcHostGui.Templates;

namespace PcHostGui.Panels
{
	/// <summary>
	/// A multi editor that allows the user to enter generic IP addresses.
	/// </summary>
	public class LinkMultiGenericIPEditor : LinkMultiGenericEditor<GenericIPAddress, GenericIPAddressControl, MultiGenericIPEditor>
	{
		/// <summary>
		/// Whether or not this should edit IPv6.
		/// </summary>
		public bool EditIPv6 { get; set; }

		/// <summary>
		/// Address to use by default.
		/// </summary>
		public GenericIPEditorDefaultAddress DefaultAddress { get; set; }

		/// <summary>
		/// Configures the editor after creation.
		/// </summary>
		/// <param name="editor">The editor to configure.</param>
		protected override void SetupEditor(MultiGenericIPEditor editor)
		{
			// The flags are copied onto each child editor once, at setup; changing them on this
			// object afterwards does not reach editors already created.
			base.SetupEditor(editor);

			editor.EditIPv6 = this.EditIPv6;
			editor.DefaultAddress = this.DefaultAddress;
			// Entries in every child editor are kept sorted automatically.
			editor.AutoSort = true;
		}
	}
}
