/*
 * Represents one port of an ONU and owns its setting templates. Each public readonly field whose
 * type carries OnuPortSettingsAttribute is filled by reflection. Initialize creates a fresh
 * instance, names it from the attribute and adds it as a child. The copy constructor used by Clone
 * instead clones each such field from the source port and reparents it. Fields whose type lacks
 * the attribute are never assigned and stay null. Label, PortLabel and NiceName are derived from
 * the port type and number, and the OLT context is reached through the parent ONU.
 */
namespace PcHostGui.Templates.ONU_Templates
{
  using System;
  using System.Collections.Generic;
  using PcHostGui.Templates.Common_Templates;
  using PcHostGui.Templates.ONU_Templates.TELBEZO;
  using PcHostGui.Templates.ONU_Templates.Velbenex;
  using PcHostGui.Templates.ONU_Templates.KT;
  using SharedControls.Panels;
  using Ixnedex.Utils.Internal;
  using Utilities;

  public class OnuPortTemplate : PortTemplate, IOnuPortInfo
  {
    #region Fields
    /// <summary>
    /// These readonly fields are assigned only by reflection in Initialize or the copy constructor,
    /// and only if their type has OnuPortSettingsAttribute.
    /// </summary>
    public readonly OnuPortConfigTemplate Config;
    public readonly PortLoopbackTemplate Loopback;
    public readonly OnuPortAutoNegoCapsTemplate AutoNegoCaps;
    public readonly OnuPortFieldsTemplate Fields;
    public readonly OnuPortRulesTemplate Rules;
    public readonly OnuBridgingModeTemplate BridgingMode;
    public readonly OnuDynamicEntriesTemplate DynamicEntries;
    public readonly OnuArpReplicationTemplate ArpReplication;
    public readonly OnuLacpPassThroughTemplate LacpPassThrough;
    public readonly Onu8021pCosTemplate CosTranslation;
    public readonly OnuFrameEnqueuingMapTemplate FrameEnqueuingMap;
    public readonly OnuPortIngressPolicingTemplate IngressPolicing;
    public readonly PortEgressShapingTemplate EgressShaping;
    public readonly OnuPortVlanTemplate PortVlan;
    public readonly StatisticsAlarmThresholdsTemplate.OnuPort StatsAlarmThresholds;
    public readonly OnuPortRateFilteringTemplate RateFiltering;
    public readonly Onu10GVlanLlidMappingTemplate VlanLlidMapping;
    public readonly OnuPortFunctionsTemplate Functions;

    public readonly OnuTelbezoEthernetPortStatusTemplate TelbezoEthernetPortStatus;
    public readonly OnuTelbezoEthernetPortPolicingTemplate TelbezoEthernetPortPolicing;
    public readonly OnuTelbezoPortVlanTemplate TelbezoPortVlan;
    public readonly OnuTelbezoPortClassificationTemplate TelbezoClassification;
    public readonly OnuTelbezoPortMulticastConfigTemplate TelbezoMulticastConfig;
    public readonly OnuTelbezoMulticastVlansTemplate TelbezoMulticastVlans;
    public readonly OnuTelbezoPortGroupMaxTemplate TelbezoGroupMax;
    public readonly OnuTelbezoDownstreamRateLimitingTemplate TelbezoDownstreamRateLimiting;
    public readonly OnuTelbezoPortLoopbackTemplate TelbezoLoopback;

    public readonly OnuTelbezoAlarmTemplateBase.PonIfAlarm TelbezoPonIfAlarms;
    public readonly OnuTelbezoAlarmTemplateBase.UserPortAlarm TelbezoUserPortAlarms;

    public readonly OnuKtDownstreamShapingTemplate KtDownstreamShaping;
    public readonly OnuKtMacLimitTemplate KtMacLimit;

    public readonly OnuVelbenexPortConfigTemplate VelbenexPortConfig;
    public readonly OnuVelbenexDownstreamShapingTemplate VelbenexDownstreamShaping;
    public readonly OnuVelbenexIgmpFilterTemplate VelbenexIgmpFilter;
    public readonly OnuVelbenexPortVlanTemplate VelbenexPortVlan;

    public readonly StatsTemplate.OnuPort Stats;

    #endregion Fields
    #region Constructors

    public OnuPortTemplate(OnuTemplate parent, PortType type, ushort portNum)
      : base(parent, type, portNum)
    {
      // Setting children are created right after the base constructor has set the parent, type and
      // number.
      Initialize();
    }

