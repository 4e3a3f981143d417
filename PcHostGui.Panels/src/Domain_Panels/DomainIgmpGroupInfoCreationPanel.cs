namespace PcHostGui.Panels.Domain_Panels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using SharedControls;

    using Templates;
    using Templates.Domain_Templates;

    using Utilities;

    using Ixnedex.Host.Messages;

    /// <summary>
    /// A panel, intended specifically for use on the Domain Properties panel,
    /// that can create IGMP Group Info structures for use in IGMP Group Info Templates.
    /// </summary>
    public partial class DomainIgmpGroupInfoCreationPanel : UserControl
    {
        #region Properties

        /// <summary>
        /// Returns true if using IPv6, false for IPv4
        /// </summary>
        public bool UsingIPv6
        {
            get
            {
                return this.radioIPv6.Checked;
            }

            set
            {
                if (value)
                {
                    this.radioIPv6.Checked = true;
                    return;
                }

                this.radioIPv4.Checked = true;
            }
        }

        /// <summary>
        /// Returns true if using range input, false for single address input
        /// </summary>
        public bool UsingRangeInput
        {
            get
            {
                return this.radioRange.Checked;
            }

            set
            {
                if (value)
                {
                    this.radioRange.Checked = true;
                    return;
                }

                this.radioSingle.Checked = true;
            }
        }

        /// <summary>
        /// Object-wrapped VID, used for null to represent Unspecified
        /// </summary>
        public ushort? Vid
        {
            get
            {
                if (this.chkVidUnspecified.Checked)
                {
                    return null;
                }

                // The designer caps the spinner at 65535, which is the upper bound of ushort.
                return (ushort)this.spinVid.Value;
            }

            set
            {
                if (value == null)
                {
                    this.chkVidUnspecified.Checked = true;
                }
                else
                {
                    // Uncheck the box before writing the spinner. Its CheckedChanged handler
                    // resets the spinner to 1, so the other order would overwrite the requested
                    // VID.
                    this.chkVidUnspecified.Checked = false;
                    this.spinVid.Value = value.Value;
                }
            }
        }

        /// <summary>
        /// The starting IPv4 address (or the destination address in the single address case)
        /// Null if not using IPv4
        /// </summary>
        public IpAddress IPv4Start
        {
            get
            {
                // Returns null while IPv6 is selected, even though the control still holds an IPv4
                // value.
                if (this.radioIPv4.Checked)
                {
                    return this.ipRangeStart.IPv4Address;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Callers must select IPv4 first. This setter never switches the protocol itself.
                if (!this.radioIPv4.Checked)
                {
                    throw new InvalidOperationException();
                }

                this.ipRangeStart.IPv4Address = value;
            }
        }

        /// <summary>
        /// The starting IPv6 address (or the destination address in the single address case)
        /// Null if not using IPv6
        /// </summary>
        public Ipv6Address IPv6Start
        {
            get
            {
                if (this.radioIPv6.Checked)
                {
                    return this.ipRangeStart.IPv6Address;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (!this.radioIPv6.Checked)
                {
                    throw new InvalidOperationException();
                }

                this.ipRangeStart.IPv6Address = value;
            }
        }

        /// <summary>
        /// The IPv4 end of range, if this is a range info and if using IPv4
        /// Null if not using IPv4 or not a range info
        /// </summary>
        public IpAddress IPv4End
        {
            get
            {
                if (this.radioIPv4.Checked && this.radioRange.Checked)
                {
                    return this.ipRangeEnd.IPv4Address;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Both IPv4 and Range must already be selected.
                if (!this.radioIPv4.Checked || !this.radioRange.Checked)
                {
                    throw new InvalidOperationException();
                }

                this.ipRangeEnd.IPv4Address = value;
            }
        }

        /// <summary>
        /// The IPv6 end of range, if this is a range info and if using IPv6
        /// Null if not using IPv6 or not a range info
        /// </summary>
        public Ipv6Address IPv6End
        {
            get
            {
                if (this.radioIPv6.Checked && this.radioRange.Checked)
                {
                    return this.ipRangeEnd.IPv6Address;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (!this.radioIPv6.Checked || !this.radioRange.Checked)
                {
                    throw new InvalidOperationException();
                }

                this.ipRangeEnd.IPv6Address = value;
            }
        }

        /// <summary>
        /// If using IPv4, gets/sets the multisource addresses
        /// Null if not using IPv4
        /// </summary>
        public List<IpAddress> IPv4SAs
        {
            get
            {
                if (this.radioIPv4.Checked)
                {
                    List<IpAddress> addresses = new List<IpAddress>();
                    foreach (GenericIPAddress address in this.multiIPSA.Value)
                    {
                        // Only IPv4 entries are returned. UpdateForProtocol clearing the list
                        // keeps IPv6 entries from being present to skip.
                        if (address.UsingIPv4)
                        {
                            addresses.Add(address.IPv4Address);
                        }
                    }
                    
                    return addresses;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (!this.radioIPv4.Checked)
                {
                    throw new InvalidOperationException();
                }

                // The panel is given a new list built from the argument.
                this.multiIPSA.Value = value.ConvertAll(ip => new GenericIPAddress(ip));
            }
        }

        /// <summary>
        /// If using IPv6, gets/sets the multisource addresses
        /// Null if not using IPv6
        /// </summary>
        public List<Ipv6Address> IPv6SAs
        {
            get
            {
                if (this.radioIPv6.Checked)
                {
                    List<Ipv6Address> addresses = new List<Ipv6Address>();
                    foreach (GenericIPAddress address in this.multiIPSA.Value)
                    {
                        if (address.UsingIPv6)
                        {
                            addresses.Add(address.IPv6Address);
                        }
                    }

                    return addresses;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (!this.radioIPv6.Checked)
                {
                    throw new InvalidOperationException();
                }

                this.multiIPSA.Value = value.ConvertAll(ip => new GenericIPAddress(ip));
            }
        }

        /// <summary>
        /// Gets/sets the bandwidth
        /// </summary>
        public uint Bandwidth
        {
            get
            {
                // The decimal-to-uint cast truncates any fraction and throws OverflowException
                // outside the uint range. The designer caps the spinner at 2000000.
                return (uint)this.spinBW.Value;
            }

            set
            {
                this.spinBW.Value = value;
            }
        }

        /// <summary>
        /// Gets/sets the NNI port bitmap
        /// </summary>
        public uint NniBitmap
        {
            get
            {
                // Bit 0 is NNI-0 and bit 1 is NNI-1. With both boxes checked the result is 3.
                uint bitmap = 0;
                if (this.chkAllowNni0.Checked)
                {
                    bitmap |= 1;
                }
                if (this.chkAllowNni1.Checked)
                {
                    bitmap |= 2;
                }

                return bitmap;
            }

            set
            {
                // Only bits 0 and 1 are kept. For example, 5 checks NNI-0 alone, and the getter
                // then returns 1.
                this.chkAllowNni0.Checked = !((value & 1) == 0);
                this.chkAllowNni1.Checked = !((value & 2) == 0);
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public DomainIgmpGroupInfoCreationPanel()
        {
            this.InitializeComponent();

            // Both families are seeded on the start control, so either protocol shows a default
            // multicast address. The end control is not seeded.
            this.ipRangeStart.IPv4Address = IpAddress.DefaultUserMulticast;
            this.ipRangeStart.IPv6Address = Ipv6Address.DefaultUserMulticast;
        }
        #endregion

        #region Get/Set
        /// <summary>
        /// Gets a group info if Single Address is checked
        /// </summary>
        /// <returns>
        /// A new GroupInfo structure, if the single address radio option is
        /// checked.  Null if it isn't.
        /// </returns>
        public DomainIgmpGroupInfoTemplate.GroupInfo GetGroupInfo()
        {
            // Exactly one of GetGroupInfo and GetGroupRangeInfo returns non-null, depending on the
            // Single/Range selection.
            if (!this.radioSingle.Checked)
            {
                return null;
            }

            MulticastLabel label = null;
            if (this.radioIPv4.Checked)
            {
                label = new MulticastLabel
                            {
                                Vid = this.Vid,
                                IPv4DestAddress = this.IPv4Start,
                                IPv4SourceAddresses = this.IPv4SAs
                            };
            }
            else
            {
                label = new MulticastLabel
                            {
                                Vid = this.Vid,
                                IPv6DestAddress = this.IPv6Start,
                                IPv6SourceAddresses = this.IPv6SAs
                            };
            }

            return new DomainIgmpGroupInfoTemplate.GroupInfo
                    {
                        Label = label,
                        Bandwidth = this.Bandwidth,
                        NniPortBmp = this.NniBitmap
                    };
        }

        /// <summary>
        /// Gets a group range info if Range is checked
        /// </summary>
        /// <returns>
        /// A new GroupRangeInfo structure, if the range address radio option is
        /// checked.  Null if it isn't.
        /// </returns>
        public DomainIgmpGroupInfoTemplate.GroupRangeInfo GetGroupRangeInfo()
        {
            if (!this.radioRange.Checked)
            {
                return null;
            }

            MulticastLabel start = null;
            MulticastLabel end = null;
            if (this.radioIPv4.Checked)
            {
                start = new MulticastLabel
                            {
                                Vid = this.Vid,
                                IPv4DestAddress = this.IPv4Start,
                                IPv4SourceAddresses = this.IPv4SAs
                            };
                // The end label carries only the destination address. VID and sources belong to
                // the start label.
                end = new MulticastLabel
                            {
                                IPv4DestAddress = this.IPv4End
                            };
            }
            else
            {
                start = new MulticastLabel
                            {
                                Vid = this.Vid,
                                IPv6DestAddress = this.IPv6Start,
                                IPv6SourceAddresses = this.IPv6SAs
                            };
                end = new MulticastLabel
                            {
                                IPv6DestAddress = this.IPv6End
                            };
            }

            return new DomainIgmpGroupInfoTemplate.GroupRangeInfo
                       {
                           Start = start,
                           End = end,
                           Bandwidth = this.Bandwidth,
                           NniPortBmp = this.NniBitmap
                       };
        }

        /// <summary>
        /// Sets this panel based on the contents of a GroupInfo
        /// </summary>
        /// <param name="info">GroupInfo to use as our group info</param>
        public void SetGroupInfo(DomainIgmpGroupInfoTemplate.GroupInfo info)
        {
            // Selecting Single raises CheckedChanged, which zeroes the end addresses through
            // UpdateForType.
            this.UsingRangeInput = false;
            this.Vid = info.Label.Vid;
            this.Bandwidth = info.Bandwidth;
            this.NniBitmap = info.NniPortBmp;
            if (info.Label.ProtocolType == MulticastLabel.ProtocolTypes.IPv4)
            {
                // UsingIPv6 must be set before the address and source setters, which throw
                // InvalidOperationException unless the matching protocol is selected. Setting the
                // sources last also keeps them from being cleared by the protocol switch.
                this.UsingIPv6 = false;
                this.IPv4Start = info.Label.IPv4DestAddress;
                // A null source list throws ArgumentNullException from the IPv4SAs setter.
                this.IPv4SAs = info.Label.IPv4SourceAddresses;

                return;
            }

            if (info.Label.ProtocolType == MulticastLabel.ProtocolTypes.IPv6)
            {
                this.UsingIPv6 = true;
                this.IPv6Start = info.Label.IPv6DestAddress;
                this.IPv6SAs = info.Label.IPv6SourceAddresses;

                return;
            }

            // By this point the range mode, VID, bandwidth and port bitmap have already been
            // applied to the panel, so a throw here leaves it partly updated.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets this panel based on the contents of a GroupRangeInfo
        /// </summary>
        /// <param name="info">GroupRangeInfo to use as our group info</param>
        public void SetGroupRangeInfo(DomainIgmpGroupInfoTemplate.GroupRangeInfo info)
        {
            // Range mode must be selected first, because the IPv4End and IPv6End setters throw
            // InvalidOperationException unless Range is checked.
            this.UsingRangeInput = true;
            // The VID and source addresses are read from Start only, matching GetGroupRangeInfo,
            // which puts them on Start alone.
            this.Vid = info.Start.Vid;
            this.Bandwidth = info.Bandwidth;
            this.NniBitmap = info.NniPortBmp;
            if (info.Start.ProtocolType == MulticastLabel.ProtocolTypes.IPv4)
            {
                this.UsingIPv6 = false;
                this.IPv4Start = info.Start.IPv4DestAddress;
                this.IPv4End = info.End.IPv4DestAddress;
                this.IPv4SAs = info.Start.IPv4SourceAddresses;

                return;
            }

            if (info.Start.ProtocolType == MulticastLabel.ProtocolTypes.IPv6)
            {
                this.UsingIPv6 = true;
                this.IPv6Start = info.Start.IPv6DestAddress;
                this.IPv6End = info.End.IPv6DestAddress;
                this.IPv6SAs = info.Start.IPv6SourceAddresses;

                return;
            }

            throw new NotSupportedException();
        }
        #endregion

        #region Misc
        /// <summary>
        /// Updates panel after a toggle between single and range entry options
        /// </summary>
        private void UpdateForType()
        {
            this.lblRangeEnd.Enabled = this.radioRange.Checked;
            this.ipRangeEnd.Enabled = this.radioRange.Checked;

            // When the user returns to single entry, both end addresses are reset to zero, so a
            // later switch back to Range starts from zero rather than the old end.
            if (this.radioSingle.Checked)
            {
                this.ipRangeEnd.IPv4Address = new IpAddress(0);
                this.ipRangeEnd.IPv6Address = new Ipv6Address(0, 0);
            }
        }

        /// <summary>
        /// Updates panel after a toggle between IPv4 and IPv6 entry
        /// </summary>
        private void UpdateForProtocol()
        {
            // Clears the source list on every protocol switch. Otherwise the IPv4SAs and IPv6SAs
            // getters, which keep only entries of the current family, would silently drop entries
            // of the other family.
            this.multiIPSA.Value = new List<GenericIPAddress>();
            this.multiIPSA.EditIPv6 = this.radioIPv6.Checked;
            this.ipRangeStart.IPv6Visible = this.radioIPv6.Checked;
            this.ipRangeEnd.IPv6Visible = this.radioIPv6.Checked;
        }
        #endregion

        #region Events
        /// <summary>
        /// Updates panel upon single/range entry change
        /// </summary>
        /// <param name="sender">Sender (not used)</param>
        /// <param name="e">Arguments (Not used)</param>
        private void radioSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Raised both when Single is checked and when it is unchecked, so it also covers the
            // switch to Range.
            this.UpdateForType();
        }

        /// <summary>
        /// Updates panel upon IPv4/IPv6 entry change
        /// </summary>
        /// <param name="sender">Sender (not used)</param>
        /// <param name="e">Arguments (Not used)</param>
        private void radioIPv4_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to IPv6 unchecks IPv4 and raises this same event, so this one handler
            // covers both directions of the toggle.
            this.UpdateForProtocol();
        }

        /// <summary>
        /// Updates panel upon specific VID entry change
        /// </summary>
        /// <param name="sender">Sender (not used)</param>
        /// <param name="e">Arguments (Not used)</param>
        private void chkVidUnspecified_CheckedChanged(object sender, EventArgs e)
        {
            this.lblVid.Enabled = !this.chkVidUnspecified.Checked;
            this.spinVid.Enabled = !this.chkVidUnspecified.Checked;
            if (this.chkVidUnspecified.Checked)
            {
                // When Unspecified is checked, the spinner is parked at 0. The Vid getter returns
                // null in that state and never reads it.
                this.spinVid.Value = 0;
            }
            else
            {
                // When a VID becomes specified, the spinner starts at 1.
                this.spinVid.Value = 1;
            }
        }

        /// <summary>
        /// Prevents the multisource IP entry from accepting more than one entry
        /// </summary>
        /// <param name="sender">Sender (not used)</param>
        /// <param name="e">Arguments</param>
        private void multiIPSA_BeforeEntryAdd(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The first entry is always allowed and every later one is cancelled, so the list
            // never holds more than one source. The IPv4SAs and IPv6SAs setters are not limited
            // this way.
            if (this.multiIPSA.Value.Count > 0)
            {
                MessageBox.Show(
                    this.ParentForm,
                    "You may only include a single source address for any group info structure.\r\n" +
                    "If you need to control more than one source for a group, please create more than one\r\n" +
                    "group info structure with the same destination address and different source addresses.",
                    "Only One Source Address Allowed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                e.Cancel = true;
            }
        }
        #endregion
    }
}
