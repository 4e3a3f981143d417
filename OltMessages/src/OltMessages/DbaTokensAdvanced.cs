/*
 * Message that gets or sets the advanced SLA weight tokens for one link, always with unsigned
 * little-endian message types; only the message id tells a get from a set.
 */
using System;
using Utilities;
using OltCommunicationLib;
using AutoPacker;

namespace OltMessages
{
    public class DbaTokensAdvanced : AutoPackMessage, ILinkLabel, ISetMessage, IGetMessage
    {
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoPack)]
        public Directions Dir;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public UInt16 DbaTokens;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.ContinueOnlyIfDataLeft)]
        public ushort SchMinTokens;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.ContinueOnlyIfDataLeft)]
        public ushort SchMaxTokens;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoPack)]
        public LogicalLinkLabel Link = LogicalLinkLabel.Default;

        /// <summary>
        /// Starts at 1 on every new instance unless the caller changes it.
        /// </summary>
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.ContinueOnlyIfDataLeft)]
        public byte ForceReports = 1;

        /// <summary>
        /// Both constructors start as a get message; calling SetToSetMessage turns the same fields
        /// into a set request.
        /// </summary>
        public DbaTokensAdvanced(MacAddress link)
        {
            Link = link;
            SetToGetMessage();
        }

        public DbaTokensAdvanced()
        {
            SetToGetMessage();
        }

        #region ILinkLabel Members

        /// <summary>
        /// The getter reads the MAC out of Link, and the setter replaces Link with a new label
        /// built from the given MAC.
        /// </summary>
        public MacAddress LinkLabel
        {
            get { return Link.linkMac; }
            set { Link = new LogicalLinkLabel(value); }
        }

        #endregion

        #region ISetMessage Members

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Unsigned | MessageTypes.UseLE, MessageIds.SetAdvancedSlaWeights);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Unsigned | MessageTypes.UseLE, MessageIds.GetAdvancedSlaWeights);
        }

        #endregion
    }
}
