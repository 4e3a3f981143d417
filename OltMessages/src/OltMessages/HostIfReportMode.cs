/*
 * OLT report mode message; a caller turns it into a get or a set with the matching SetTo method,
 * and mode holds the ReportMode enum value.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfReportMode : AutoPackMessage, IGetMessage, ISetMessage
    {

        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public ReportMode mode;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetReportMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetReportMode);
        }
    }
}
