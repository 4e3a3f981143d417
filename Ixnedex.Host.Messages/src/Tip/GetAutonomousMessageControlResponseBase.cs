/*
 * Holds the two autonomous-report flags shared by the Get response and its field descriptors. Each
 * flag raises PropertyChanged only when its value actually changes. Pack writes the two flags in
 * order, alarms then discoveries, and Unpack reads them back in the same order. GetByteLength
 * reports the matching two bytes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutonomousMessageControlResponseBase : PackableNotifyBase, IEquatable<GetAutonomousMessageControlResponseBase>
    {
        private bool autoReportAlarms;
        private bool autoReportDiscoveries;

        /// <summary>
        /// Both flags start false, so a freshly constructed object reports nothing autonomously.
        /// </summary>
        public GetAutonomousMessageControlResponseBase()
        {
            autoReportAlarms = false;
            autoReportDiscoveries = false;
        }

        /// <summary>
        /// Goes through the setters, so PropertyChanged fires for each argument that differs from
        /// false.
        /// </summary>
        public GetAutonomousMessageControlResponseBase(bool autoReportAlarms, bool autoReportDiscoveries)
            : this()
        {
            this.AutoReportAlarms = autoReportAlarms;
            this.AutoReportDiscoveries = autoReportDiscoveries;
        }

        /// <summary>
        /// OLT automatically notifies host of alarms
        /// </summary>
        public bool AutoReportAlarms
        {
            get { return this.autoReportAlarms; }
            set
            {
                // Returning early on an unchanged value avoids redundant change notifications.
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
        public bool Equals(GetAutonomousMessageControlResponseBase other)
        {
            if (other == null)
                return false;

            return (
                this.AutoReportAlarms.Equals(other.AutoReportAlarms) &&
                this.AutoReportDiscoveries.Equals(other.AutoReportDiscoveries));
        }

        /// <summary>
        /// BinaryWriter writes each bool as one byte. The alarms-then-discoveries order must match
        /// Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.AutoReportAlarms);
            writer.Write(this.AutoReportDiscoveries);
        }

        /// <summary>
        /// Each read has its own try block, so the exception names the field that failed. With only
        /// one byte available, AutoReportAlarms is set and the exception names
        /// AutoReportDiscoveries.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.AutoReportAlarms = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("AutoReportAlarms"); }

            try { this.AutoReportDiscoveries = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("AutoReportDiscoveries"); }
        }

        /// <summary>
        /// One byte per bool gives 2 in total, matching what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int returnValue = 0;

            returnValue++;  // AutoReportAlarms
            returnValue++;  // AutoReportDiscoveries

            return returnValue;
        }
    }
}
