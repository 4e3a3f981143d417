/*
 * Reads or sets the bridging table settings of one ONU port: table size, timeout, forwarding mode
 * and a minimum MAC limit. Both constructors put it in get mode, and SetToSetMessage switches the
 * type and id. MyPortLabel exposes portToSet to callers that work through IPortLabel.
 */
using System;
using AutoPacker;
using Utilities;
namespace OltMessages
{
    public class NewOnuBridgingManagementMessage : AutoPackMessage, IPortLabel,IGetMessage,ISetMessage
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
        /// The 2 given to MessageContinueOnlyIfDataLeft equals the byte size of this UInt16, so
        /// changing the field's type means changing that number with it.
        /// </summary>
        [MessageField(PackAttributes.GetSet), MessageContinueOnlyIfDataLeft((uint)(2))]
        public UInt16 minMacLimit;

        public NewOnuBridgingManagementMessage()
        {
            SetToGetMessage();
        }

        public NewOnuBridgingManagementMessage(PortLabel portToSet)
        {
            this.portToSet = portToSet;
            SetToGetMessage();

        }
        #region IBM Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetOrResponse,  OltMessages.MessageIds.GetBridgingMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetLink,  OltMessages.MessageIds.SetBridgingMode);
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
