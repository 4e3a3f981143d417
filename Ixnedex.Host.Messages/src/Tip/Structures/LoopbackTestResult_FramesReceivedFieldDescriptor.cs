/*
 * Exposes LoopbackTestResult.FramesReceived, the count of frames that arrived intact, by reading
 * and writing that property on a given parent instance.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult_FramesReceivedFieldDescriptor

    internal class LoopbackTestResult_FramesReceivedFieldDescriptor
        : FieldDescriptor<ushort, LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResult_FramesReceivedFieldDescriptor()
            : base("FramesReceived", "Frames Received", "Number of frames received OK")
        {
        }

        #endregion

        #region Methods

        public override ushort GetValue(LoopbackTestResult parent)
        {
            return parent.FramesReceived;
        }

        /// <summary>
        /// Assigns through the parent's setter, which skips the notification for an unchanged
        /// value. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(LoopbackTestResult parent, ushort value)
        {
            parent.FramesReceived = value;
        }


        #endregion
    }

    #endregion
}
