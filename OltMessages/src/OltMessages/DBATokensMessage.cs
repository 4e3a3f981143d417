/*
 * Defines a get/set request for a logical link's token settings in one direction: a direction, a
 * DBA token count, and scheduler minimum and maximum token counts. It has no pack or unpack code
 * of its own. The fields marked with MessageField are left to the AutoPackMessage base, with the
 * direction and the link label marked LabelFollows.
 */
using System.Xml.Serialization;

using Utilities;

using AutoPacker;
using OltCommunicationLib;

// ReSharper disable once CheckNamespace
namespace OltMessages
{
    public class DBATokensMessage : AutoPackMessage, IGetMessage, ISetMessage, ILinkLabel
    {
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField(PackAttributes.LabelFollows)]
        public Directions direction;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public ushort dbaTokens;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public ushort schedulerMinTokens;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public ushort schedulerMaxTokens;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField(PackAttributes.LabelFollows)]
        public LogicalLinkLabel llToGetSet = LogicalLinkLabel.Default;

        #region Constructors
        /// <summary>
        /// Always starts as a get; call SetToSetMessage to send the token values instead.
        /// </summary>
        public DBATokensMessage(LogicalLinkLabel llToGetSet, Directions dir)
        {
            this.SetToGetMessage();
            this.llToGetSet = llToGetSet;
            direction = dir;
        }

        /// <summary>
        /// Builds a downstream get aimed at LogicalLinkLabel.Default, the field's initial value.
        /// </summary>
        public DBATokensMessage()
        {
            this.SetToGetMessage();
            direction = Directions.Downstream;
        }
        #endregion

        #region Transition Methods
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetSLAWeights);
        }
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetSLAWeights);
        }
        #endregion

        #region ILinkLabel Members

        /// <summary>
        /// This is an explicit implementation, so the MAC is reachable only through an ILinkLabel
        /// reference. Setting it builds a new LogicalLinkLabel from the MAC rather than editing the
        /// current one.
        /// </summary>
        MacAddress ILinkLabel.LinkLabel
        {
            get
            {
                return this.llToGetSet.linkMac;
            }
            set
            {
                this.llToGetSet = new LogicalLinkLabel(value);
            }
        }

        #endregion
    }
}
