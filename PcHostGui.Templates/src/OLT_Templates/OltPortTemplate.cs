/*
 * Represents one OLT port and builds its child settings templates by reflection. Every public
 * readonly instance field whose type carries OltPortSettingsAttribute, found with inherit true,
 * gets a fresh instance. Each instance is parented to this port, named from the attribute, and
 * added to Children. Clone walks the same fields but clones each child from the source port and
 * reparents the copy. A new port setting therefore needs only another public readonly field of an
 * attributed type. A field whose type lacks the attribute is left null and is not a child. The
 * field scan uses GetType(), so fields declared by a subclass are included.
 */
using System;
using System.Reflection;

using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.OLT_Templates.TELBEZO;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    public class OltPortTemplate : PortTemplate
    {
        /// <summary>
        /// The settings classes for this port.
        /// </summary>
        public readonly OltPortBlockedLinksTemplate BlockedLinks;
        public readonly Common_Templates.StatsTemplate.OltPort Stats;
        public readonly OltPortConfigTemplate Config;
        public readonly PortLoopbackTemplate Loopback;
        public readonly OltAdvFiltersTemplate AdvFilters;
        public readonly StatisticsAlarmThresholdsTemplate.OltPort StatsAlarmThresholds;
        public readonly OltPortMpcpParamsTemplate MpcpParams;
        public readonly OltPortDiscoveryParamsTemplate DiscoveryParams;
        public readonly OltPortNetworkParamsTemplate NetworkParams;
        public readonly OltAggregateShaperTemplate.Ingress AggregateShaperIngress;
        public readonly OltAggregateShaperTemplate.Egress AggregateShaperEgress;
        public readonly OltDropDownWeightsTemplate.Ingress DropDownIngress;
        public readonly OltDropDownWeightsTemplate.Egress DropDownEgress;
        public readonly OltDbaPollingRateTemplate PollingRate;
        public readonly EncryptionParamsTemplate EncryptionDefaultParams;
        public readonly OltFlowControlParamsTemplate FlowControlParams;
        public readonly TELBEZO.OltTelbezoAllowedLinksTemplate TelbezoAllowedLinks;
        public readonly OltOpticalMonitoringConfigTemplate OpticalMonitoringConfig;
        public readonly OltOpticalMonitoringControlTemplate OpticalMonitoringControl;
        public readonly OltOpticalMonitoringLaserInfoTemplate OpticalMonitoringLaserInfo;
        public readonly OltPortIPv4ParamsTemplate IPv4Params;
        public readonly OltFecConfigTemplate FecConfig;
        public readonly OltPortGreenPonTemplate GreenPon;
        public readonly OltPortTdmConfigTemplate TdmConfig;

        public OltPortTemplate(OltTemplate parent, PortType type, ushort portNum)
            : base(parent, type, portNum)
        {
            Initialize();
        }

        /// <summary>
        /// Builds the children with a null parent and default port type and number.
        /// </summary>
        public OltPortTemplate()
            : base(null, default(PortType), default(ushort))
        {
            Initialize();
        }

        /// <summary>
        /// Copies the source's OLT, port type and number, then fills the fields from cloned
        /// children instead of new instances.
        /// </summary>
        private OltPortTemplate(OltPortTemplate other)
            : base(other.Olt, other.PortType, other.PortNum)
        {
            foreach (var field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!field.IsInitOnly)
                    continue;
                var attrs = field.FieldType.GetCustomAttributes(typeof(OltPortSettingsAttribute), true);
                if (attrs.Length <= 0)
                    continue;
                var child = (DeviceTemplate) ((DeviceTemplate) field.GetValue(other)).Clone();
                // The clone is reparented so that FirstClassDevice and Comm resolve through the
                // new port, not the source.
                child.Parent = this;
                field.SetValue(this, child);
                Children.Add(child);
            }
        }

        private void Initialize()
        {
            foreach (var field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!field.IsInitOnly)
                    continue;
                var attrs = field.FieldType.GetCustomAttributes(typeof (OltPortSettingsAttribute), true);
                if (attrs.Length <= 0)
                    continue;
                // Only the first matching attribute is used to name the child.
                var attr = (OltPortSettingsAttribute) attrs[0];
                // Needs a public parameterless constructor on each attributed field type.
                var child = (DeviceTemplate) Activator.CreateInstance(field.FieldType);
                child.Parent = this;
                child.Name = attr.Name;
                field.SetValue(this, child);
                Children.Add(child);
            }
        }

        public OltTemplate Olt { get { return (OltTemplate)FirstClassDevice; } }

        public override ushort RawPortNum
        {
            // Converts this port's type and number to the OLT-wide absolute number using the OLT's
            // context.
            get { return PortLabel.GetOltAbsolutePortNumber(Olt.Context); }
        }

        public override string NiceName
        {
            // Only PortType.Epon gives "EPON Port". Every other type is labelled NNI. For example,
            // Epon with PortNum 3 gives "EPON Port 3".
            get
            {
                if (PortType == PortType.Epon)
                    return string.Format("EPON Port {0}", PortNum);
                return string.Format("NNI Port {0}", PortNum);
            }
        }

        public override TaggedLabel Label
        {
            get
            {
                return new TaggedLabel {Type = TaggedLabelType.OltPort, Mac = Olt.Mac, PortType = PortType, PortNumber = PortNum};
            }
        }

        /// <summary>
        /// Returns a new PortLabel on each read.
        /// </summary>
        public PortLabel PortLabel { get {return new PortLabel(PortType, PortNum);} }

        public override object Clone()
        {
            return new OltPortTemplate(this);
        }
    }
}
