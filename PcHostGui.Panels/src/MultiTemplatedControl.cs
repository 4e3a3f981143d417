using System.Collections.Generic;
using PcHostGui.Templates;

namespace PcHostGui.Panels
{
    /// <summary>
    /// A TemplatedControl that applies/reverts more than one
    /// DeviceTemplate.
    /// </summary>
    public class MultiTemplatedControl : TemplatedControl
    {
        /// <summary>
        /// The FirstClassDeviceTemplate that owns the other settings.
        /// </summary>
        private DeviceTemplate parentDevice = null;

        /// <summary>
        /// Retrieve the FirstClassDeviceTemplate that owns the other settings.
        /// </summary>
        public DeviceTemplate ParentDevice
        {
            get
            {
                return parentDevice;
            }
            set
            {
                parentDevice = value;
            }
        }

        /// <summary>
        /// Overrides the single template property of the ancestor class to
        /// return the parent instead.
        /// </summary>
        public sealed override DeviceTemplate Template
        {
            get
            {
                return ParentDevice;
            }

            set
            {
                ParentDevice = value;
            }
        }

        /// <summary>
        /// True when any setting to apply has been loaded at least once and has since changed
        /// locally.
        /// </summary>
        public override bool HasUnsavedChanges
        {
            get
            {
                foreach (DeviceTemplate t in GetSettingsToApply())
                {
                    // Only settings that have been read from the device at least once count as
                    // unsaved, so a dirty value that was never reverted does not raise the prompt.
                    if ((t != null) && t.HasRevertedAtLeastOnce && t.Dirty)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Create a new MultiTemplatedControl.
        /// </summary>
        /// <param name="parentDevice">The FirstClassDeviceTemplate that owns
        /// the settings.</param>
        public MultiTemplatedControl(DeviceTemplate parentDevice)
        {
            this.parentDevice = parentDevice;
        }

        /// <summary>
        /// Default constructor set parent to null.
        /// </summary>
        public MultiTemplatedControl()
            : this(null)
        {
        }

        /// <summary>
        /// Checks to see if this control is interested in the given
        /// device.
        /// </summary>
        /// <param name="someSetting">The setting that has changed.</param>
        /// <returns>True if this is a device we should listen to.</returns>
        public sealed override bool ShouldListenToChanges(DeviceTemplate someSetting)
        {
            // Matches by reference against the current listen set, which a subclass may rebuild on
            // every call, so the answer can change with the selection.
            foreach (DeviceTemplate o in GetSettingsToListenTo())
            {
                if (o == someSetting)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Return the available settings.
        /// </summary>
        /// <returns>An empty list.</returns>
        public virtual IEnumerable<DeviceTemplate> GetSettingsToListenTo()
        {
            return new DeviceTemplate[0];
        }

        /// <summary>
        /// Apply all settings that are returned by GetSettingsToApply.
        /// </summary>
        public override void DoApply()
        {
            // Nothing is sent unless a parent exists and is connected; with a null parent, apply
            // is silently skipped.
            if ((ParentDevice != null) && (ParentDevice.IsConnected))
            {
                foreach (DeviceTemplate o in GetSettingsToApply())
                {
                    // Subclasses may return null entries, for example when no port or link is
                    // selected, so those are skipped rather than applied.
                    if (o != null)
                    {
                        o.Apply();
                    }
                }
            }
        }

        /// <summary>
        /// Return an empty IEnumerable.
        /// </summary>
        /// <returns>An IEnumerable with nothing in it.</returns>
        public virtual IEnumerable<DeviceTemplate> GetSettingsToApply()
        {
            return new DeviceTemplate[0];
        }

        /// <summary>
        /// Return an empty IEnumerable.
        /// </summary>
        /// <returns>An IEnumerable with nothing in it.</returns>
        public virtual IEnumerable<DeviceTemplate> GetSettingsToRevert()
        {
            return new DeviceTemplate[0];
        }

        /// <summary>
        /// Revert all settings that are returned by GetSettingsToRevert.
        /// </summary>
        public override void DoRevert()
        {
            // Same guard as apply: with no connected parent, nothing is reverted and the widgets
            // are not refreshed either.
            if ((ParentDevice != null) && (ParentDevice.IsConnected))
            {
                foreach (DeviceTemplate o in GetSettingsToRevert())
                {
                    if (o != null)
                    {
                        o.Revert();
                    }
                }
            }
        }

        /// <summary>
        /// Applies all settings that are dirty (requesting that the
        /// dirty settings are good data) and returned by
        /// GetSettingsToApply.  Clean settings are not applied.
        /// </summary>
        protected void ApplyAllDirty()
        {
            if ((ParentDevice != null) && (ParentDevice.IsConnected))
            {
                foreach (DeviceTemplate o in GetSettingsToApply())
                {
                    if ((o != null) && (o.Dirty))
                    {
                        o.Apply();
                    }
                }
            }
        }

        /// <summary>
        /// Reverts all settings that are dirty and returned by GetSettingsToRevert.
        /// If no revert was requested, the widgets are refreshed directly.
        /// </summary>
        protected void RevertAllDirty()
        {
            bool requestedRevert = false;

            if ((ParentDevice != null) && (ParentDevice.IsConnected))
            {
                foreach (DeviceTemplate o in GetSettingsToRevert())
                {
                    // Revert() returning true means a read was requested; the widgets are then
                    // refreshed later by the change notification rather than here.
                    if ((o != null) && (o.Dirty) && (o.Revert()))
                    {
                        requestedRevert = true;
                    }
                }
            }

            // If nothing was requested, whether from being disconnected, having no dirty settings
            // or every revert returning false, the widgets are redrawn from the current values so
            // the view still refreshes.
            if (!requestedRevert)
            {
                RevertWidgets();
            }
        }
    }
}
