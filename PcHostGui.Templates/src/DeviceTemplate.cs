/*
 * DeviceTemplate adds device apply and revert to the template tree. ApplySingle and RevertSingle
 * first check the first-class device's connection. They then run the overridable inner method,
 * with communication and end-of-stream exceptions turned into false, and on success store a clone
 * in onLastRevert. That snapshot drives Dirty, HasRevertedAtLeastOnce and SetToLastKnownState, and
 * the internal SetNot* methods reset it across a subtree. Validity checks read the settings
 * attributes on the concrete subclass, chosen by the kind of its parent, and look for one
 * attribute that allows every chip, port and vendor OAM involved.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Dest_Templates;
using System.IO;
using OltCommunicationLib;

namespace PcHostGui.Templates
{
    public abstract class DeviceTemplate : Template
    {
        /// <summary>
        /// Snapshot taken after the last successful apply or revert, or by SetNotDirty. It stays
        /// null until then, and while null Dirty reports true.
        /// </summary>
        private DeviceTemplate onLastRevert;

        #region Constructors

        public DeviceTemplate(string name, Template parent)
            : base(name, parent)
        {
        }
        public DeviceTemplate()
            : base(null, null)
        {
        }

        #endregion

        #region Template properties

        /// <summary>
        /// Both delegate to the first-class device, which for a FirstClassDeviceTemplate is the
        /// template itself.
        /// </summary>
        public OltConnection Comm { get { return FirstClassDevice.GetComm(); } }
        public bool IsConnected { get { return FirstClassDevice.GetIsConnected(); } }
        /// <summary>
        /// True when no snapshot exists yet, or when the current state does not Equal the snapshot.
        /// </summary>
        public bool Dirty { get { return onLastRevert == null ? true : (!onLastRevert.Equals(this)); } }
        public bool HasRevertedAtLeastOnce { get { return onLastRevert != null; } }

        public abstract FirstClassDeviceTemplate FirstClassDevice { get; }

        public virtual bool HasRevert
        {
            get
            {
                Type t = GetType();
                // GetMethod on the runtime type returns the most derived declaration of the
                // protected method, so its DeclaringType differs from DeviceTemplate only when a
                // subclass overrides it.
                MethodInfo inner = t.GetMethod("RevertSingleInner", BindingFlags.Instance | BindingFlags.NonPublic);
                return (inner.DeclaringType != typeof(DeviceTemplate));
            }
        }
        public virtual bool HasApply
        {
            get
            {
                Type t = GetType();
                MethodInfo inner = t.GetMethod("ApplySingleInner", BindingFlags.Instance | BindingFlags.NonPublic);
                return (inner.DeclaringType != typeof(DeviceTemplate));
            }
        }
        public bool IsLegacyFeature
        {
            get
            {
                // False when Parent is null, because no attribute types are selected then.
                return GetProperSettingsAttributes().Any(a => a.IsLegacyFeature);
            }
        }

        #endregion

        #region Public methods

        public void SetToLastKnownState()
        {
            // Does nothing before the first snapshot. Otherwise the snapshot's bytes overwrite
            // this instance's values, so existing references to this object stay valid.
            if (onLastRevert != null)
            {
                FromBytes(onLastRevert.ToBytes());
            }
        }
        internal void SetNotDirty()
        {
            // Marks the current values as matching the device without any device traffic, so Dirty
            // is false until the next change.
            onLastRevert = (DeviceTemplate)Clone();
        }
        internal void SetNotDirtyRecursive()
        {
            SetNotDirty();
            // Non-device children are skipped together with their whole subtrees.
            foreach (Template t in Children)
            {
                if (t is DeviceTemplate)
                {
                    ((DeviceTemplate)t).SetNotDirtyRecursive();
                }
            }
        }
        internal void SetNotReverted(bool recursive, params DeviceTemplate [] exclude)
        {
            // Exclusions are matched by reference. An excluded template's subtree is also left
            // alone, because the recursion happens inside this check.
            if (Array.Find(exclude, t => t == this) == null)
            {
                // Clearing the snapshot makes Dirty true and HasRevertedAtLeastOnce false.
                onLastRevert = null;
                if (recursive)
                {
                    foreach (Template t in Children)
                    {
                        if (t is DeviceTemplate)
                        {
                            ((DeviceTemplate)t).SetNotReverted(recursive, exclude);
                        }
                    }
                }
            }
        }

        public virtual IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            // Default: no prerequisite templates and no batch options; subclasses override both.
            return new DeviceTemplate[0];
        }

        public virtual BatchOptions GetBatchOptions()
        {
            return BatchOptions.None;
        }

        #endregion

        #region Settings template utility methods

        public bool ValidOnOnu(ushort pChipId)
        {
            // True when at least one settings attribute for the current parent kind accepts the
            // ID.
            return GetValidSettingsForOnu(pChipId).Any();
        }
        public bool ValidOnOlt(ushort pChipId)
        {
            return GetValidSettingsForOlt(pChipId).Any();
        }
        public bool ValidOnPort(Ixnedex.Utils.Internal.PortType type, ushort portNum, ushort numHardWired)
        {
            return GetValidSettingsForPort(type, portNum, numHardWired).Any();
        }
        public bool ValidOnVendorOam(VendorOamTypes vendorOam)
        {
            return GetValidSettingsForVendorOam(vendorOam).Any();
        }

        /// <summary>
        /// The attribute sets depend on this template's own Parent, not on pTemplate. For an ONU,
        /// one single attribute must accept the OLT ID, the ONU's vendor OAM and the ONU ID
        /// together. For example, if attribute A allows only the OLT and B allows only the ONU, the
        /// result is false.
        /// </summary>
        public bool ValidOn(FirstClassDeviceTemplate pTemplate)
        {
            if (pTemplate is OltTemplate)
            {
                OltTemplate oltTemp = pTemplate as OltTemplate;
                return ValidOnOlt(oltTemp.Info.ProductCode);
            }
            else if (pTemplate is OnuTemplate)
            {
                OnuTemplate onuTemp = (OnuTemplate)pTemplate;
                return HasAnyCommonElements(GetValidSettingsForOlt(onuTemp.Olt.GetProductID()),
                                            GetValidSettingsForVendorOam(onuTemp.GetVendorOamSupported()),
                                            GetValidSettingsForOnu(onuTemp.GetProductID()));
            }
            else if (pTemplate is LinkTemplate)
            {
                LinkTemplate linkTemp = (LinkTemplate)pTemplate;
                if (linkTemp.Unassociated)
                {
                    // An unassociated link has no ONU to check, so only the OLT is tested.
                    return ValidOnOlt(linkTemp.Olt.GetProductID());
                }
                return HasAnyCommonElements(GetValidSettingsForOlt(linkTemp.Olt.GetProductID()),
                                            GetValidSettingsForOnu(linkTemp.Onu.GetProductID()));
            }
            else if (pTemplate is DomainTemplate)
            {
                // Domains and destinations are judged by the OLT they belong to.
                return ValidOn(((DomainTemplate)pTemplate).Olt);
            }
            else if (pTemplate is DestTemplate)
            {
                return ValidOn(((DestTemplate)pTemplate).Olt);
            }
            throw new ApplicationException("Unknown first class device type: " + pTemplate.GetType().Name);
        }
        public bool ValidOnParent()
        {
            // A template with no device parent is always considered valid.
            DeviceTemplate parent = Parent as DeviceTemplate;
            if (parent == null)
            {
                return true;
            }

            if (parent is FirstClassDeviceTemplate)
            {
                return ValidOn((FirstClassDeviceTemplate)parent);
            }
            else if (parent is OltPortTemplate)
            {
                OltPortTemplate portTemp = (OltPortTemplate)parent;
                // For OLT ports the number of hard-wired ports comes from the OLT's NNI port
                // count, and for ONU ports from the ONU's user port count.
                ushort numHardWired = portTemp.Olt.Info.NumNniPorts;
                return HasAnyCommonElements(GetValidSettingsForOlt(portTemp.Olt.GetProductID()),
                                            GetValidSettingsForPort(portTemp.PortType, portTemp.PortNum, numHardWired));
            }
            else if (parent is OnuPortTemplate)
            {
                OnuPortTemplate portTemp = (OnuPortTemplate)parent;
                ushort numHardWired = portTemp.Onu.Info.Info.NumUserPorts;
                return HasAnyCommonElements(GetValidSettingsForOlt(portTemp.Onu.Olt.GetProductID()),
                                            GetValidSettingsForVendorOam(portTemp.Onu.GetVendorOamSupported()),
                                            GetValidSettingsForOnu(portTemp.Onu.GetProductID()),
                                            GetValidSettingsForPort(portTemp.PortType, portTemp.PortNum, numHardWired));
            }
            throw new ApplicationException("Template has unknown parent type: " + parent.GetType().Name);
        }

        #endregion

        #region Public events

        public event EventHandler ChangeSignaled;

        public void SignalChange()
        {
            OnChangeSignaled();
        }

        #endregion

        #region Public Apply/Revert

        public sealed override bool ApplySingle()
        {
            // Sealed, so Template.Apply's recursion always goes through the blocking, snapshot and
            // signal path below.
            return ApplySingle(true);
        }
        public bool ApplySingle(bool fireSignalEvent)
        {
            if (ShouldBlockApply())
            {
                return false;
            }

            // The snapshot is taken only on success, so a failed or blocked attempt keeps the
            // previous one. Passing false lets a caller update many templates without firing
            // ChangeSignaled for each.
            if (ApplySingleInnerNoExceptions())
            {
                onLastRevert = (DeviceTemplate)Clone();
                if (fireSignalEvent)
                {
                    SignalChange();
                }
                return true;
            }

            return false;
        }

        public sealed override bool RevertSingle()
        {
            return RevertSingle(true);
        }
        public bool RevertSingle(bool fireSignalEvent)
        {
            if (ShouldBlockRevert())
            {
                return false;
            }

            // Mirrors ApplySingle: after a successful read-back, the snapshot equals the new
            // values.
            if (RevertSingleInnerNoExceptions())
            {
                onLastRevert = (DeviceTemplate)Clone();
                if (fireSignalEvent)
                {
                    SignalChange();
                }
                return true;
            }

            return false;
        }

        // Useful if you wish to revert single without modifying
        // any settings on any templates. Check HasRevertedAtLeastOnce to prevent
        // being called before a revert has ever happened.
        protected bool RevertSingleLastCopy()
        {
            // Kept so the earlier snapshot can be restored if the revert fails.
            DeviceTemplate tempLast = onLastRevert;
            // The clone does the revert, so the device values land in the snapshot while this
            // template's values stay untouched. The clone keeps the same Parent, so its connection
            // check resolves to the same device. Dirty then compares against the freshly read
            // state.
            onLastRevert = (DeviceTemplate)Clone();
            // False keeps the clone from firing ChangeSignaled.
            if (onLastRevert.RevertSingle(false))
            {
                return true;
            }
            onLastRevert = tempLast;
            return false;
        }

        #endregion

        #region Protected apply/revert

        /// <summary>
        /// HasApply and HasRevert report false for templates that keep these defaults.
        /// </summary>
        protected virtual bool ApplySingleInner()
        {
            // Templates without an implementation report failure.
            return false;
        }
        protected virtual bool RevertSingleInner()
        {
            // Templates without an implementation report failure.
            return false;
        }

        #endregion

        #region Protected template properties

        protected virtual bool ShouldBlockApply()
        {
            // Apply and revert are refused while the owning device is disconnected.
            return !FirstClassDevice.IsConnected;
        }
        protected virtual bool ShouldBlockRevert()
        {
            return !FirstClassDevice.IsConnected;
        }

        #endregion

        #region Private utility methods

        protected DeviceTemplate OnLastRevert
        {
            get { return onLastRevert; }
        }

        private void OnChangeSignaled()
        {
            // Raised only when there are subscribers.
            if (ChangeSignaled != null)
            {
                ChangeSignaled(this, EventArgs.Empty);
            }
        }

        private IEnumerable<DeviceSettingsAttribute> GetValidSettingsForOnu(ushort pChipId)
        {
            return GetProperSettingsAttributes().Where(attr => attr.IsOnuIdAllowed(pChipId));
        }
        private IEnumerable<DeviceSettingsAttribute> GetValidSettingsForOlt(ushort pChipId)
        {
            return GetProperSettingsAttributes().Where(attr => attr.IsOltIdAllowed(pChipId));
        }
        private IEnumerable<DeviceSettingsAttribute> GetValidSettingsForPort(Ixnedex.Utils.Internal.PortType type, ushort portNum, ushort numHardWired)
        {
            // The cast relies on Parent being an OLT or ONU port template, for which
            // GetProperSettingsAttributes selects port attribute types.
            return GetProperSettingsAttributes().Where(attr => ((DevicePortSettingsAttribute)attr).IsPortTypeAllowed(type, portNum, numHardWired));
        }
        private IEnumerable<DeviceSettingsAttribute> GetValidSettingsForVendorOam(VendorOamTypes vendorOam)
        {
            return GetProperSettingsAttributes().Where(attr => attr.IsVendorOamSetAllowed(vendorOam));
        }

        private bool ApplySingleInnerNoExceptions()
        {
            // Only these two exception types become false; any other exception propagates to the
            // caller.
            try
            {
                return ApplySingleInner();
            }
            catch (OltCommunicationException)
            {
                return false;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }
        private bool RevertSingleInnerNoExceptions()
        {
            try
            {
                return RevertSingleInner();
            }
            catch (OltCommunicationException)
            {
                return false;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        /// <summary>
        /// Because this is an iterator, the exception for an unknown parent kind is thrown only
        /// when the result is enumerated. A null Parent yields nothing. A link parent contributes
        /// both OLT-link and ONU-link attributes. Passing false to GetCustomAttributes means only
        /// attributes declared directly on the concrete class count.
        /// </summary>
        private IEnumerable<DeviceSettingsAttribute> GetProperSettingsAttributes()
        {
            Type[] types = null;
            if (Parent != null)
            {
                if (Parent is OltTemplate)
                {
                    types = new Type[] { typeof(OltSettingsAttribute) };
                }
                else if (Parent is OnuTemplate)
                {
                    types = new Type[] { typeof(OnuSettingsAttribute) };
                }
                else if (Parent is LinkTemplate)
                {
                    types = new Type[] { typeof(OltLinkSettingsAttribute), typeof(OnuLinkSettingsAttribute) };
                }
                else if (Parent is OltPortTemplate)
                {
                    types = new Type[] { typeof(OltPortSettingsAttribute) };
                }
                else if (Parent is OnuPortTemplate)
                {
                    types = new Type[] { typeof(OnuPortSettingsAttribute) };
                }
                else if (Parent is DomainTemplate)
                {
                    types = new Type[] { typeof(DomainSettingsAttribute) };
                }
                else if (Parent is DestTemplate)
                {
                    types = new Type[] { typeof(DestSettingsAttribute) };
                }
                else
                {
                    throw new ApplicationException();
                }
            }
            if (types != null)
            {
                foreach (Type t in types)
                {
                    foreach (object set in GetType().GetCustomAttributes(t, false))
                    {
                        yield return (DeviceSettingsAttribute)set;
                    }
                }
            }
        }

        private static bool HasAnyCommonElements<T>(params IEnumerable<T> [] lists)
        {
            if (lists.Length == 0)
            {
                return false;
            }
            // Intersection by default equality: lists [A,B], [B,C], [B] leave [B], so the result
            // is true. No lists at all gives false.
            List<T> attrs = lists[0].ToList();
            for (int i = 1; i < lists.Length; i++)
            {
                attrs.RemoveAll(e => !lists[i].Contains(e));
            }
            return attrs.Count > 0;
        }

        #endregion
    }
}
