/*
 * Exposes LoopbackTestResult.AverageDelay, a ushort whose description gives it in microseconds, by
 * reading and writing that property on a given parent instance.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResult_AverageDelayFieldDescriptor

    internal class LoopbackTestResult_AverageDelayFieldDescriptor
        : FieldDescriptor<ushort, LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResult_AverageDelayFieldDescriptor()
            : base("AverageDelay", "Average Delay", "Average frame delay (in us)")
        {
        }

        #endregion

        #region Methods

        public override ushort GetValue(LoopbackTestResult parent)
        {
            return parent.AverageDelay;
        }

        /// <summary>
        /// Writes through the property setter, so the parent raises a change notification only if
        /// the value differs. A null parent throws NullReferenceException.
        /// </summary>
        public override void SetValue(LoopbackTestResult parent, ushort value)
        {
            parent.AverageDelay = value;
        }


        #endregion
    }

    #endregion
}
