/*
 * Edits a user port's TELBEZO VLAN setup and converts it to and from the message structures. The
 * flat properties Mode, EtherType and VlanTag, plus three editable lists, hold the page state.
 * Apply picks a message configuration class by Mode, copies the matching properties and list rows
 * into it with tags wrapped as VlanTag, and sends one set request. Revert reads the configuration,
 * sets Mode, then dispatches on the configuration's runtime type and turns tags back into 16-bit
 * values. The classes at the end are the list row types, plus a settings class that reads optical
 * transceiver readings for the whole ONU.
 */
using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Settings page for one user port's TELBEZO VLAN handling. Apply writes the whole configuration
    /// for the chosen Mode; Revert reads the port's current configuration back into these
    /// properties.
    /// </summary>
    [OnuPortSettings("TELBEZO Port Vlan"
        , OltProductIDs.All
        , OnuProductIDs.All
        , DevicePortTypes.AllUser
        , VendorOamTypes.Telbezo
        )]
    public class OnuTelbezoPortVlanTemplate : PortSettingsTemplate
    {
        #region Properties
        #region Mode
        /// <summary>
        /// Selects which configuration class Apply builds and which of the other properties and
        /// lists it sends.
        /// </summary>
        public TelbezoOnuPortVlanModes Mode { get; set; }
        #endregion

        #region EtherType
        /// <summary>
        /// Shared by all non-transparent modes: it is the default EtherType in Translate mode and
        /// the VLAN EtherType in the others.
        /// </summary>
        public ushort EtherType { get; set; }
        #endregion

        #region VlanTag
        /// <summary>
        /// Raw 16-bit tag value; Apply wraps it in a VlanTag and Revert unwraps it with ToU16.
        /// </summary>
        public ushort VlanTag { get; set; }
        #endregion

        #region Translations
        /// <summary>
        /// Only Translate mode sends or refreshes this list; in other modes it keeps whatever it
        /// held.
        /// </summary>
        public List<TelbezoOnuPortVlanTranslation> Translations { get; set; }
        #endregion

        #region Trunks
        /// <summary>
        /// Sent and refreshed only in Trunk mode.
        /// </summary>
        public List<TelbezoPortVlanTrunk> Trunks { get; set; }
        #endregion

        #region Aggregations
        /// <summary>
        /// Used only in N1Aggregation mode; each entry holds its own S EtherType and tag plus a
        /// nested table of VLANs.
        /// </summary>
        public List<TelbezoPortVlanAggregation> Aggregations { get; set; }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Decides how the port label is encoded for the request; when the ONU has not reported a
        /// TELBEZO version, V2_1 is assumed.
        /// </summary>
        public TelbezoVersion TelbezoVersion
        {
            get { return ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Defaults to Transparent with empty lists, so an Apply before any Revert sends a
        /// transparent configuration.
        /// </summary>
        public OnuTelbezoPortVlanTemplate()
        {
            Mode = TelbezoOnuPortVlanModes.Transparent;
            EtherType = 0;
            VlanTag = 0;
            Translations = new List<TelbezoOnuPortVlanTranslation>();
            Trunks = new List<TelbezoPortVlanTrunk>();
            Aggregations = new List<TelbezoPortVlanAggregation>();
        }
        #endregion

        #region Private Methods
        protected override bool ApplySingleInner()
        {
            SetTelbezoVlanRequest msg = new SetTelbezoVlanRequest();
            // The label encoding depends on the ONU's reported TELBEZO version.
            msg.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);

            // Each case creates the configuration class for the mode and fills it; the casts on
            // msg.Config reach the mode-specific fields of the object just created.
            switch (Mode)
            {
                case TelbezoOnuPortVlanModes.Transparent:
                    msg.Config = new TelbezoOnuPortVlanTransparent();
                    break;
                case TelbezoOnuPortVlanModes.Tag:
                    // Tag mode sends only the flat EtherType and tag; no list is used.
                    msg.Config = new TelbezoOnuPortVlanTag();
                    ((TelbezoOnuPortVlanTag)msg.Config).VlanEtherType = EtherType;
                    ((TelbezoOnuPortVlanTag)msg.Config).VlanTag = new VlanTag(VlanTag);
                    break;
                case TelbezoOnuPortVlanModes.Translate:
                    msg.Config = new TelbezoOnuPortVlanTranslate();
                    ((TelbezoOnuPortVlanTranslate)msg.Config).DefaultEtherType = EtherType;
                    ((TelbezoOnuPortVlanTranslate)msg.Config).DefaultTag = new VlanTag(VlanTag);
                    // Each local row becomes one message translation, in list order, with both its
                    // old and new tags wrapped.
                    foreach (TelbezoOnuPortVlanTranslation translation in Translations)
                    {
                        // The fully qualified name is needed because this file declares its own
                        // TelbezoOnuPortVlanTranslation; this one is the message structure.
                        Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortVlanTranslation cannonTranslation = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortVlanTranslation();
                        cannonTranslation.VlanEtherTypeOld = translation.OldEtherType;
                        cannonTranslation.VlanTagOld = new VlanTag(translation.OldTag);
                        cannonTranslation.VlanEtherTypeNew = translation.NewEtherType;
                        cannonTranslation.VlanTagNew = new VlanTag(translation.NewTag);
                        ((TelbezoOnuPortVlanTranslate)msg.Config).Translations.Add(cannonTranslation);
                    }
                    break;
                case TelbezoOnuPortVlanModes.SpecialTransparent:
                    msg.Config = new TelbezoOnuPortVlanSpecialTransparent();
                    ((TelbezoOnuPortVlanSpecialTransparent)msg.Config).VlanEtherType = EtherType;
                    ((TelbezoOnuPortVlanSpecialTransparent)msg.Config).DefaultTag = new VlanTag(VlanTag);
                    break;
                case TelbezoOnuPortVlanModes.N1Aggregation:
                    msg.Config = new TelbezoOnuPortVlanAggregation();
                    ((TelbezoOnuPortVlanAggregation)msg.Config).VlanEtherType = EtherType;
                    ((TelbezoOnuPortVlanAggregation)msg.Config).VlanTag = new VlanTag(VlanTag);
                    // Builds one aggregation table per entry, copying its S EtherType and tag and
                    // then every VLAN from its nested Tables list.
                    foreach (TelbezoPortVlanAggregation tab in Aggregations)
                    {
                        TelbezoOnuPortVlanAggrTable cTable = new TelbezoOnuPortVlanAggrTable();
                        cTable.SEtherType = tab.SEtherType;
                        cTable.SVlanTag = new VlanTag(tab.SVlanTag);
                        foreach (TelbezoAggregationVlanTable ag in tab.Tables)
                        {
                            TelbezoAggregationVlan nVlan = new TelbezoAggregationVlan();
                            nVlan.EtherType = ag.EtherType;
                            nVlan.VlanTag = new VlanTag(ag.VlanTag);
                            cTable.Vlans.Add(nVlan);
                        }
                        ((TelbezoOnuPortVlanAggregation)msg.Config).VlanAggrTable.Add(cTable);
                    }
                    break;
                case TelbezoOnuPortVlanModes.Trunk:
                    msg.Config = new TelbezoOnuPortVlanTrunk();
                    ((TelbezoOnuPortVlanTrunk)msg.Config).EtherType = EtherType;
                    ((TelbezoOnuPortVlanTrunk)msg.Config).VlanTag = new VlanTag(VlanTag);
                    // Each entry becomes one trunk row holding its EtherType and wrapped tag.
                    foreach (TelbezoPortVlanTrunk trunk in Trunks)
                    {
                        TelbezoOnuPortVlanTrunkTable cTrunk = new TelbezoOnuPortVlanTrunkTable();
                        cTrunk.Ethertype = trunk.EtherType;
                        cTrunk.Tag = new VlanTag(trunk.VlanTag);
                        ((TelbezoOnuPortVlanTrunk)msg.Config).Trunk.Add(cTrunk);
                    }
                    break;
                default:
                    msg.Config = null;
                    break;
            }

            // Mode is converted through byte into the message's mode type, so the two mode types
            // must share numeric values; the reverse cast in Revert relies on the same match.
            msg.Config.Mode = (TelbezoOnuPortVlanMode)(byte)Mode;
            SetTelbezoVlanRequest.SendResult result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoVlanRequest msg = new GetTelbezoVlanRequest();
            msg.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);

            GetTelbezoVlanRequest.SendResult result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            // Mode is set before the type checks, so it reflects the device even when the
            // configuration matches none of the branches below.
            Mode = (PcHostGui.Templates.ONU_Templates.TELBEZO.TelbezoOnuPortVlanModes)result.Response.Config.Mode;

            // Transparent carries no fields, so EtherType, VlanTag and all lists keep their
            // earlier values.
            if (result.Response.Config is TelbezoOnuPortVlanTransparent)
                return true;

            // Tag mode updates only the flat EtherType and tag; the lists are untouched.
            if (result.Response.Config is TelbezoOnuPortVlanTag)
            {
                EtherType = ((TelbezoOnuPortVlanTag)result.Response.Config).VlanEtherType;
                VlanTag = ((TelbezoOnuPortVlanTag)result.Response.Config).VlanTag.ToU16();
                return true;
            }

            // Example: a reply with two translations clears Translations and refills it with two
            // rows, each tag converted back with ToU16.
            if (result.Response.Config is TelbezoOnuPortVlanTranslate)
            {
                TelbezoOnuPortVlanTranslate config = (TelbezoOnuPortVlanTranslate)result.Response.Config;

                EtherType = config.DefaultEtherType;
                VlanTag = config.DefaultTag.ToU16();

                Translations.Clear();
                foreach (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortVlanTranslation translation in config.Translations)
                {
                    TelbezoOnuPortVlanTranslation tempTranslation = new TelbezoOnuPortVlanTranslation();
                    tempTranslation.OldEtherType = translation.VlanEtherTypeOld;
                    tempTranslation.OldTag = translation.VlanTagOld.ToU16();
                    tempTranslation.NewEtherType = translation.VlanEtherTypeNew;
                    tempTranslation.NewTag = translation.VlanTagNew.ToU16();
                    Translations.Add(tempTranslation);
                }

                return true;
            }

            // SpecialTransparent reads its tag from DefaultTag, the same field Apply fills for
            // this mode.
            if (result.Response.Config is TelbezoOnuPortVlanSpecialTransparent)
            {
                TelbezoOnuPortVlanSpecialTransparent config = (TelbezoOnuPortVlanSpecialTransparent)result.Response.Config;

                EtherType = config.VlanEtherType;
                VlanTag = config.DefaultTag.ToU16();

                return true;
            }

            // Each branch returns, so at most one branch runs for a reply.
            if (result.Response.Config is TelbezoOnuPortVlanTrunk)
            {
                TelbezoOnuPortVlanTrunk config = (TelbezoOnuPortVlanTrunk) result.Response.Config;

                EtherType = config.EtherType;
                VlanTag = config.VlanTag.ToU16();

                Trunks.Clear();
                foreach (TelbezoOnuPortVlanTrunkTable trunk in config.Trunk)
                {
                    TelbezoPortVlanTrunk cannonTrunk = new TelbezoPortVlanTrunk();
                    cannonTrunk.EtherType = trunk.Ethertype;
                    cannonTrunk.VlanTag = trunk.Tag.ToU16();
                    Trunks.Add(cannonTrunk);
                }

                return true;
            }

            if (result.Response.Config is TelbezoOnuPortVlanAggregation)
            {
                TelbezoOnuPortVlanAggregation config = (TelbezoOnuPortVlanAggregation)result.Response.Config;

                EtherType = config.VlanEtherType;
                VlanTag = config.VlanTag.ToU16();

                Aggregations.Clear();
                // Rebuilds every aggregation entry, and its nested VLAN table, from the reply.
                foreach (TelbezoOnuPortVlanAggrTable aggr in config.VlanAggrTable)
                {
                    TelbezoPortVlanAggregation vAggr = new TelbezoPortVlanAggregation();
                    vAggr.SEtherType = aggr.SEtherType;
                    vAggr.SVlanTag = aggr.SVlanTag.ToU16();

                    foreach (TelbezoAggregationVlan vLan in aggr.Vlans)
                    {
                        TelbezoAggregationVlanTable vLanTable = new TelbezoAggregationVlanTable();
                        vLanTable.EtherType = vLan.EtherType;
                        vLanTable.VlanTag = vLan.VlanTag.ToU16();

                        vAggr.Tables.Add(vLanTable);
                    }
                    Aggregations.Add(vAggr);
                }
                return true;
            }

            // Reached only when the configuration is none of the six handled types: the send
            // succeeded, but false is returned with Mode already updated.
            return false;
        }
        #endregion
    }
    #region VLAN Translation
    /// <summary>
    /// Editable row for Translate mode, holding an old EtherType and tag and the pair they become;
    /// Apply copies it into the message structure of the same name.
    /// </summary>
    public class TelbezoOnuPortVlanTranslation : ExtensibleObject
    {
        #region Old EtherType
        public ushort OldEtherType { get; set; }
        #endregion

        #region Old Tag
        public ushort OldTag { get; set; }
        #endregion

        #region New EtherType
        public ushort NewEtherType { get; set; }
        #endregion

        #region New Tag
        public ushort NewTag { get; set; }
        #endregion

        #region Construction
        public TelbezoOnuPortVlanTranslation()
        {
            OldEtherType = 0;
            OldTag = 0;
            NewEtherType = 0;
            NewTag = 0;
        }
        #endregion
    }
    #endregion

    #region VLAN Aggregation
    /// <summary>
    /// One VLAN inside an aggregation entry, stored as a raw 16-bit EtherType and tag.
    /// </summary>
    public class TelbezoAggregationVlanTable : ExtensibleObject
    {
        #region Etype
        public ushort EtherType { get; set; }
        #endregion

        #region Tag
        public ushort VlanTag { get; set; }
        #endregion

        #region Construction
        public TelbezoAggregationVlanTable()
        {
            EtherType = 0;
            VlanTag = 0;
        }
        #endregion
    }

    /// <summary>
    /// One entry of the N1Aggregation list: an S EtherType and tag plus the VLANs listed under it.
    /// </summary>
    public class TelbezoPortVlanAggregation : ExtensibleObject
    {
        #region STag EtherType
        public ushort SEtherType { get; set; }
        #endregion

        #region STag Tag
        public ushort SVlanTag { get; set; }
        #endregion

        #region Tables
        public List<TelbezoAggregationVlanTable> Tables { get; set; }
        #endregion

        #region Construction
        public TelbezoPortVlanAggregation()
        {
            SEtherType = 0;
            SVlanTag = 0;
            Tables = new List<TelbezoAggregationVlanTable>();
        }
        #endregion
    }
    #endregion

    #region VLAN Trunk
    /// <summary>
    /// One row of the Trunk list, stored as a raw EtherType and tag.
    /// </summary>
    public class TelbezoPortVlanTrunk : ExtensibleObject
    {
        #region EtherType
        public ushort EtherType { get; set; }
        #endregion

        #region Tag
        public ushort VlanTag { get; set; }
        #endregion

        public TelbezoPortVlanTrunk()
        {
            EtherType = 0;
            VlanTag = 0;
        }
    }
    #endregion

    /// <summary>
    /// Reads optical transceiver values for the ONU as a whole rather than for one port; Revert
    /// fills the five properties from one reply.
    /// </summary>
    [OnuSettings("TELBEZO Optical Transceiver Diagnosis"
        , OltProductIDs.All
        , OnuProductIDs.All
        , VendorOamTypes.Telbezo
        )]
    public class OnuTelbezoOpticalTransceiverDiagnosisTemplate : OnuSettingsTemplate
    {
        #region Properties
        /// <summary>
        /// All five readings are kept as the unsigned 16-bit values the reply reports, with no unit
        /// conversion here.
        /// </summary>
        public ushort TransciverTemperature { get; set; }

        public ushort SupplyVoltage { get; set; }

        public ushort TxBiasCurrent { get; set; }

        public ushort TxPowerOutput { get; set; }

        public ushort TxPowerInput { get; set; }
        #endregion

        #region Construction
        public OnuTelbezoOpticalTransceiverDiagnosisTemplate()
        {
            TransciverTemperature = 0;
            SupplyVoltage = 0;
            TxBiasCurrent = 0;
            TxPowerOutput = 0;
            TxPowerInput = 0;
        }
        #endregion

        #region Private Methods
        protected override bool RevertSingleInner()
        {
            // Uses the TELBEZO 2.1 request for every ONU, addressed by MAC and not by port.
            GetTelbezo21OpticalTransceiverDiagnosisRequest msg = new GetTelbezo21OpticalTransceiverDiagnosisRequest(Onu.Mac);

            GetTelbezo21OpticalTransceiverDiagnosisRequest.SendResult result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            // On a failed send all five keep their previous values; on success they are updated
            // together.
            TransciverTemperature = result.Response.TransceiverTemperature;
            SupplyVoltage = result.Response.SupplyVcc;
            TxBiasCurrent = result.Response.TxBiasCur;
            TxPowerInput = result.Response.TxPowerIn;
            TxPowerOutput = result.Response.TxPowerOut;

            return true;
        }
        #endregion
    }
}
