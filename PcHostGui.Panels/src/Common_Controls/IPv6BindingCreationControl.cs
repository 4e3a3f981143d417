/*
 * Edits one IPv6 destination binding through designer-built child controls, with each typed
 * property reading or writing one field and the Binding property copying them all to or from a
 * DestBinding. The binding type has no field of its own: it is kept as the control's height, where
 * the taller layout shows the lifetime and lease-age rows. The DUID box rewrites its text into the
 * form that Duid.ToString gives whenever it is validated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;
using Utilities;
using DestBinding = PcHostGui.Templates.Dest_Templates.DestIPv6BindingsTemplate.AbsoluteBinding;

namespace PcHostGui.Panels.Common_Controls
{
    public partial class IPv6BindingCreationControl : UserControl
    {
        /// <summary>
        /// Set while txtDuid_Validated writes back to the text box, so a nested call of that
        /// handler returns at once.
        /// </summary>
        bool suspendEvents;

        #region Properties and Initialization
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool DestIDFixed
        {
            // Fixed means the spinner is disabled, so the user cannot edit the destination ID,
            // though code can still set it.
            get { return !numDestID.Enabled; }
            set { numDestID.Enabled = !value; }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DestBinding Binding
        {
            set
            {
                // Type goes first because the check below reads Type back, so it must already
                // reflect the new binding.
                Type = value.Type;
                DestID = value.DestID;
                Duid = value.Duid;
                PrefixLength = value.PrefixLength;
                IPAddress = value.IPAddress;
                LinkMac = value.LinkMac;
                ForwardingMac = value.ForwardingMac;
                if (Type == DestIPv6BindingsTemplate.BindingType.Dynamic)
                {
                    // Lifetime and lease age are copied only for dynamic bindings; for static ones
                    // the spinners keep their previous values.
                    ValidLifetime = value.ValidLifetime;
                    LeaseAge = value.LeaseAge;
                }
            }
            get
            {
                // Builds a new DestBinding on every read, so changes to the returned object do not
                // reach the control.
                DestBinding binding = new DestBinding(Type, DestID);
                binding.Duid = Duid;
                binding.PrefixLength = PrefixLength;
                binding.IPAddress = IPAddress;
                binding.LinkMac = LinkMac;
                binding.ForwardingMac = ForwardingMac;
                if (Type == DestIPv6BindingsTemplate.BindingType.Dynamic)
                {
                    binding.ValidLifetime = ValidLifetime;
                    binding.LeaseAge = LeaseAge;
                }
                return binding;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DestIPv6BindingsTemplate.BindingType Type
        {
            set
            {
                // Static stops 6 px below the forwarding MAC row (139+20+6 = 165), hiding the
                // lifetime rows; Dynamic stops below lease age (191+20+6 = 217).
                int height;
                if (value == DestIPv6BindingsTemplate.BindingType.Static)
                    height = macForwardingMac.Bottom + 6;
                else
                    height = numLeaseAge.Bottom + 6;

                // The limits are cleared first because the size was locked by the previous call,
                // which would block the new height; afterwards it is locked again at the new size.
                MinimumSize = Size.Empty;
                MaximumSize = Size.Empty;
                ClientSize = new System.Drawing.Size(ClientSize.Width, height);
                MinimumSize = Size;
                MaximumSize = Size;
            }
            get
            {
                // Compares against the lifetime spinner's bottom (165+20 = 185): 217 gives
                // Dynamic, 165 gives Static.
                if (Height > numValidLifetime.Bottom)
                    return DestIPv6BindingsTemplate.BindingType.Dynamic;
                return DestIPv6BindingsTemplate.BindingType.Static;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ushort DestID
        {
            set { numDestID.Value = value; }
            // The spinner's maximum of 65535 and default minimum of 0 keep this cast in range.
            get { return (ushort)numDestID.Value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Duid Duid
        {
            set { txtDuid.Text = value.ToString(); }
            get { return Duid.Parse(txtDuid.Text); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public byte PrefixLength
        {
            set { numPrefix.Value = value; }
            // The spinner's maximum is 128, so the value always fits in a byte.
            get { return (byte)numPrefix.Value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Ipv6Address IPAddress
        {
            get { return ipAddr.Value; }
            set { ipAddr.Value = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public MacAddress LinkMac
        {
            set { macLinkMac.Mac = value; }
            get { return macLinkMac.Mac; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public MacAddress ForwardingMac
        {
            set { macForwardingMac.Mac = value; }
            get { return macForwardingMac.Mac; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public uint ValidLifetime
        {
            set { numValidLifetime.Value = value; }
            // Both lifetime spinners have a maximum of uint.MaxValue, so this cast stays in range.
            get { return (uint)numValidLifetime.Value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public uint LeaseAge
        {
            set { numLeaseAge.Value = value; }
            get { return (uint)numLeaseAge.Value; }
        }

        public IPv6BindingCreationControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the Type setter reads the child controls'
            // positions.
            Type = DestIPv6BindingsTemplate.BindingType.Dynamic;
        }
        #endregion

        private void txtDuid_Validated(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            // Parses the text with SafeParse and writes its ToString form back into the box.
            Duid duid = Duid.SafeParse(txtDuid.Text);
            suspendEvents = true;
            txtDuid.Text = duid.ToString();
            suspendEvents = false;
        }
    }
}
