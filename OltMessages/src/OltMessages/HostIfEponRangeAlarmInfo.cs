/*
 * A get-or-set message for a port target that carries a range alarm state and a 16-bit delta. The
 * constructor sets no type, so the caller chooses one by calling SetToGetMessage or
 * SetToSetMessage. Each of those sets the request type together with its matching id.
 */
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfEponRangeAlarmInfo : AutoPackMessage, IGetMessage, ISetMessage
    {
        public HostIfEponRangeAlarmInfo()
        {
        }

        [AutoPacker.MessageField(AutoPacker.PackAttributes.NoUserDefined | AutoPacker.PackAttributes.AllowAddresses | AutoPacker.PackAttributes.IgnoreMsgLength)]
        public TaggedLabel target = new OltTaggedPortLabel(PortLabel.Default);

        [AutoPacker.MessageField(AutoPacker.PackAttributes.NoUserDefined)]
        public EponRangeAlarmState enableAlarm;

        [AutoPacker.MessageField(AutoPacker.PackAttributes.NoUserDefined)]
        public ushort delta;

        public void SetToGetMessage()
        {
            SetType(AutoPacker.MessageTypes.GetRequest, MessageIds.GetEponRangeAlarmInfo);
        }

        public void SetToSetMessage()
        {
            SetType(AutoPacker.MessageTypes.SetRequest, MessageIds.SetEponRangeAlarmInfo);
        }
    }
}
