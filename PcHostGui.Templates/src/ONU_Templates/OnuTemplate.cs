/*
 * Models one ONU below an OLT as a template tree. The constructors call Initialize, which uses
 * reflection to create a child for each public readonly settings field whose type carries
 * OnuSettingsAttribute, so Info and the other settings exist before anything reads them. Ports are
 * created only when UpdatePortTemplates is called, sized from Info or from explicit counts, and
 * each resize raises PortsUpdated. Links are owned by the OLT's lock: Links needs the lock already
 * held, while GetAllLinks and FindLink take the read lock themselves. The IOnuRuleCollection
 * members expose each port's rule list as a dictionary keyed by the port's index in Ports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Utilities;
using Utilities.ExtensibleObject;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Utils.Internal;
namespace PcHostGui.Templates.ONU_Templates
{
	using PcHostGui.Templates.Common_Templates;
	using PcHostGui.Templates.ONU_Templates.TELBEZO;
	using PcHostGui.Templates.ONU_Templates.KT;
	using PcHostGui.Templates.ONU_Templates.IPN;

	using PcHostGui.Templates.ONU_Templates.Velbenex;
	using Ixnedex.Host.Messages;
	using global::SharedControls.Panels;

	public class OnuTemplate : PhysicalDeviceTemplate,IHasTaggedLabel, IOnuInfo, IOnuRuleCollection
	{
		#region Events

		/// <summary>
		/// Raised at the end of every UpdatePortTemplates call, even when the port count did not
		/// change.
		/// </summary>
		public event EventHandler PortsUpdated;

		#endregion

		#region External References

		/// <summary>
		/// Parent is cast to OltTemplate, so every member that goes through Olt needs the ONU to
		/// have been built with an OLT parent.
		/// </summary>
		public override OltTemplate Olt
		{
			get
			{
				return (OltTemplate)Parent;
			}
		}

		#endregion
		#region Network stuff

		/// <summary>
		/// Read only through Links, GetAllLinks or FindLink, which tie access to the OLT lock.
		/// </summary>
		List<LinkTemplate> links;
		/// <summary>
		/// EPON ports come first, then user ports; a port's position here is also its key in the
		/// IOnuRuleCollection members.
		/// </summary>
		List<OnuPortTemplate> ports = new List<OnuPortTemplate>();

		public List<LinkTemplate> Links
		{
			get
			{
				// Returns the live list rather than a copy, so the caller must keep holding the
				// lock while it uses the result.
				if (!Olt.HasLock)
					throw new ApplicationException("Cannot access network structure without grabbing OLT mutex!");
				return links;
			}
		}

		public List<OnuPortTemplate> Ports
		{
			get
			{
				return ports;
			}
		}

		public List<OnuPortTemplate> EponPorts
		{
			get
			{
				// FindAll builds a new list on each call, so changes to the result do not alter
				// Ports.
				return Ports.FindAll(delegate(OnuPortTemplate p) { return p.PortType == PortType.Epon; });
			}
		}

		public List<OnuPortTemplate> UserPorts
		{
			get
			{
				return Ports.FindAll(delegate(OnuPortTemplate p) { return p.PortType == PortType.User; });
			}
		}

		#endregion

		#region ONU specific

		public override MacAddress Mac
		{
			get { return mac; }
		}

		public override TaggedLabel Label
		{
			get { return new TaggedLabel() { Type = TaggedLabelType.Onu, Mac = Mac }; }
		}


		public OltPortTemplate OltEponPort
		{
			get
			{
				// Uses the upstream EPON port number when it has a value, otherwise the downstream
				// one, as an index into the OLT's EPON ports.
				byte eponPort = Info.Info.UpstreamEponPort ?? Info.Info.DownstreamEponPort;
				return Olt.EponPorts[eponPort];
			}
		}

		public override bool SupportsSaveLoadProvisioning { get { return true; } }

		public void SetMac(MacAddress pMac)
		{
			mac = pMac;
		}

		public VendorOamTypes GetVendorOamSupported()
		{
			return Info.Info.GetVendorOamSupported();
		}

		public List<LinkTemplate> GetAllLinks()
		{
			Olt.AcquireReadLock();
			try
			{
				// Copies the links while the read lock is held, so the caller can enumerate the
				// result after the lock is released.
				List<LinkTemplate> links = new List<LinkTemplate>();
				foreach (LinkTemplate l in Links)
					links.Add(l);
				return links;
			}
			finally
			{
				Olt.ReleaseReadLock();
			}
		}

		public LinkTemplate GetLinkForLinkIndex(int linkIndex)
		{
			// Each link MAC is the ONU MAC plus the link index; for example, if Mac.ToLong() is
			// 0x000A0B0C0D10 and linkIndex is 2, the MAC searched for is 0x000A0B0C0D12. The
			// result is null when no link matches.
			MacAddress linkMac = new MacAddress(Mac.ToLong() + linkIndex);

			return GetAllLinks().Find(delegate(LinkTemplate l)
									  {
										  return l.Mac.Equals(linkMac);
									  });
		}

		#endregion

		/// <summary>
		/// Ready has the same underlying value as Discovered, so the two compare equal.
		/// </summary>
		public enum States {Offline, Discovering, Discovered, Ready = Discovered /* PcHostGui's name */};

		//Properties
		[ExtensibleField(ExtensibleFieldBehaviors.Syncable)]
		public States State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}
		States state;

		MacAddress mac;

		#region Settings

		public readonly OnuFunctionsTemplate Functions;
		public readonly OnuIxnedexHardwareTemplate IxnedexHardware;
		public readonly OnuI2CTemplate I2C;
		public readonly OnuInfoTemplate Info;
		public readonly OnuLoadInfoTemplate LoadInfo;
		public readonly AlarmsTemplate Alarms;
		public readonly OnuQueueConfigTemplate QueueConfig;
		public readonly OnuIgmpSnoopingParamsTemplate IgmpSnoopingParams;
		public readonly OnuIgmpGroupsTemplate IgmpGroups;
		public readonly OnuIgmpVlanTemplate IgmpVlan;
		public readonly OnuNetworkParamsTemplate NetworkParams;
		public readonly OnuGpioModeTemplate GpioMode;
		public readonly OnuRstpConfigTemplate RstpConfig;
		public readonly OnuRstpStatusTemplate RstpStatus;
		public readonly OnuRstpStatusTemplate.LoopDetect LoopDetectStatus;
		public readonly OnuNvsScratchpadTemplate NvsScratchpad;
		public readonly OnuBridgingConfigTemplate BridgingConfig;
		public readonly OnuQueueStatsTemplate QueueStats;
		public readonly OnuEgressShapingTemplate EgressShaping;
		public readonly OnuIngressPolicingTemplate IngressPolicing;
		public readonly OnuFieldsTemplate Fields;
		public readonly OnuRulesTemplate Rules;
		public readonly OnuOverallPortVlanTemplate PortVlan;
		public readonly OnuUserTrafficTemplate UserTraffic;
		public readonly OnuVendorOamTemplate VendorOam;
		public readonly OnuLoopbackTemplate Loopback;
		public readonly OnuOpticalPowerTemplate OpticalPower;
		public readonly FecModeTemplate FecMode;
		public readonly FecAbilityTemplate FecAbility;
		public readonly FecAuditTemplate FecAudit;
		public readonly OnuMulticastSnoopingParamsTemplate MulticastSnoopingParams;
		public readonly OnuMulticastDomainsTemplate MulticastDomains;
		public readonly OnuMulticastGroupsTemplate MulticastGroups;
		public readonly OnuSoftwareLearningTemplate SoftwareLearning;
		public readonly OnuBroadcastQueueTemplate BroadcastQueue;
		public readonly OnuGreenPonTemplate GreenPon;
		public readonly OnuTelbezoFirmwareVersionTemplate TelbezoFirmwareVersion;
		public readonly OnuTelbezoChipsetIdTemplate TelbezoChipsetId;
		public readonly OnuTelbezoSerialNumberTemplate TelbezoSerialNumber;
		public readonly OnuTelbezoCapabilitiesTemplate TelbezoCapabilities;
		public readonly OnuTelbezoOpticalTransceiverDiagnosisTemplate TelbezoOptTransDiag;
		public readonly OnuTelbezoMultiLlidAdminControlTemplate TelbezoMultiLlidAdmin;
		public readonly OnuTelbezoFwUpgTemplate TelbezoFwUpg;
		public readonly OnuTelbezoMulticastSwitchingModeTemplate TelbezoMulticastSwitchingMode;
		public readonly OnuTelbezoMxUSnmpTemplate TelbezoMxUSnmp;
		public readonly OnuTelbezoMxUManageGlobalParamTemplate TelbezoMxUGlbParm;
		public readonly OnuTelbezoMulticastGroupsTemplate TelbezoMulticastGroups;
		public readonly OnuTelbezoFastLeaveTemplate TelbezoFastLeave;
		public readonly OnuTelbezoAlarmTemplateBase.OnuAlarm TelbezoOnuAlarm;
		public readonly OnuTelbezoVoipIadInfoTemplate TelbezoIadInfo;
		public readonly OnuTelbezoVoipGlobalParamConfigTemplate TelbezoIadGblParam;
		public readonly OnuTelbezoVoipH248ParamConfigTemplate TelbezoH248Param;
		public readonly OnuTelbezoVoipH248RtpTidConfigTemplate TelbezoH248RtpTidParam;
		public readonly OnuTelbezoVoipSipParamConfigTemplate OnuTelbezoVoipSip;
		public readonly OnuTelbezoVoipFaxModemConfigTemplate OnuTelbezoVoipFaxModem;
		public readonly OnuTelbezoVoipIadOperationTemplate TelbezoVoipIadOper;
		public readonly OnuKtStatsTemplate KtStats;
		public readonly OnuKtRstpConfigTemplate KtRstpConfig;
		public readonly OnuVelbenexFunctionsTemplate VelbenexFunctions;
		public readonly OnuVelbenexIgmpSnoopingTemplate VelbenexIgmpSnooping;
		public readonly OnuVelbenexStpControlTemplate VelbenexStpControl;
		public readonly OnuVelbenexStatsTemplate VelbenexStats;
		public readonly OnuIpnCrossConnectTemplate IpnCrossConnect;

		#endregion

		//Constructors
		public OnuTemplate(OltTemplate pParent)
			: base("ONU", pParent)
		{
			// With an OLT parent the ONU starts in Discovering, which GetIsConnected treats as
			// connected.
			state = States.Discovering;
			links = new List<LinkTemplate>();
			mac = null;
			// Runs after the base constructor, so Children already exists when the settings
			// children are added.
			Initialize();
		}

		public OnuTemplate()
			: base("ONU", null)
		{
			state = States.Offline;
			links = new List<LinkTemplate>();
			mac = null;
			Initialize();
		}

		//Clone Constructors
		OnuTemplate(OnuTemplate other)
		{
			state = other.state;
			mac = other.mac;
			links = other.links.ConvertAll(delegate(LinkTemplate t) { LinkTemplate c = (LinkTemplate)t.Clone(); c.Parent = this; return c; });
			ports = other.ports.ConvertAll(delegate(OnuPortTemplate t) { OnuPortTemplate c = (OnuPortTemplate)t.Clone(); c.Parent = this; return c; });
			// Uses the same field filter as Initialize, so the fields cloned here are exactly the
			// ones Initialize populated.
			foreach (FieldInfo fInfo in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (fInfo.IsInitOnly)
				{
					object[] attr = fInfo.FieldType.GetCustomAttributes(typeof(OnuSettingsAttribute), true);
					if (attr.Length > 0)
					{
						DeviceTemplate oldValue = (DeviceTemplate)fInfo.GetValue(other);
						DeviceTemplate devTemplate = (DeviceTemplate)oldValue.Clone();
						devTemplate.Parent = this;
						fInfo.SetValue(this, devTemplate);
						Children.Add(devTemplate);
					}
				}
			}
			// Ports are added after the settings, so in the clone all settings children precede
			// the ports in Children. Links are not added to Children.
			foreach (OnuPortTemplate p in ports)
				Children.Add(p);
		}

		void Initialize()
		{
			// Only public readonly instance fields are scanned, and attributes are looked up on
			// the field's type, with inherited attributes included. Activator.CreateInstance needs
			// a public parameterless constructor on each settings type. Fields whose type lacks
			// the attribute are left null.
			foreach (FieldInfo fInfo in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (fInfo.IsInitOnly)
				{
					object[] attr = fInfo.FieldType.GetCustomAttributes(typeof(OnuSettingsAttribute), true);
					if (attr.Length > 0)
					{
						// If a type carries more than one OnuSettingsAttribute, only the first one
						// supplies the child's name.
						OnuSettingsAttribute atr = (OnuSettingsAttribute)attr[0];
						DeviceTemplate dev = (DeviceTemplate)Activator.CreateInstance(fInfo.FieldType);
						dev.Parent = this;
						dev.Name = atr.Name;
						fInfo.SetValue(this, dev);
						Children.Add(dev);
					}
				}
			}
		}

		/// <summary>
		/// Holds the read lock for the whole scan and returns null when no link has the given MAC.
		/// </summary>
		public LinkTemplate FindLink(MacAddress pMac)
		{
			Olt.AcquireReadLock();
			try
			{
				foreach (LinkTemplate l in Links)
					if (l.Mac == pMac)
						return l;
				return null;
			}
			finally
			{
				Olt.ReleaseReadLock();
			}
		}

		public override string GetLabelString()
		{
			// The product code is written as four uppercase hex digits after "TK"; for example,
			// 0x1A2 gives "TK01A2".
			if (Mac == null)
				return "ONU: MAC Unknown";
			else
				return String.Format("ONU [{0}]: MAC={1}",
					"TK" + Info.Info.ProductCode.ToString("X4"), Mac.ToString().ToUpper());
		}

		public override string GetIDString()
		{
			return String.Format("ONU_{0}",
				Mac == null ? "Unknown" : Mac.ToString());
		}

		public override ushort GetProductID() 
		{
			return Info.Info.ProductCode;
		}

		/// <summary>
		/// Only ONU, ONU port and ONU port queue labels can belong to this ONU, and they match when
		/// their MAC equals this ONU's MAC.
		/// </summary>
		public override bool IsParentOfLabel(TaggedLabel label)
		{
			switch (label.Type)
			{
				case TaggedLabelType.Onu:
				case TaggedLabelType.OnuPort:
				case TaggedLabelType.OnuPortQueue:
					return label.Mac == Mac;
			}
			return false;
		}

		public override OltConnection GetComm()
		{
			return Olt.GetComm();
		}

		/// <summary>
		/// The ONU counts as connected when the OLT is connected and the state is anything other
		/// than Offline, including Discovering.
		/// </summary>
		public override bool GetIsConnected()
		{
			return Olt.GetIsConnected() && State != States.Offline;
		}

		public void UpdatePortTemplates()
		{
			UpdatePortTemplates(Info.Info.NumEponPorts, Info.Info.NumUserPorts);
		}

		/// <summary>
		/// EPON ports are created only when the list is empty. After that, user ports are appended
		/// until the total matches, or ports are removed from the end. For example, starting from
		/// an empty list, the call (1, 4) gives EPON 0 followed by User 0 to 3; a later call (1, 2)
		/// removes User 3 and User 2.
		/// </summary>
		public void UpdatePortTemplates(ushort numEponPorts, ushort numUserPorts)
		{
			if (ports.Count == 0)
			{
				for (ushort i = 0; i < numEponPorts; ++i)
				{
					OnuPortTemplate p = new OnuPortTemplate(this, PortType.Epon, i);
					ports.Add(p);
					Children.Add(p);
				}
			}
			// The sum is computed as int, so two ushort counts cannot overflow here.
			int tnumport = numEponPorts + numUserPorts;
			while (ports.Count < tnumport)
			{
				// The user port number is its position after the EPON ports; for example, with one
				// EPON port, the port at position 3 becomes User 2.
				OnuPortTemplate p = new OnuPortTemplate(this, PortType.User,(ushort)(ports.Count - numEponPorts));
				ports.Add(p);
				Children.Add(p);
			}

			// Trimming starts from the end, so the user ports with the highest numbers go first.
			while (ports.Count > tnumport)
			{
				OnuPortTemplate p = ports[ports.Count - 1];
				ports.Remove(p);
				Children.Remove(p);
			}
			OnPortsUpdated();
		}

		/// <summary>
		/// Returns a new list, so the caller may keep it while Children changes.
		/// </summary>
		public IEnumerable<DeviceTemplate> GetAllSettings()
		{
			List<DeviceTemplate> ret = new List<DeviceTemplate>();
			foreach (Template t in Children)
			{
				if (t is DeviceTemplate)
				{
					DeviceTemplate dt = (DeviceTemplate)t;
					ret.Add(dt);
				}
			}
			return ret;
		}

		public T GetSetting<T>() where T : DeviceTemplate
		{
			return (T) GetSetting(typeof(T));
		}

		/// <summary>
		/// Matches the exact runtime type only, so subclasses do not match. The first match in
		/// Children wins, and null is returned when there is none.
		/// </summary>
		public DeviceTemplate GetSetting(Type settingType)
		{
			foreach (Template t in Children)
			{
				if (t != null && t.GetType() == settingType)
				{
					return (DeviceTemplate)t;
				}
			}
			return null;
		}

		public override object Clone()
		{
			return new OnuTemplate(this);
		}

		private void OnPortsUpdated()
		{
			if(PortsUpdated != null)
				PortsUpdated(this, new EventArgs());
		}
		#region IOnuInfo Members

		ushort IOnuInfo.ProductId {get {return GetProductID();}}
		ushort IOnuInfo.NumUserPorts {get {return Info.Info.NumUserPorts;}}
		IList<IOnuPortInfo> IOnuInfo.Ports {
			// Ports can be read as IOnuPortInfo, but setting them always throws
			// NotSupportedException.
			get {return Ports.Convert<OnuPortTemplate, IOnuPortInfo>();} 
			set {throw new NotSupportedException();}
		}

		#endregion

		#region IOnuRuleCollection Members

		/// <summary>
		/// The key is an index into Ports, EPON ports included; a key out of range makes Ports[key]
		/// throw. The rule list is created if it is null, and its contents are then replaced.
		/// </summary>
		void IOnuRuleCollection.Add(ushort key, IList<IOnuRule> value)
		{
			if (Ports[key].Rules.Rules == null)
				Ports[key].Rules.Rules = new List<OnuPortRulesTemplate.Rule>();
			SetValues(Ports[key].Rules.Rules, value.TryConvert<IOnuRule, OnuPortRulesTemplate.Rule>());
		}

		void IDictionary<ushort, IOnuRuleList>.Add(ushort key, IOnuRuleList value)
		{
			if (Ports[key].Rules.Rules == null)
				Ports[key].Rules.Rules = new List<OnuPortRulesTemplate.Rule>();
			SetValues(Ports[key].Rules.Rules, ((IList<IOnuRule>)value).TryConvert<IOnuRule, OnuPortRulesTemplate.Rule>());
		}

		/// <summary>
		/// A key exists only when it is a valid port index and that port's rule list is not null.
		/// </summary>
		bool IDictionary<ushort, IOnuRuleList>.ContainsKey(ushort key)
		{
			return key < Ports.Count && Ports[key].Rules.Rules != null;
		}

		ICollection<ushort> IDictionary<ushort, IOnuRuleList>.Keys
		{
			get
			{
				ICollection<ushort> keys = new List<ushort>();
				// Visits every port index in ascending order and keeps only the ports whose rule
				// list is set.
				for (ushort i = 0; i < Ports.Count; ++i)
				{
					if(((IDictionary<ushort, IOnuRuleList>)this).ContainsKey(i))
					{
						keys.Add(i);
					}
				}
				return keys;
			}
		}

		/// <summary>
		/// Removing sets the rule list to null. It returns true even when the list was already
		/// null, and false only when an exception is caught, such as for a key out of range.
		/// </summary>
		bool IDictionary<ushort, IOnuRuleList>.Remove(ushort key)
		{
			try
			{
				Ports[key].Rules.Rules = null;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns true only when the port exists and its OnuRuleList is not null.
		/// </summary>
		bool IDictionary<ushort, IOnuRuleList>.TryGetValue(ushort key, out IOnuRuleList value)
		{
			value = null;
			try
			{
				value = Ports[key].Rules.OnuRuleList;
				return value != null;
			}
			catch
			{
				return false;
			}
		}

		ICollection<IOnuRuleList> IDictionary<ushort, IOnuRuleList>.Values
		{
			get
			{
				ICollection<IOnuRuleList> values = new List<IOnuRuleList>();
				// Values come in the same ascending port order as Keys.
				foreach (ushort i in ((IDictionary<ushort, IOnuRuleList>)this).Keys)
				{
					values.Add(((IDictionary<ushort, IOnuRuleList>)this)[i]);
				}
				return values;
			}
		}

		IOnuRuleList IDictionary<ushort, IOnuRuleList>.this[ushort key]
		{
			get
			{
				return Ports[key].Rules.OnuRuleList;
			}
			set
			{
				if (Ports[key].Rules.Rules == null)
					Ports[key].Rules.Rules = new List<OnuPortRulesTemplate.Rule>();
				SetValues(Ports[key].Rules.Rules, ((IList<IOnuRule>)value).TryConvert<IOnuRule, OnuPortRulesTemplate.Rule>());
			}
		}

		void ICollection<KeyValuePair<ushort, IOnuRuleList>>.Add(KeyValuePair<ushort, IOnuRuleList> item)
		{
			((IOnuRuleCollection)this).Add(item.Key, (IList<IOnuRule>)item.Value);
		}

		void ICollection<KeyValuePair<ushort, IOnuRuleList>>.Clear()
		{
			// Keys builds a separate list first, so nulling rule lists inside this loop does not
			// disturb the enumeration.
			foreach (ushort key in ((IDictionary<ushort, IOnuRuleList>)this).Keys)
			{
				Ports[key].Rules.Rules = null;
			}
		}

		bool ICollection<KeyValuePair<ushort, IOnuRuleList>>.Contains(KeyValuePair<ushort, IOnuRuleList> item)
		{
			// Comparing two values of interface type with == checks that they are the same object,
			// so a list with equal content does not count as contained.
			return ((IDictionary<ushort, IOnuRuleList>)this).ContainsKey(item.Key) && ((IDictionary<ushort, IOnuRuleList>)this)[item.Key] == item.Value;
		}

		void ICollection<KeyValuePair<ushort, IOnuRuleList>>.CopyTo(KeyValuePair<ushort, IOnuRuleList>[] array, int arrayIndex)
		{
			foreach (ushort key in ((IDictionary<ushort, IOnuRuleList>)this).Keys)
			{
				// When the array fills up, copying stops without an error and the remaining pairs
				// are dropped.
				if(arrayIndex >= array.Length)
					return;
				array[arrayIndex++] = new KeyValuePair<ushort,IOnuRuleList>(key, ((IDictionary<ushort, IOnuRuleList>)this)[key]);
			}
		}

		int ICollection<KeyValuePair<ushort, IOnuRuleList>>.Count
		{
			// Counts every port, including ports that Keys leaves out because their rule list is
			// null.
			get { return Ports.Count; }
		}

		bool ICollection<KeyValuePair<ushort, IOnuRuleList>>.IsReadOnly
		{
			get { return false; }
		}

		bool ICollection<KeyValuePair<ushort, IOnuRuleList>>.Remove(KeyValuePair<ushort, IOnuRuleList> item)
		{
			if (!((ICollection<KeyValuePair<ushort, IOnuRuleList>>)this).Contains(item))
				return false;
			return ((IDictionary<ushort, IOnuRuleList>)this).Remove(item.Key);
		}

		IEnumerator<KeyValuePair<ushort, IOnuRuleList>> IEnumerable<KeyValuePair<ushort, IOnuRuleList>>.GetEnumerator()
		{
			// The iterator runs lazily and yields a pair for every port, including ports whose
			// rule list is null.
			for (ushort i = 0; i < Ports.Count; ++i)
				yield return new KeyValuePair<ushort, IOnuRuleList>(i, Ports[i].Rules.OnuRuleList);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			for (ushort i = 0; i < Ports.Count; ++i)
				yield return new KeyValuePair<ushort, IOnuRuleList>(i, Ports[i].Rules.OnuRuleList);
		}

	    /// <summary>
	    /// Replaces the contents in place, so code that already holds the list sees the new rules.
	    /// </summary>
	    private static void SetValues<T>(IList<T> lst, IEnumerable<T> values)
	    {
		    lst.Clear();
	        lst.AddRange(values);
	    }

	    #endregion
	}
}
