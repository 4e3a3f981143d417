using System;
using Utilities;
using PcHostGui.Templates;

namespace PcHostGui.Panels
{
	/// <summary>
	/// An editor that allows entering generic IP addresses.
	/// </summary>
	public class MultiGenericIPEditor : MultiGenericEditor<GenericIPAddress, GenericIPAddressControl>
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
		/// Derived classes should override this to return a default value for an entry.
		/// </summary>
		/// <returns>A default value.</returns>
		protected override GenericIPAddress GetDefaultValue()
		{
			// Both families are picked before the branch below decides which one to wrap, so every
			// default kind must supply an IPv4 and an IPv6 value.
			IpAddress v4;
			Ipv6Address v6;
			switch (DefaultAddress)
			{
				case GenericIPEditorDefaultAddress.AllZeroes:
					v4 = IpAddress.Default;
					v6 = Ipv6Address.Default;
					break;

				case GenericIPEditorDefaultAddress.MulticastDest:
					v4 = IpAddress.DefaultUserMulticast;
					v6 = Ipv6Address.DefaultUserMulticast;
					break;

				case GenericIPEditorDefaultAddress.MulticastSource:
					v4 = IpAddress.DefaultSourceAddress;
					v6 = Ipv6Address.DefaultSourceAddress;
					break;

				// An added default kind must get its own case here; otherwise creating a new entry
				// throws instead of falling back to a value.
				default:
					throw new NotSupportedException();
			}

			// The IPv6 flag is read at the time each entry is created, so changing it later does
			// not alter entries already made.
			if (!EditIPv6)
				return new GenericIPAddress(v4);
			else
				return new GenericIPAddress(v6);
		}

		/// <summary>
		/// Derived classes can override this to do additional setup to each editor.
		/// </summary>
		/// <param name="editor">An editor.</param>
		protected override void SetupEditor(GenericIPAddressControl editor)
		{
			base.SetupEditor(editor);

			editor.IPv6Visible = this.EditIPv6;
		}
	}
}
