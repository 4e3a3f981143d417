using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.Common_Templates;
using Xunit;
using MsgQueueLabel = Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel;

namespace PcHostGui.Templates.Tests
{
    public class OltAdvFilterActionTests
    {
        [Fact]
        public void PendingQueueActionsKeepTheirQueueThroughTheEditorForm()
        {
            var setPending = (OltRuleActionSetQueuePending)OltAdvFilterAction.FromMsgAction(
                new OltRuleActionSetQueuePending(new MsgQueueLabel(0x2003, 2))).ToMsgAction();
            Assert.Equal(new MsgQueueLabel(0x2003, 2), setPending.Queue);

            var clearPending = (OltRuleActionClearQueuePending)OltAdvFilterAction.FromMsgAction(
                new OltRuleActionClearQueuePending(new MsgQueueLabel(0x2005, 1))).ToMsgAction();
            Assert.Equal(new MsgQueueLabel(0x2005, 1), clearPending.Queue);
        }
    }
}
