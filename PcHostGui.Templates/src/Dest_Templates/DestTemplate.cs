/*
 * Represents one OLT destination under a domain and owns its per-destination settings templates.
 * The child templates are built by reflection: every public readonly field whose type carries
 * DestSettingsAttribute gets a new instance. Each instance is named from the attribute, parented
 * to this destination and added to Children. Cloning repeats the same walk but deep-clones each
 * child from the source instead. The destination ID comes from Params, and curState decides
 * whether labels show that ID and whether the destination counts as connected.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using Utilities.ExtensibleObject;
using OltCommunicationLib;


namespace PcHostGui.Templates.Dest_Templates
{
    public class DestTemplate : FirstClassDeviceTemplate
    {
        /// <summary>
        /// Parent is cast to DomainTemplate, so a parent of another type throws
        /// InvalidCastException, and a null parent gives a null Domain.
        /// </summary>
        public Domain_Templates.DomainTemplate Domain { get { return (Domain_Templates.DomainTemplate)Parent; } }
        public override OLT_Templates.OltTemplate Olt { get { return Domain.Olt; } }

        public enum State
        {
            NotAvailable,
            Available
        }

        State curState;
        [ExtensibleField]
        public State CurrentState
        {
            get { return curState; }
            set { curState = value; }
        }

        /// <summary>
        /// These fields are filled by Initialize or the copy constructor through reflection rather
        /// than by direct assignment.
        /// </summary>
        public readonly DestParamsTemplate Params;
        public readonly DestRulesTemplate Rules;
        public readonly DestLearningTemplate Learning;
        public readonly DestDhcpV4RelayAgentParamsTemplate DhcpV4RelayAgentParams;
        public readonly DestDhcpV6RelayAgentParamsTemplate DhcpV6RelayAgentParams;
        public readonly DestIPv4BindingsTemplate IPv4Bindings;
        public readonly DestIPv6BindingsTemplate IPv6Bindings;
        public readonly DestPppoeEntriesTemplate PppoeEntries;
        public readonly DestPppoePlusTemplate PppoePlus;
        public readonly DestEntriesTemplate Entries;

        public UInt16 DestID { get { return Params.DestID; } }

        public override TaggedLabel Label
        {
            get
            {
                return new TaggedLabel() { Type = TaggedLabelType.OltDestination, DestinationID = DestID };
            }
        } // public override TaggedLabel Label

        public override bool SupportsSaveLoadProvisioning { get { return false; } }

        #region Constructors
        public DestTemplate(Domain_Templates.DomainTemplate parent)
            : base("Destination", parent)
        {
            Initialize();
        } // public DestTemplate(Domain_Templates.DomainTemplate parent)

        public DestTemplate()
            : base("Destination", null)
        {
            Initialize();
        } // public DestTemplate()

        DestTemplate(DestTemplate other)
            : base(other.Name, other.Parent)
        {
            curState = other.curState;

            // Uses the same field filter as Initialize, but clones each setting from the matching
            // field of other. The copy therefore gets independent children carrying other's
            // values, and each clone keeps its own Name.
            foreach (var cf in this.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (!cf.IsInitOnly) continue;

                var attribs = cf.FieldType.GetCustomAttributes(typeof(DestSettingsAttribute), true);
                if (attribs.Length <= 0) continue;

                var templ = (DeviceTemplate)((DeviceTemplate)cf.GetValue(other)).Clone();
                // Reparents the clone so it points at this destination and not at other.
                templ.Parent = this;
                cf.SetValue(this, templ);
                Children.Add(templ);
            }
        } // DestTemplate(DestTemplate other)
		
        private void Initialize()
        {
            curState = State.NotAvailable;

            // Considers only public instance readonly fields whose type is marked with
            // DestSettingsAttribute, counting inherited marking, and skips all other fields. Each
            // matching type is created with Activator, so it needs a public parameterless
            // constructor.
            foreach (var f in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!f.IsInitOnly) continue;

                var attribs = f.FieldType.GetCustomAttributes(typeof(DestSettingsAttribute), true);
                if (attribs.Length <= 0) continue;

                var attrib = (DestSettingsAttribute)attribs[0];
                var templ = (DeviceTemplate)Activator.CreateInstance(f.FieldType);
                templ.Parent = this;
                // The child's Name is the attribute's name, for example "Learning" for
                // DestLearningTemplate.
                templ.Name = attrib.Name;
                f.SetValue(this, templ);
                Children.Add(templ);
            }
        }
        #endregion

        public override string GetLabelString()
        {
            switch (curState)
            {
                case State.NotAvailable:
                    return "Destination (New)";
                case State.Available:
                    return string.Format("Destination {0}", DestID);
                default:
                    // Reached only if curState holds a value outside the enum.
                    throw new ApplicationException();
            }
        } // public override string GetLabelString()

        public override string GetIDString()
        {
            // Gives "Dest_Unknown" while the state is NotAvailable and, for DestID 7, "Dest_7"
            // once Available.
            return string.Format("Dest_{0}", (curState == State.NotAvailable) ? "Unknown" : DestID.ToString());
        } // public override string GetIDString()

        public override bool IsParentOfLabel(TaggedLabel label)
        {
            // Matches exactly the label built by Label: same type and same DestID.
            return label.Type == TaggedLabelType.OltDestination &&
                label.DestinationID == DestID;
        }

        public override OltConnection GetComm()
        {
            return Olt.GetComm();
        } // public override OltConnection GetComm()

        public override bool GetIsConnected()
        {
            // The null check comes first, so a parentless destination reports false before
            // Domain.GetIsConnected is called.
            return (Domain != null) && Domain.GetIsConnected() && (curState == State.Available);
        } // public override bool GetIsConnected()

        public IEnumerable<DeviceTemplate> GetAllSettings()
        {
            // Returns a new list, so later changes to Children do not alter what the caller holds.
            var r = new List<DeviceTemplate>();
            foreach (var c in Children)
            {
                if (c is DeviceTemplate) r.Add((DeviceTemplate)c);
            }
            return r;
        } // public IEnumerable<DeviceTemplate> GetAllSettings()

        public T GetSetting<T>()
            where T : DeviceTemplate
        {
            return (T)GetSetting(typeof(T));
        } // public T GetSetting<T>()

        public DeviceTemplate GetSetting(Type settingType)
        {
            foreach (var s in Children)
            {
                // Uses an exact type match, so a subclass of settingType is not found and the
                // first match in Children wins. Returns null when nothing matches.
                if ((s != null) && (s.GetType() == settingType)) return (DeviceTemplate)s;
            }
            return null;
        } // public DeviceTemplate GetSetting(Type settingType)

        public override object Clone()
        {
            return new DestTemplate(this);
        } // public override object Clone()
    } // public class DestTemplate : FirstClassDeviceTemplate
} // namespace PcHostGui.Templates.Dest_Templates
