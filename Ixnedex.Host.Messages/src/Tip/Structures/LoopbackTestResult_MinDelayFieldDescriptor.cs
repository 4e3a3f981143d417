/*
 * Exposes LoopbackTestResult.MinDelay, a ushort whose description gives it in microseconds, by
 * reading and writing that property on a given parent instance.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult_MinDelayFieldDescriptor

    internal class LoopbackTestResult_MinDelayFieldDescriptor
        : FieldDescriptor<ushort, LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResult_MinDelayFieldDescriptor()
            : base("MinDelay", "Min Delay", "Minimum frame delay (in us)")
        {
        }

        #endregion

        #region Methods

        public override ushort GetValue(LoopbackTestResult parent)
        {
            return parent.MinDelay;
        }

        /// <summary>
        /// Assigns through the parent's setter, which skips the notification for an unchanged
        /// value. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(LoopbackTestResult parent, ushort value)
        {
            parent.MinDelay = value;
        }


        #endregion
    }

    #endregion
}
