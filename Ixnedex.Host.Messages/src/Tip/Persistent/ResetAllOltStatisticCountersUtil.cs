/*
 * Wraps the parameterless request that resets all OLT statistic counters in a small holder that
 * only keeps an OLT connection. TrySend builds a new ResetAllOltStatisticCountersRequest on each
 * call, sends it over the stored connection and returns the result as is. Send does the same and
 * then raises any error carried by the result as an exception. The holder carries no message
 * fields, so packing writes nothing, unpacking reads nothing and any two instances compare equal.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ResetAllOltStatisticCountersUtil : PackableNotifyBase, ICloneable, IEquatable<ResetAllOltStatisticCountersUtil>
    {
        /// <summary>
        /// Connection used by TrySend; the parameterless constructor leaves it null, so
        /// ReInitializeOltConnection must set it before sending.
        /// </summary>
        private OltCommunication olt;
        public ResetAllOltStatisticCountersUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
        }
        public ResetAllOltStatisticCountersUtil()
            : this((OltCommunication)null)
        {
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Send()
        {
            ((SendRawMessageResponse)TrySend()).ThrowErrorExceptions();
        }
        /// <summary>
        /// Nothing is copied back from the response, because the request and response carry no
        /// fields.
        /// </summary>
        public ResetAllOltStatisticCountersRequest.SendResult TrySend()
        {
            ResetAllOltStatisticCountersRequest message = new ResetAllOltStatisticCountersRequest();
            ResetAllOltStatisticCountersRequest.SendResult sendResult = message.TrySend(olt);
            return sendResult;
        }
        public ResetAllOltStatisticCountersUtil Clone()
        {
            ResetAllOltStatisticCountersUtil cloned = new ResetAllOltStatisticCountersUtil(olt);
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Returns true for every non-null other, because there is no field to compare and the
        /// connection is left out of equality.
        /// </summary>
        public bool Equals(ResetAllOltStatisticCountersUtil other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
    }
}
