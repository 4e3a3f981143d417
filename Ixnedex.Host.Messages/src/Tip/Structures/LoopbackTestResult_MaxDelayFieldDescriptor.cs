/*
 * Exposes LoopbackTestResult.MaxDelay, a ushort whose description gives it in microseconds, by
 * reading and writing that property on a given parent instance.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult_MaxDelayFieldDescriptor

    internal class LoopbackTestResult_MaxDelayFieldDescriptor
        : FieldDescriptor<ushort, LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResult_MaxDelayFieldDescriptor()
            : base("MaxDelay", "Max Delay", "Maximum frame delay (in us)")
        {
        }

        #endregion

        #region Methods

        public override ushort GetValue(LoopbackTestResult parent)
        {
            return parent.MaxDelay;
        }

        /// <summary>
        /// Assigns through the parent's setter, which skips the notification for an unchanged
        /// value. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(LoopbackTestResult parent, ushort value)
        {
            parent.MaxDelay = value;
        }


        #endregion
    }

    #endregion
}
