/*
 * Models one link as a node in a tree of device templates, hung under either an ONU or an OLT.
 * Under an OLT the link is "unassociated"; under an ONU it belongs to that ONU. On construction it
 * uses reflection to fill every public readonly field whose type carries an OLT-link or ONU-link
 * settings attribute with a new child template, and adds each one to Children. Cloning repeats
 * that walk but deep-clones the children. Identity comes from a MAC set later through SetMac;
 * labels, IDs, the LLID display and the link index all read that MAC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Link_Templates.TELBEZO;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.OLT_Templates;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Link_Templates {
    public class LinkTemplate: PhysicalDeviceTemplate {

        #region Constructors
        /// <summary>
        /// A null parent is accepted, and so is any OnuTemplate or OltTemplate; any other parent
        /// type throws before state or children are set up.
        /// </summary>
        public LinkTemplate(FirstClassDeviceTemplate pParent): base("Link", pParent) {
            if(pParent != null && !(pParent is OnuTemplate) && !(pParent is OltTemplate))
                throw new ArgumentException("pParent must be an OnuTemplate or an OltTemplate! You passed in a " + pParent.GetType().Name);
            // Unassociated tests the Parent that the base constructor was given: under an OLT the
            // link starts Discovered, otherwise Discovering.
            _state = (Unassociated ? States.Discovered : States.Discovering);
            IsBlocked = false;
            _mac = null;
            Initialize();
        }

        /// <summary>
        /// With no parent the link starts Offline, and no ONU or OLT can be reached from it.
        /// </summary>
        public LinkTemplate():
                base("Link", null) {
            _state = States.Offline;
            IsBlocked = false;
            _mac = null;
            Initialize();
        }

        /// <summary>
        /// Does not call Initialize: each attributed readonly field is filled from a clone of the
        /// other link's child, re-parented to this link, so settings values carry over.
        /// </summary>
        private LinkTemplate(LinkTemplate other) : base(other.Name, other.Parent) {
            _state = other._state;
            IsBlocked = other.IsBlocked;
            _mac = other._mac;
            foreach(FieldInfo fieldInfo in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                // Uses the same selection rule as Initialize, so the clone ends up with the same
                // set of children.
                if(fieldInfo.IsInitOnly && GetSettingsAttribtues(fieldInfo.FieldType).Any()) {
                    DeviceTemplate field = (DeviceTemplate)((DeviceTemplate) fieldInfo.GetValue(other)).Clone();
                    field.Parent = this;
                    fieldInfo.SetValue(this, field);
                    Children.Add(field);
                }
            }
        }

        /// <summary>
        /// Yields attributes declared directly on the type (inherit is false), OLT-link ones first
        /// and then ONU-link ones, so FirstOrDefault prefers the OLT attribute when a type has
        /// both.
        /// </summary>
        private static IEnumerable<DeviceSettingsAttribute> GetSettingsAttribtues(Type type) {
            Object[] attr = type.GetCustomAttributes(typeof(OltLinkSettingsAttribute), false);
            foreach(DeviceSettingsAttribute customAttribute in attr) {
                yield return customAttribute;
            }
            attr = type.GetCustomAttributes(typeof(OnuLinkSettingsAttribute), false);
            foreach(DeviceSettingsAttribute customAttribute in attr) {
                yield return customAttribute;
            }

        }
        
        /// <summary>
        /// Fields whose type has neither attribute are left null.
        /// </summary>
        private void Initialize() {
            foreach(FieldInfo fieldInfo in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                if(fieldInfo.IsInitOnly) {
                    DeviceSettingsAttribute customAttribute = GetSettingsAttribtues(fieldInfo.FieldType).FirstOrDefault();
                    if(customAttribute != null) {
                        // Needs a public parameterless constructor on the field's type, or
                        // CreateInstance throws.
                        DeviceTemplate t = (DeviceTemplate)Activator.CreateInstance(fieldInfo.FieldType);
                        t.Parent = this;
                        // The child is named from the attribute, not from the field name.
                        t.Name = customAttribute.Name;
                        fieldInfo.SetValue(this, t);
                        Children.Add(t);
                    }
                }
            }

        }
        #endregion

        #region Members

        public enum States {Offline, Discovering, Discovered, Authenticating, AuthenticationFailed, PreProvision}

	    private States _state;

        [ExtensibleField]
	    public States State
	    {
	        get { return _state; }
            set { _state = value; }
	    }

        [ExtensibleField]
        public bool IsBlocked { get; set; }

	    private MacAddress _mac;

		/// <summary>
		/// True only when the parent is an OLT; a null or ONU parent gives false.
		/// </summary>
		public bool Unassociated { get{ return base.Parent is OltTemplate; } }

		public readonly LinkFunctionsTemplate Functions;

		public readonly StatsTemplate.OltLink OltStats;

		public readonly StatsTemplate.OnuLink OnuStats;

		public readonly LinkStateTemplate	LinkState;

		public readonly LinkInfoTemplate	Info;

		public readonly AlarmsTemplate		Alarms;

		public readonly LinkBridgingModeTemplate BridgingMode;
		
		public readonly LinkUpstreamLinkSlaTemplate	SlaUpLink;
		
		public readonly LinkUpstreamQueueSlaTemplate	SlaUpQueue;
		
		public readonly LinkDownstreamQueueSlaTemplate SlaDownQueue;
		
		public readonly EncryptionParamsTemplate EncryptionParams;
		
		public readonly LinkDhcpTemplate		Dhcp;
		
		public readonly FecModeTemplate			FecMode;
		
		public readonly FecAbilityTemplate		FecAbility;
		
		public readonly FecAuditTemplate			FecAudit;
		
		public readonly LinkL3StaticEntriesTemplate	StaticEntries;
		
		public readonly LinkL3DynamicEntriesTemplate	DynamicEntries;

        public readonly StatisticsAlarmThresholdsTemplate.OltLink StatsThresholdsOlt;

        public readonly StatisticsAlarmThresholdsTemplate.OnuLink StatsThresholdsOnu;

		public readonly OltAdvFiltersTemplate	AdvFilters;
		
        public readonly PortEgressShapingTemplate EgressShaping;
		
		public readonly LinkLacpPassThroughTemplate	LacpPassthrough;
		
		public readonly LinkOamRateTemplate		OamRate;
		
		public readonly OamExtensionSetsTemplate	OamExtensionSets;
		
		public readonly LinkTelbezoDbaTemplate TelbezoDba;
		
		public readonly LinkTelbezoQueueConfigTemplate TelbezoLlidQueue;
		
		public readonly LinkLegacyPppoeEntriesTemplate LegacyPppoeEntries;
		
		public readonly LinkLegacyPppoePlusTemplate LegacyPppoePlus;

		public OnuTemplate Onu {
			get {
			    return Unassociated ? null : (OnuTemplate) Parent;
			}
		}

    	public override OltTemplate	Olt{ 
	        get {
				// For a link under an ONU, the OLT is reached through that ONU.
				return Unassociated ? (OltTemplate)Parent : Onu.Olt;
			}
		}

	    public override MacAddress Mac { get { return _mac; } }

        /// <summary>
        /// Uses the ONU-based label even when the link is unassociated.
        /// </summary>
        public override TaggedLabel Label { get { return OnuBasedLabel; } }

        public override bool SupportsSaveLoadProvisioning { get { return true; } }

        #endregion

        #region Label Options

        public TaggedLabel OltBasedLabel
        {
            get
            {
                return new TaggedLabel { Type = TaggedLabelType.OltLink, Mac = Mac };
            }
        }

        public TaggedLabel OnuBasedLabel
        {
            get
            {
                return new TaggedLabel { Type = TaggedLabelType.OnuLink, Mac = Mac };
            }
        }

        #endregion


        public void SetMac(MacAddress pMac) {
			_mac = pMac;
		}

		/// <summary>
		/// Gives the link's offset from the ONU's base MAC, which it reads from the Info child. For
		/// example, a base MAC ending 0x10 and a link MAC ending 0x12 give 2. Unassociated links
		/// give -1.
		/// </summary>
		public int GetLinkIndex() {
			if(Unassociated)
				return -1;
			long link = Mac.ToLong();
			long baseMac = Info.Info.BaseMac.ToLong();
			// The 64-bit difference is narrowed to int without a range check.
			return (int)(link - baseMac);
		}

		/// <summary>
		/// A parent that is neither OLT nor ONU changes Parent but leaves State as it was.
		/// </summary>
		public void SetParent(FirstClassDeviceTemplate pParentDevice) {
			Parent = pParentDevice;
			if(pParentDevice is OltTemplate) {
				// If the new parent is an Olt, we have established communication with the device.
				// Thus, it is in the proper discovered state.
				State = States.Discovered;
			} else if(pParentDevice is OnuTemplate) {
				// If the new parent is an Onu, we have not established communication with this
				// device. Thus, it is not in the proper discovered state. It is in the discovering
				// state.
				State = States.Discovering;
			}
		}

		#region PhysicalDeviceTemplate Methods
		/// <summary>
		/// Checks run in order: no MAC, then unassociated, then whether the LLID can be trusted,
		/// which needs Discovered state and Info not dirty.
		/// </summary>
		public override String	GetLabelString() {
			if(Mac == null)
				return "Link: MAC Unknown";
			if(Unassociated)
				return String.Format("Link: MAC={0}", Mac.ToString());
			if((State != States.Discovered) || (Info.Dirty))
				return String.Format("Link: MAC={0}, LLID Unknown", Mac.ToString());
			// The LLID is shown as four uppercase hex digits, so 0x1A becomes "001A".
			return String.Format("Link: MAC={0}, LLID={1:X4}", Mac.ToString(), Info.Info.Llid);
		}

	    public override String GetIDString() {
		    return String.Format("Link_{0}", (Mac == null ? "Unknown" : Mac.ToString()));
	    }

	    public override UInt16	GetProductID() {
		    // Takes the product ID from the parent ONU.
		    return Onu.GetProductID();
	    }

		/// <summary>
		/// OLT-based, ONU-based and queue labels all match on MAC alone, so any of them with this
		/// link's MAC counts as a child label.
		/// </summary>
		public override bool IsParentOfLabel(TaggedLabel label) {
			switch (label.Type) {
				case TaggedLabelType.OnuLink:
				case TaggedLabelType.OltLink:
				case TaggedLabelType.OnuLinkQueue:
					return (label.Mac == Mac);

				default:
					return false;
			}
		}
         
	    public override OltConnection GetComm() {
		    return Olt.GetComm();
	    }

	    public override Boolean GetIsConnected() {
			// Connected only when the OLT link is up and this link is not Offline.
			if (!Olt.GetIsConnected())
				return false;
			return (State != States.Offline);
		}
		#endregion

		/// <summary>
		/// Returns a new list, so callers can iterate it while Children changes.
		/// </summary>
		public IEnumerable<DeviceTemplate> GetAllSettings() {
			List<DeviceTemplate> settings = new List<DeviceTemplate>();
			foreach (Template child in Children) {
				if (child is DeviceTemplate)
					settings.Add((DeviceTemplate) child);
			}
			return settings;
		}

		public T GetSetting<T>()
			where T : DeviceTemplate {
			return (T) GetSetting(typeof(T));
		}

		/// <summary>
		/// Matches the exact runtime type, not subclasses, and returns the first match or null.
		/// </summary>
		public DeviceTemplate GetSetting(Type settingType) {
			foreach (Template child in Children) {
				if (child != null && child.GetType() == settingType)
					return (DeviceTemplate) child;
			}
			return null;
		}

        /// <summary>
        /// Produces a deep copy through the private copy constructor.
        /// </summary>
        public override object Clone() {
            return new LinkTemplate(this);
        }
    }
}
