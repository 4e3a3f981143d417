/*
 * Performs the same ONU bridging get and set as NewOnuBridgingManagementMessage, with the same ids
 * and the same field types and order; only the last field's name differs. The constructors select
 * get mode, SetToSetMessage selects set, and MyPortLabel reads and writes portToSet.
 */
using System;
using AutoPacker;
using Utilities;
namespace OltMessages
{
    public class OnuBridgingManagementMessage : AutoPackMessage, IPortLabel,IGetMessage,ISetMessage
   {
        [MessageField(PackAttributes.Default)]
        public PortLabel portToSet = PortLabel.Default;
        [MessageField(PackAttributes.GetSet)]
        public UInt16 EntryTableSize;
        [MessageField(PackAttributes.GetSet)]
        public UInt16 TableTimeout;
        [MessageField(PackAttributes.GetSet)]
        public byte ForwardingMode;
        /// <summary>
        /// Guarded by MessageContinueOnlyIfDataLeft with 2, the size in bytes of a UInt16, so the
        /// number and the field type must change together.
        /// </summary>
        [MessageField(PackAttributes.GetSet), MessageContinueOnlyIfDataLeft((uint)(2))]
        public UInt16 MinGuaranteedMacLearningLimit;

        public OnuBridgingManagementMessage()
        {
            SetToGetMessage();
        }

        public OnuBridgingManagementMessage(PortLabel portToSet)
        {
            this.portToSet = portToSet;
            SetToGetMessage();

        }
        #region IBM Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetOrResponse, OltMessages.MessageIds.GetBridgingMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetLink, OltMessages.MessageIds.SetBridgingMode);
        }

        #endregion
    #region IPortLabel Members

        public PortLabel MyPortLabel
        {
            get
            {
                return portToSet;
            }
            set
            {
                portToSet = value;
            }
        }

        #endregion
    }
}
