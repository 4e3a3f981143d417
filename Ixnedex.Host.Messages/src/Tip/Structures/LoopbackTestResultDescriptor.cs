/*
 * Lists the six fields of LoopbackTestResult for the message framework under the Loopback
 * category, returning a new field descriptor for each counter on every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LoopbackTestResultDescriptor

    internal class LoopbackTestResultDescriptor
        : StructureDescriptor<LoopbackTestResult>
    {
        #region Constructors

        public LoopbackTestResultDescriptor()
            : base("LoopbackTestResult", "Loopback Test Result", "Returned loopback test result", Categories.Loopback)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The field order matches the order Pack and Unpack use on the wire: sent, received and
        /// corrupted frames, then minimum, maximum and average delay.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                       {
                           new LoopbackTestResult_FramesSentFieldDescriptor(),
                           new LoopbackTestResult_FramesReceivedFieldDescriptor(),
                           new LoopbackTestResult_FramesCorruptedFieldDescriptor(),
                           new LoopbackTestResult_MinDelayFieldDescriptor(),
                           new LoopbackTestResult_MaxDelayFieldDescriptor(),
                           new LoopbackTestResult_AverageDelayFieldDescriptor()
                       };
        }

        #endregion
    }

    #endregion
}
