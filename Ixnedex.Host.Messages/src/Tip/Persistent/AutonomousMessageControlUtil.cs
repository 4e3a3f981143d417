/*
 * Keeps a local copy of the two autonomous-report flags together with an OltCommunication
 * connection, for syncing with the OLT. TryGet sends a Get request and, on success, overwrites the
 * local flags with the reply. TrySet sends the local flags in a Set request and leaves the local
 * state unchanged. Get and Set call the Try versions and then ThrowErrorExceptions. A connection
 * must be supplied, through the constructor or ReInitializeOltConnection, before Get or Set is
 * used. Pack, Unpack and Equals cover only the two flags, never the connection.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class AutonomousMessageControlUtil : PackableNotifyBase, ICloneable, IEquatable<AutonomousMessageControlUtil>
    {
        /// <summary>
        /// Used by TryGet and TrySet. It is not packed or compared, and clones share the same
        /// instance.
        /// </summary>
        private OltCommunication olt;
        private bool autoReportAlarms;
        private bool autoReportDiscoveries;

        public AutonomousMessageControlUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.autoReportAlarms = false;
            this.autoReportDiscoveries = false;
        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection is called.
        /// </summary>
        public AutonomousMessageControlUtil()
            : this((OltCommunication)null)
        {
        }

        /// <summary>
        /// OLT automatically notifies host of alarms
        /// </summary>
        public bool AutoReportAlarms
        {
            get { return this.autoReportAlarms; }
            set
            {
                if (value == this.AutoReportAlarms)
                    return;

                this.autoReportAlarms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutoReportAlarms"));
            }
        }

        /// <summary>
        /// OLT automatically notifies host of link discoveries
        /// </summary>
        public bool AutoReportDiscoveries
        {
            get { return this.autoReportDiscoveries; }
            set
            {
                if (value == this.AutoReportDiscoveries)
                    return;

                this.autoReportDiscoveries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutoReportDiscoveries"));
            }
        }
        
        /// <summary>
        /// Only replaces the stored reference. Later Get and Set calls use the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// If the send fails, the local flags keep their previous values, and the caller must
        /// inspect the returned result.
        /// </summary>
        public GetAutonomousMessageControlRequest.SendResult TryGet()
        {
            var request = new GetAutonomousMessageControlRequest();

            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // Goes through the setters, so PropertyChanged fires only for flags whose value
                // changed.
                this.AutoReportAlarms = result.Response.AutoReportAlarms;
                this.AutoReportDiscoveries = result.Response.AutoReportDiscoveries;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// The request is built from the current local values at call time. The reply does not
        /// update local state.
        /// </summary>
        public SetAutonomousMessageControlRequest.SendResult TrySet()
        {
            var request = new SetAutonomousMessageControlRequest();
            request.AutoReportAlarms = this.AutoReportAlarms;
            request.AutoReportDiscoveries = this.AutoReportDiscoveries;

            var result = request.TrySend(this.olt);
            return result;
        }
        /// <summary>
        /// The clone shares the connection and copies both flags.
        /// </summary>
        public AutonomousMessageControlUtil Clone()
        {
            AutonomousMessageControlUtil returnValue = new AutonomousMessageControlUtil(olt);
            returnValue.AutoReportAlarms = this.AutoReportAlarms;
            returnValue.AutoReportDiscoveries = this.AutoReportDiscoveries;
            return returnValue;
        }
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Compares only the flags. Two instances bound to different connections can still be
        /// equal.
        /// </summary>
        public bool Equals(AutonomousMessageControlUtil other)
        {
            if (other == null)
                return false;

            return (
                this.AutoReportAlarms.Equals(other.AutoReportAlarms) &&
                this.AutoReportDiscoveries.Equals(other.AutoReportDiscoveries));
        }
        /// <summary>
        /// Uses the same two-byte layout as GetAutonomousMessageControlResponseBase.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.AutoReportAlarms);
            writer.Write(this.AutoReportDiscoveries);
        }

        /// <summary>
        /// A short stream fails on the field it could not read. Any flag read before the failure
        /// stays updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.AutoReportAlarms = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("AutoReportAlarms"); }

            try { this.AutoReportDiscoveries = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("AutoReportDiscoveries"); }
        }
    }
}
