/*
 * Keeps a local copy of one alarm's soak settings and moves it to and from the OLT. These settings
 * are the alarm ID, the report flag and the set and clear soak times. TryGet sends the current
 * AlarmId and, on success, copies all four values back from the response. TrySet sends all four
 * and, on success, takes back only AlarmId. Get and Set are wrappers over these that throw on
 * failure. Pack and Unpack use a fixed six-byte layout: one byte for the alarm, one for the flag
 * and two for each soak time.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class AlarmSoakTimesUtil : PackableNotifyBase, ICloneable, IEquatable<AlarmSoakTimesUtil>
    {
        /// <summary>
        /// Null when built through the parameterless constructor; TryGet and TrySet pass it
        /// straight to the request's TrySend, which calls Send on it, so it needs a real connection
        /// before either is used.
        /// </summary>
        private OltCommunication olt;
        private Alarm alarmId;
        private Boolean report;
        private UInt16 setSoak;
        private UInt16 clearSoak;

        public AlarmSoakTimesUtil(OltCommunication olt) 
        {
            ReInitializeOltConnection(olt);
            alarmId= (Alarm)0; 
            report= false; 
            setSoak= 0; 
            clearSoak= 0; 
        }
        public AlarmSoakTimesUtil() : this(null)
        {}

        public Alarm AlarmId
        {
            get { return alarmId; }
            set
            {
                // Returning early on an unchanged value means PropertyChanged fires only on real
                // changes; setting AlarmId to its current value raises nothing.
                if (value == AlarmId) return;
                alarmId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
            }
        }

        public Boolean Report
        {
            get { return report; }
            set
            {
                if (value == Report) return;
                report = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Report"));
            }
        }

        public UInt16 SetSoak
        {
            get { return setSoak; }
            set
            {
                if (value == SetSoak) return;
                setSoak = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SetSoak"));
            }
        }

        public UInt16 ClearSoak
        {
            get { return clearSoak; }
            set
            {
                if (value == ClearSoak) return;
                clearSoak = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClearSoak"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        // simplified interface - do the mess required and simply raise exception on failure
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        // 'Get' operation that will give exact result
        public GetAlarmSoakTimesRequest.SendResult TryGet()
        {
            GetAlarmSoakTimesRequest request = new GetAlarmSoakTimesRequest();
            request.AlarmId = AlarmId;

            // A failed exchange is reported through IsSuccess and leaves the local values
            // untouched. On success the SendResult constructor has already thrown if the response
            // AlarmId differed from the request's, so the AlarmId copy below writes back the same
            // value and raises no event.
            GetAlarmSoakTimesRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                AlarmId = result.Response.AlarmId;
                Report = result.Response.Report;
                SetSoak = result.Response.SetSoak;
                ClearSoak = result.Response.ClearSoak;
            }

            return result;
        }

        // simplified interface - do the mess required and simply raise exception on failure
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetAlarmSoakTimesRequest.SendResult TrySet()
        {
            SetAlarmSoakTimesRequest request = new SetAlarmSoakTimesRequest();
            request.AlarmId = AlarmId;
            request.Report = Report;
            request.SetSoak = SetSoak;
            request.ClearSoak = ClearSoak;

            // The exchange result is returned whether or not it succeeded, so TrySet callers must
            // check IsSuccess themselves.
            SetAlarmSoakTimesRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only AlarmId is read back from the set response; Report, SetSoak and ClearSoak
                // keep the values that were sent.
                AlarmId = result.Response.AlarmId;
            }

            return result;          
        }

        public AlarmSoakTimesUtil Clone()
        {
            // The copy reuses the same connection object, so the clone and the original send
            // through the same OLT link.
            AlarmSoakTimesUtil retval = new AlarmSoakTimesUtil(olt);
            retval.AlarmId = AlarmId;
            retval.Report = Report;
            retval.SetSoak = SetSoak;
            retval.ClearSoak = ClearSoak;
            return retval;
        }
        object ICloneable.Clone() { return this.Clone(); }

        public bool Equals(AlarmSoakTimesUtil other)
        {
            if (other == null)
                return false;

            // Equality covers only the four message values; two instances on different connections
            // still compare equal.
            return (AlarmId.Equals(other.AlarmId) &&
                    Report.Equals(other.Report) &&
                    SetSoak.Equals(other.SetSoak) &&
                    ClearSoak.Equals(other.ClearSoak));
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
			// Field order and widths here must match Unpack. AlarmId is written as a single byte,
			// so Unpack reads it back with ReadByte.
			writer.Write((byte)AlarmId);
            writer.Write(Report);
            writer.Write(SetSoak);
            writer.Write(ClearSoak);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try so the thrown MessageUnpackException names the
            // field that failed. The underlying exception is not passed on, and fields read before
            // the failure keep their new values.
            try
            {
                AlarmId = (Alarm)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AlarmId");
            }

            try
            {
                Report = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Report");
            }

            try
            {
                SetSoak = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SetSoak");
            }

            try
            {
                ClearSoak = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClearSoak");
            }

        }
    }
}
