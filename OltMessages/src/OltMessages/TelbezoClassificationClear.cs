/*
 * Clears all classification rules on one ONU port. SetToGetMessage sets the Delete type, and the
 * port defaults to TelbezoPortLabel20 over PortLabel.Default.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class TelbezoClassificationClear : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoClearClassificaiton);
        }
        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort = new TelbezoPortLabel20(PortLabel.Default);
    }
}
