/*
 * Defines a capture-to-host rule action with no payload. The constructor fixes the action code and
 * a length of zero, and equality requires an OltRuleActionCaptureToHost before deferring to the
 * base comparison.
 */
using System;

namespace OltMessages
{
    [OltRuleActionClassifier(OltRuleActions.CaptureToHostPreMod)]
    public class OltRuleActionCaptureToHost : OltRuleAction
    {
        public OltRuleActionCaptureToHost()
        {
            this.action = OltRuleActions.CaptureToHostPreMod;
            this.length = 0;
        }

        public override bool Equals(object obj)
        {
            if (obj is OltRuleActionCaptureToHost)
            {
                return base.Equals(obj);
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
}
