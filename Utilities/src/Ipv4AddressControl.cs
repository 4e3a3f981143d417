using System;
using System.ComponentModel;

namespace Utilities
{
    /// <summary>
    /// IPv4 address editor whose value is called Address; the editing is CompactIpV4Control's.
    /// </summary>
    public class Ipv4AddressControl : CompactIpV4Control
    {
        public event EventHandler AddressChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IpAddress Address
        {
            get { return Value; }
            set { Value = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (AddressChanged != null)
                AddressChanged(this, e);
        }
    }
}
