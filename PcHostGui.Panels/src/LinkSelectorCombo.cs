using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.ONU_Templates;
using SharedControls;

namespace PcHostGui.Panels
{
    /// <summary>
    /// Represents a combo box that displays a list of links.
    /// </summary>
    public class LinkSelectorCombo : ComboBox, ILocalizable
    {
        /// <summary>
        /// Milliseconds between checks for pending repopulation; link change bursts are merged into
        /// at most one rebuild per tick.
        /// </summary>
        private const int TimerInterval = 250;

        private StateManager _stateMan;
        private string[] _prependedOptions = null;
        private string _linkPrefix = "";
        private Utilities.MacAddress[] _limitToOnus = null;
        private Timer _timer;
        private bool _repopulateRequested = false;
        private Predicate<LinkTemplate> _filter = null;

        #region Events

        /// <summary>
        /// Raised whenever the list contents get changed by the system.
        /// </summary>
        [Category("Behavior")]
        [Description("Called whenever the list contents get changed " +
            "by the system.")]
        public event EventHandler LinksChanged;
        
        #endregion

        #region Properties

        /// <summary>
        /// Get or set the state manager that contains the link information
        /// handled by this combo box.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StateManager StateManager
        {
            get
            {
                return _stateMan;
            }
            set
            {
                // The handler is detached from the old manager before switching, so one combo
                // never listens to two managers or gets duplicate notifications.
                if (_stateMan != null)
                {
                    _stateMan.DeviceStateChanged -=
                        new EventHandler<DeviceChangedEventArgs>(StateMan_DeviceStateChanged);
                }

                _stateMan = value;
                // Repopulating before subscribing means the first fill does not race with a change
                // event from the new manager.
                Repopulate();

                if (_stateMan != null)
                {
                    _stateMan.DeviceStateChanged +=
                        new EventHandler<DeviceChangedEventArgs>(StateMan_DeviceStateChanged);
                }
            }
        }

        /// <summary>
        /// Get or set the selected MAC address.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Utilities.MacAddress SelectedMac
        {
            get
            {
                string item = SelectedItem as string;
                if (item != null)
                {
                    // Items are shown as prefix plus MAC, so the prefix is removed before parsing;
                    // prepended options fail to parse and give null.
                    if (item.StartsWith(_linkPrefix))
                    {
                        item = item.Substring(_linkPrefix.Length);
                    }

                    // Parse failures are expected for prepended entries and are swallowed so the
                    // getter returns null instead of throwing.
                    try
                    {
                        return Utilities.MacAddress.Parse(item);
                    }
                    catch (Exception)
                    {
                        
                    }
                }

                return null;
            }

            set
            {
                // Selects the first item whose MAC equals the value; with no match, the current
                // selection is left unchanged.
                for (int i = 0; i < Items.Count; i++)
                {
                    string item = Items[i] as string;
                    if (item != null)
                    {
                        if (item.StartsWith(_linkPrefix))
                        {
                            item = item.Substring(_linkPrefix.Length);
                        }

                        try
                        {
                            Utilities.MacAddress addr = Utilities.MacAddress.Parse(item);
                            if (addr == value)
                            {
                                SelectedIndex = i;
                                break;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Specifies any strings to be automatically added into the combo
        /// box before the list of link MAC addresses.
        /// </summary>
        [Description("Any strings provided here will be automatically " +
            "prepended to the list of link MAC addresses.")]
        [DefaultValue(null)]
        [Category("Behavior")]
        public String[] PrependedOptions
        {
            get
            {
                return _prependedOptions;
            }

            set
            {
                _prependedOptions = value;
                Repopulate();
            }
        }

        /// <summary>
        /// Retrieves the link prefix.
        /// </summary>
        [Category("Behavior")]
        [Description("This string is automatically prepended to each link " +
            "MAC address (something such as \"link:\").")]
        [DefaultValue("")]
        public String LinkPrefix
        {
            get
            {
                return _linkPrefix;
            }
            set
            {
                _linkPrefix = value;
                Repopulate();
            }
        }

        /// <summary>
        /// Retrieve or set the list of ONU MAC addresses to be shown in the
        /// combo box.  Set to null in order to show everything.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Utilities.MacAddress[] LimitToOnus
        {
            get
            {
                return _limitToOnus;
            }
            set
            {
                _limitToOnus = value;
                Repopulate();
            }
        }

        /// <summary>
        /// Gets or sets the filter predicate, used to determine which links
        /// are actually put into the box.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Predicate<LinkTemplate> Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
                Repopulate();
            }
        }

        /// <summary>
        /// Gets the array of all objects available in the list control.
        /// <see cref="ILocalizable"/>
        /// </summary>
        /// <remarks>Membership in the resulting array is static, and does not
        /// dynamically change as System Entries are added and removed.</remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] LocalizableValues
        {
            get
            {
                int count = (_prependedOptions == null ? 0 : _prependedOptions.Length);
                // The last slot holds the link prefix; the slots before it hold the prepended
                // options in order, for example two options give a length of 3.
                string[] res = new string[count + 1]; // + 1 for the link.
                if (_prependedOptions != null)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        res[i] = _prependedOptions[i];
                    }
                }
                res[count] = _linkPrefix;
                return res;

            }

            set
            {
                int count = (_prependedOptions == null ? 0 : _prependedOptions.Length);
                // Arrays of any other length are ignored; translations are copied into the
                // existing options array, and Repopulate is not called, so the shown items refresh
                // only on the next rebuild.
                if (value.Length == count + 1)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        _prependedOptions[i] = value[i];
                    }
                    _linkPrefix = value[count];
                }
            }
        }

