using Utilities;
using AutoPacker;

namespace OltMessages
{
    /// <summary>
    /// Reads the enabled state of a TELBEZO port.
    /// </summary>
    public class TelbezoGetPortEnabledStatus : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetPort);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data)]
        public byte PortState;
    }
}
