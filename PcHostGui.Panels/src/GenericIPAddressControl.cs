using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using Utilities;

namespace PcHostGui.Panels
{
	/// <summary>
	/// The kind of address a new entry of a MultiGenericIPEditor starts with.
	/// </summary>
	public enum GenericIPEditorDefaultAddress
	{
		AllZeroes,
		MulticastDest,
		MulticastSource
	}

	/// <summary>
	/// Edits an IPv4 or an IPv6 address; IPv6Visible chooses which editor is shown and which
	/// family Value holds.
	/// </summary>
	public class GenericIPAddressControl : UserControl, IGenericEditor<GenericIPAddress>
	{
		private readonly CompactIpV4Control ipv4 = new CompactIpV4Control();
		private readonly CompactIPv6Control ipv6 = new CompactIPv6Control();

		public event EventHandler ValueChanged;
		public event EventHandler IPv4AddressChanged;
		public event EventHandler IPv6AddressChanged;

		public GenericIPAddressControl()
		{
			ipv4.Dock = DockStyle.Fill;
			ipv6.Dock = DockStyle.Fill;
			ipv6.Visible = false;
			Controls.Add(ipv4);
			Controls.Add(ipv6);
			Height = ipv4.Height;

			ipv4.ValueChanged += (s, e) =>
			{
				if (IPv4AddressChanged != null) IPv4AddressChanged(this, e);
				if (!IPv6Visible) OnValueChanged(e);
			};
			ipv6.ValueChanged += (s, e) =>
			{
				if (IPv6AddressChanged != null) IPv6AddressChanged(this, e);
				if (IPv6Visible) OnValueChanged(e);
			};
		}

		[DefaultValue(false)]
		public bool IPv6Visible
		{
			get { return ipv6.Visible; }
			set
			{
				ipv6.Visible = value;
				ipv4.Visible = !value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IpAddress IPv4Address
		{
			get { return ipv4.Value; }
			set { ipv4.Value = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Ipv6Address IPv6Address
		{
			get { return ipv6.Value; }
			set { ipv6.Value = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GenericIPAddress Value
		{
			get { return IPv6Visible ? new GenericIPAddress(IPv6Address) : new GenericIPAddress(IPv4Address); }
			set
			{
				if (value == null)
					return;
				IPv6Visible = value.UsingIPv6;
				if (value.UsingIPv6)
					IPv6Address = value.IPv6Address;
				else
					IPv4Address = value.IPv4Address;
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}
}