    /// <summary>
    /// Uses no parent, an Epon type and port 0. Children are still created, but anything that
    /// reaches Onu will fail until a parent is set.
    /// </summary>
    public OnuPortTemplate()
      : base(null, PortType.Epon, 0)
    {
      Initialize(); 
    }
    /// <summary>
    /// Keeps the same parent ONU, type and number, then fills each setting field with a clone of
    /// the source's one instead of a new default.
    /// </summary>
    OnuPortTemplate(OnuPortTemplate other)
      : base(other.Onu, other.PortType, other.PortNum)
    {
      // GetType() is the runtime type, so public readonly fields declared by subclasses are
      // included too.
      foreach (System.Reflection.FieldInfo field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
      {
        if (field.IsInitOnly)
        {
          object[] atts = field.FieldType.GetCustomAttributes(typeof(OnuPortSettingsAttribute), true);
          if (atts.Length > 0)
          {
            DeviceTemplate copy = (DeviceTemplate)((DeviceTemplate)field.GetValue(other)).Clone();
            // Reparenting makes the cloned setting belong to this port instead of the source port.
            copy.Parent = this;
            field.SetValue(this, copy);
            this.Children.Add(copy);
          }
        }
      }
    }
    #endregion Constructors
    #region Properties (4)
    public OnuTemplate Onu
    {
      get
      {
        // Cast of FirstClassDevice, which is the parent, so the parent must be an OnuTemplate.
        return (OnuTemplate)FirstClassDevice;
      }
    }
    public override ushort RawPortNum
    {
      get
      {
        // Computed from the type and number label in the OLT context of the parent ONU.
        return PortLabel.GetOnuAbsolutePortNumber(this.Onu.Olt.Context);
      }
    }
    public override string NiceName
    {
      get
      {
        // Any type other than Epon is shown as a user port; for example, port 2 gives "User Port
        // 2".
        return this.PortType == PortType.Epon ? string.Format("EPON Port {0}", PortNum) : string.Format("User Port {0}", PortNum);
      }
    }

    public override TaggedLabel Label
    {
      get
      {
        // A new label is built on every call from the ONU MAC and the port type and number.
        return new TaggedLabel { Type = TaggedLabelType.OnuPort, Mac = this.Onu.Mac, PortType = this.PortType, PortNumber = this.PortNum };
      }
    }

    public PcHostGui.Templates.PortLabel PortLabel
    {
      get
      {
        return new PcHostGui.Templates.PortLabel(this.PortType, this.PortNum);
      }
    }
    #endregion Properties
    #region Methods

    public override object Clone()
    {
      // Cloning goes through the private copy constructor, so setting children are cloned as well.
      return new OnuPortTemplate(this);
      
    }

    void Initialize()
    {
      // IsInitOnly restricts the loop to readonly fields, and the attribute check then picks out
      // the setting templates.
      foreach (System.Reflection.FieldInfo field in this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
      {
        if(field.IsInitOnly)
        {
          object[] atts = field.FieldType.GetCustomAttributes(typeof(OnuPortSettingsAttribute), true);
          if (atts.Length > 0)
          {
            // Only the first attribute found is used, and it supplies the child's name.
            OnuPortSettingsAttribute att = (OnuPortSettingsAttribute)atts[0];
            DeviceTemplate t = (DeviceTemplate)Activator.CreateInstance(field.FieldType);
            t.Parent = this;
            // For example, PortEgressShapingTemplate is named "Egress Shaping" from its attribute.
            t.Name = att.Name;
            field.SetValue(this, t);
            this.Children.Add(t);
          }
        }
      }
    }
    #endregion
    #region IOnuPortInfo Members

    SharedControls.Panels.IOnuInfo SharedControls.Panels.IOnuPortInfo.Onu
    {
      get { return this.Onu; }
      // The ONU is fixed by the parent, so assigning it through the interface throws
      // NotSupportedException.
      set { throw new NotSupportedException(); }
    }

    IList<IOnuFieldSelector> SharedControls.Panels.IOnuPortInfo.Fields
    {
      // Presents the fields list of the Fields setting as IOnuFieldSelector entries for the shared
      // panels.
      get { return GenericVariance.Convert<OnuPortFieldsTemplate.Field, IOnuFieldSelector>(Fields.Fields); }
    }

    #endregion
  }
}
