/*
 * One message type with separate get and set classifiers; it carries a single boolean and, unlike
 * most messages here, no target field.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.OltManagement
{
    [TkMessageClassifier(413, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(414, MessageTypes.SetReqMsg)]
    [Comment("Changes the OLT WDM Mode setting")]
    public class TkOltWdmMode : TkMessage
    {
        [MessageField(PackAttributes.EverythingButRelay)]
        [Comment("Whether or not to enable OLT WDM Mode")]
        public bool wdmModeEnabled;
    }
}
