using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Persistent mirror of one alarm's soak settings, bound to an OLT connection. Get reads all
    /// four values from the device; Set writes them and refreshes only the key.
    /// </summary>
    public class AlarmSoakTimesUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<AlarmSoakTimesUtil>
    {
        #region Creators

        /// <summary>
        /// Initializes the container with default values for non-commented values.
        /// </summary>
        /// <param name="olt">The OLT connection around which to initialize.</param>
        public AlarmSoakTimesUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The connection may be null, as with the parameterless constructor; it must be set
            // before Get or Set is called.
            this.ReInitializeOltConnection(olt);
            // Backing fields are assigned directly, so construction raises no PropertyChanged
            // events.
            this.alarmId = default(Alarm);
            this.report = false;
            this.setSoak = 0;
            this.clearSoak = 0;
        }

        /// <summary>
        /// Initializes the container with default values.
        /// </summary>
        public AlarmSoakTimesUtil()
            : this((OltCommunicationLib.OltCommunication)null)
        {
        }

        #endregion

        #region Properties

        private Alarm alarmId;
        /// <summary>
        /// Alarm ID
        /// </summary>
        public Alarm AlarmId
        {
            get
            {
                return this.alarmId;
            }
            set
            {
                // Setting a value equal to the current one returns early, so listeners only see
                // real changes.
                if (object.Equals(value, AlarmId)) return;
                this.alarmId = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AlarmId"));
            }
        }
        private bool report;
        /// <summary>
        /// Report alarm
        /// </summary>
        public bool Report
        {
            get
            {
                return this.report;
            }
            set
            {
                if (object.Equals(value, Report)) return;
                this.report = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Report"));
            }
        }
        private ushort setSoak;
        /// <summary>
        /// Soak time until set (100 ms increments)
        /// </summary>
        public ushort SetSoak
        {
            get
            {
                return this.setSoak;
            }
            set
            {
                if (object.Equals(value, SetSoak)) return;
                this.setSoak = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SetSoak"));
            }
        }
        private ushort clearSoak;
        /// <summary>
        /// Soak time until clear (100 ms increments)
        /// </summary>
        public ushort ClearSoak
        {
            get
            {
                return this.clearSoak;
            }
            set
            {
                if (object.Equals(value, ClearSoak)) return;
                this.clearSoak = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClearSoak"));
            }
        }

        #endregion

        #region Manual symbols

        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// Changes the OLT connection used.
        /// </summary>
        /// <param name="olt">The OLT to sync to.</param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Syncs with the OLT. An exception will be thrown if the operation fails.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Syncs with the OLT.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult TryGet()
        {
            var request = new GetAlarmSoakTimesRequest();

            // Only the key is sent; the other fields are overwritten from the reply on success.
            request.AlarmId = AlarmId;

            var result = request.TrySend(this.olt);
            // On failure the local values stay as they were, and the caller must inspect the
            // result.
            if (result.IsSuccess)
            {
                this.AlarmId = result.Response.AlarmId;
                this.Report = result.Response.Report;
                this.SetSoak = result.Response.SetSoak;
                this.ClearSoak = result.Response.ClearSoak;
            }

            return result;
        }

        /// <summary>
        /// Syncs to the OLT. An exception will be thrown if the operation fails.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Syncs to the OLT.
        /// </summary>
        public SetAlarmSoakTimesRequest.SendResult TrySet()
        {
            var request = new SetAlarmSoakTimesRequest();

            request.AlarmId = AlarmId;
            request.Report = Report;
            request.SetSoak = SetSoak;
            request.ClearSoak = ClearSoak;

            var result = request.TrySend(this.olt);
            // Only AlarmId is refreshed; the soak values and report flag keep what was sent.
            if (result.IsSuccess)
            {
                this.AlarmId = result.Response.AlarmId;
            }
            return result;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified object container.
        /// </summary>
        /// <param name="other">The container to compare with this instance.</param>
        /// <returns>true if the value of the other parameter is identical (==) to this instance; otherwise, false.</returns>
        public bool Equals(AlarmSoakTimesUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return object.Equals(this.AlarmId, other.AlarmId)
                   && this.Report.Equals(other.Report)
                   && object.Equals(this.SetSoak, other.SetSoak)
                   && this.ClearSoak.Equals(other.ClearSoak);
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An AlarmSoakTimesUtil clone.</returns>
        public AlarmSoakTimesUtil Clone()
        {
            // The clone shares the same OLT connection object.
            var result = new AlarmSoakTimesUtil(this.olt);
            result.AlarmId = this.AlarmId;
            result.Report = this.Report;
            result.SetSoak = this.SetSoak;
            result.ClearSoak = this.ClearSoak;
            return result;
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An AlarmSoakTimesUtil clone, as an object.</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Packing

        /// <summary>
        /// Packs the object into a binary writer stream.
        /// </summary>
        /// <param name="writer">The writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire layout is 6 bytes: alarm as 1 byte, report as 1 byte, then two little-endian
            // ushorts. Alarm values above 255 would be truncated by the byte cast.
            writer.Write((byte)AlarmId);
            writer.Write(Report);
            writer.Write(SetSoak);
            writer.Write(ClearSoak);
        }

        /// <summary>
        /// Unpacks the object from a binary reader stream.
        /// </summary>
        /// <param name="reader">The reader from which to unpack.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try, so a short stream reports the first field that
            // could not be read. Fields read before that point keep their new values.
            try
            {
                this.AlarmId = (Alarm)(reader.ReadByte());
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("AlarmId");
            }
            try
            {
                this.Report = reader.ReadBoolean();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Report");
            }
            try
            {
                this.SetSoak = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("SetSoak");
            }
            try
            {
                this.ClearSoak = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("ClearSoak");
            }
        }

        #endregion
    }
}