        #endregion

        /// <summary>
        /// Create a new LinkSelectorCombo.
        /// </summary>
        public LinkSelectorCombo() : base()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            _timer = new Timer();
            _timer.Interval = TimerInterval;
            _timer.Tick += new EventHandler(TimerTick);
            // The timer polls from construction onward, whether or not a StateManager is ever set.
            _timer.Enabled = true;
        }

        /// <summary>
        /// Repopulates the list box using the StateManager and handles keeping
        /// the currently selected link if applicable within the list.
        /// </summary>
        public void Repopulate()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(Repopulate));
                return;
            }

            BeginUpdate();
            // The selected text is captured before Clear so the same link can be selected again if
            // it still exists after the rebuild.
            string link = (string)SelectedItem;
            Items.Clear();

            bool prepended = (_prependedOptions != null &&
                              _prependedOptions.Length > 0);

            if (prepended)
            {
                foreach (string s in _prependedOptions)
                {
                    Items.Add(s);
                }
            }
            if (_stateMan != null)
            {
                foreach (OnuTemplate onu in _stateMan.Olt.GetAllOnus())
                {
                    if ((_limitToOnus == null) ||
                        Array.IndexOf(_limitToOnus, onu.Mac) >= 0)
                    {
                        foreach (LinkTemplate lnk in onu.GetAllLinks())
                        {
                            if ((_filter == null) || (_filter(lnk)))
                            {
                                Items.Add(_linkPrefix + lnk.Mac.ToString().ToUpper());
                            }
                        }
                    }
                }
                // Links with no ONU can only be shown when the list is not limited to particular
                // ONUs.
                if (_limitToOnus == null)
                {
                    foreach (LinkTemplate lnk in _stateMan.Olt.GetUnassociatedLinks())
                    {
                        if ((_filter == null) || (_filter(lnk)))
                        {
                            Items.Add(_linkPrefix + lnk.Mac.ToString().ToUpper());
                        }
                    }
                }
            }
            // A link that has disappeared falls back to the first item, which raises
            // SelectedIndexChanged and makes the owning panel switch targets.
            if (link != null && Items.Contains(link))
            {
                SelectedItem = link;
            }
            else if (Items.Count > 0)
            {
                SelectedIndex = 0;
            }

            EndUpdate();
            OnLinksChanged();
        }

        /// <summary>
        /// Handle device state changed events, and determine if we need to 
        /// repopulate the list of links.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateMan_DeviceStateChanged(object sender, DeviceChangedEventArgs e)
        {
            // Only link changes matter; the event may be raised off the GUI thread, so it only
            // sets a flag for the timer to handle.
            if (e.Device is LinkTemplate)
            {
                // The timer object doubles as the lock guarding the repopulate flag shared with
                // the event thread.
                lock (_timer)
                {
                    _repopulateRequested = true;
                }
            }
        }

        /// <summary>
        /// Handle timer ticks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerTick(object sender, EventArgs e)
        {
            // Invoke inside Repopulate needs a window handle, so ticks are ignored until the
            // handle exists.
            if (IsHandleCreated)
            {
                lock (_timer)
                {
                    if (_repopulateRequested)
                    {
                        Repopulate();
                        // The flag is cleared after the rebuild while still under the lock, so a
                        // request arriving during the rebuild waits for the lock and is kept for
                        // the next tick.
                        _repopulateRequested = false;
                    }
                }
            }
        }



        #region Semi-boilerplate

        /// <summary>
        /// Stop handling device changed events from the state manager and
        /// then call into the base class.
        /// </summary>
        /// <param name="pDisposing"></param>
        protected override void Dispose(bool pDisposing)
        {
            // The timer is stopped first so no tick can repopulate a control that is being
            // disposed.
            _timer.Dispose();
            if (_stateMan != null)
            {
                _stateMan.DeviceStateChanged -=
                    new EventHandler<DeviceChangedEventArgs>(StateMan_DeviceStateChanged);
            }
            base.Dispose(pDisposing);
        }

        #endregion

        #region Events

        /// <summary>
        /// Raises the LinksChanged event of the LinkSelectorCombo control.
        /// </summary>
        private void OnLinksChanged()
        {
            if (LinksChanged != null)
            {
                LinksChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
