/*
 * Defines the link SLA set/get/delete message, keyed by a link MAC address, that carries minimum
 * and maximum shaper settings and an OLT DBA block, plus per-port messages for high-resolution DBA
 * polling levels and for shaper and DBA dropdown weights. As with the other messages here, the
 * message type and id are set only when a SetTo method is called. Every field of the SLA message
 * and its DBA block is tagged Always, while the per-port messages split their fields into a Key
 * port label and Value fields.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// DBA parameters nested inside HostIfLinkSla; the constructor with arguments only copies them
    /// field by field.
    /// </summary>
    public class LinkSlaOltDba
    {
        [MessageField(PackAttributes.Always)]
        public SlaDbaFlags flags;

        [MessageField(PackAttributes.Always)]
        public byte pollingLevel;

        [MessageField(PackAttributes.Always)]
        public uint tdmRate;

        [MessageField(PackAttributes.Always)]
        public uint tdmGrantLength;

        /// <summary>
        /// dbaTokens is the last field and the only one carrying MessageContinueOnlyIfDataLeft,
        /// with an argument of 2.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(2)]
        [MessageField(PackAttributes.Always)]
        public ushort dbaTokens;

        public LinkSlaOltDba() {}

        public LinkSlaOltDba(SlaDbaFlags flags, byte pollingLevel, uint tdmRate, uint tdmGrantLength, ushort dbaTokens)
        {
            this.flags = flags;
            this.pollingLevel = pollingLevel;
            this.tdmRate = tdmRate;
            this.tdmGrantLength = tdmGrantLength;
            this.dbaTokens = dbaTokens;
        }
    }

    public class HostIfLinkSla : AutoPackMessage, ISetMessage, IGetMessage, IDeleteMessage
    {
        /// <summary>
        /// The shaper and DBA members below start as fresh instances, so a new message has no null
        /// sub-objects.
        /// </summary>
        [MessageField(PackAttributes.Key)]
        public MacAddress link = new MacAddress();

        [MessageField(PackAttributes.Always)]
        public LinkSlaShaper minShaper = new LinkSlaShaper();

        [MessageField(PackAttributes.Always)]
        public LinkSlaShaper maxShaper = new LinkSlaShaper();

        [MessageField(PackAttributes.Always)]
        public LinkSlaOltDba oltDba = new LinkSlaOltDba();

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetLinkSla);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetLinkSla);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete, MessageIds.DeleteLinkSla);
        }
    }

    public class HostIfDbaPollingIntervalHighResolution : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Key)]
        public PortLabel oltEpon = PortLabel.Default;

        /// <summary>
        /// Eight levels are allocated up front; the array length is fixed here rather than by a
        /// count field.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        public ushort[] levels = new ushort[8];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetDbaPollingRateHighResolution);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetDbaPollingRateHighResolution);
        }	
    }

    /// <summary>
    /// Seven weights are separate named fields here, where HostIfDbaDropdownWeights holds seven in
    /// an array; only this class also implements INoLabel.
    /// </summary>
    public class HostIfShaperDropdownWeights : AutoPackMessage, IGetMessage, ISetMessage, INoLabel
    {
        [MessageField(PackAttributes.Key)]
        public PortLabel oltPort = PortLabel.Default;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel1;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel2;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel3;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel4;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel5;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel6;

        [MessageField(PackAttributes.Value)]
        public ushort dropDownLevel7;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetShaperDropDownWeights);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetShaperDropDownWeights);
        }
    }
    public class HostIfDbaDropdownWeights : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Key)]
        public PortLabel oltEpon = PortLabel.Default;

        /// <summary>
        /// Seven entries are allocated up front, with no count field.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        public ushort[] level = new ushort[7];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetDBADropdownWeights);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetDBADropdownWeights);
        }
    }
}
