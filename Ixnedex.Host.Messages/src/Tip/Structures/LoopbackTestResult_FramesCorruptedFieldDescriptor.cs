/*
 * Exposes LoopbackTestResult.FramesCorrupted, the count of frames that arrived corrupted, by
 * reading and writing that property on a given parent instance.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult_FramesCorruptedFieldDescriptor

    internal class LoopbackTestResult_FramesCorruptedFieldDescriptor
        : FieldDescriptor<ushort, LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResult_FramesCorruptedFieldDescriptor()
            : base("FramesCorrupted", "Frames Corrupted", "Number of frames received corrupted")
        {
        }

        #endregion

        #region Methods

        public override ushort GetValue(LoopbackTestResult parent)
        {
            return parent.FramesCorrupted;
        }

        /// <summary>
        /// Assigns through the parent's setter, which skips the notification for an unchanged
        /// value. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(LoopbackTestResult parent, ushort value)
        {
            parent.FramesCorrupted = value;
        }


        #endregion
    }

    #endregion
}
