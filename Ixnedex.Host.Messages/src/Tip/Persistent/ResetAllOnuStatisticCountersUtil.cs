/*
 * Holds the ONU link for the reset-ONU-statistics request and the OLT connection used to send it.
 * TrySend copies OnuLink into a new ResetAllOnuStatisticCountersRequest, sends it and, on success,
 * takes the link back from the response. Send wraps TrySend and throws on an error result. Clone,
 * Equals, Pack and Unpack all act on OnuLink only; the connection is shared by clones and plays no
 * part in equality.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ResetAllOnuStatisticCountersUtil : PackableNotifyBase, ICloneable, IEquatable<ResetAllOnuStatisticCountersUtil>
    {
        private OltCommunication olt;
        /// <summary>
        /// Starts as a new MacAddress and cannot be set to null through OnuLink, so Equals, Pack
        /// and Unpack can call it directly.
        /// </summary>
        private MacAddress onuLink;
        public ResetAllOnuStatisticCountersUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            onuLink = new MacAddress();
        }
        public ResetAllOnuStatisticCountersUtil()
            : this((OltCommunication)null)
        {
        }
        public MacAddress OnuLink
        {
            get
            {
                return onuLink;
            }
            set
            {
                // Setting the value it already holds returns early, so no change notification is
                // raised.
                if (value == OnuLink)
                {
                    return;
                }
                if (value == (MacAddress)null)
                {
                    throw new ArgumentNullException();
                }
                onuLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuLink"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Send()
        {
            ((SendRawMessageResponse)TrySend()).ThrowErrorExceptions();
        }
        public ResetAllOnuStatisticCountersRequest.SendResult TrySend()
        {
            ResetAllOnuStatisticCountersRequest message = new ResetAllOnuStatisticCountersRequest();
            message.OnuLink = OnuLink;
            // The SendResult constructor throws when a successful response carries a different
            // link than the request, so reaching the next check means both links are the same.
            ResetAllOnuStatisticCountersRequest.SendResult sendResult = message.TrySend(olt);
            if (sendResult.IsSuccess)
            {
                OnuLink = sendResult.Response.OnuLink;
            }
            return sendResult;
        }
        public ResetAllOnuStatisticCountersUtil Clone()
        {
            ResetAllOnuStatisticCountersUtil cloned = new ResetAllOnuStatisticCountersUtil(olt);
            // Copies the MacAddress, so changes made through one object's OnuLink do not show in
            // the other.
            cloned.OnuLink = OnuLink.Clone();
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        public bool Equals(ResetAllOnuStatisticCountersUtil other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return OnuLink.Equals(other.OnuLink);
        }
        public override void Pack(BinaryWriter writer)
        {
            OnuLink.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing MacAddress in place without going through the setter, so no
                // OnuLink change notification is raised; any read failure is reported as a
                // MessageUnpackException naming OnuLink.
                OnuLink.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuLink");
            }
        }
    }
}
