/*
 * Exposes LoopbackTestResult.FramesSent, the first counter in the packed layout, by reading and
 * writing that property on a given parent instance.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult_FramesSentFieldDescriptor

    internal class LoopbackTestResult_FramesSentFieldDescriptor
        : FieldDescriptor<ushort, LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResult_FramesSentFieldDescriptor()
            : base("FramesSent", "Frames Sent", "Number of frames sent")
        {
        }

        #endregion

        #region Methods

        public override ushort GetValue(LoopbackTestResult parent)
        {
            return parent.FramesSent;
        }

        /// <summary>
        /// Assigns through the parent's setter, which skips the notification for an unchanged
        /// value. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(LoopbackTestResult parent, ushort value)
        {
            parent.FramesSent = value;
        }


        #endregion
    }

    #endregion
}
