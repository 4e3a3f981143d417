/*
 * Defines the request and response for message 60, which reads one alarm's soak settings. Each
 * side has a Base class that holds the fields, raises change notifications, compares and packs
 * them, and a derived class that adds the message ID, cloning and conversion to the matching set
 * message. A caller builds a GetAlarmSoakTimesRequest with an Alarm and calls Send or TrySend.
 * Either call returns a SendResult that exposes the typed request and response, and its
 * constructor checks that the response echoes the same AlarmId. Pack, Unpack and GetByteLength
 * must agree on field order and size, or the body will not parse.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This object is used to retrieve the alarm soak times for a specific alarm.
    /// </summary>
    public class GetAlarmSoakTimesRequestBase : PackableNotifyBase, IEquatable<GetAlarmSoakTimesRequestBase>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesRequestBase()
        {
            // Starts AlarmId at the enum's zero value. The field is set directly, so construction
            // raises no change notification.
            _AlarmId = 0;
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesRequestBase(
            Alarm alarmId
              )
            : this()
        {
            // Goes through the property setter, so a non-zero alarm raises PropertyChanged for
            // AlarmId. Passing the zero value raises none, because the setter sees no change.
            AlarmId = alarmId;
        }

        /// <summary Examples="AlarmOnuLos">The alarm to query.</summary>
        public Alarm AlarmId
        {
            get
            {
                return _AlarmId;
            }
            set
            {
                // Returning early on an equal value means listeners hear only about real changes,
                // and assigning the same alarm twice does nothing.
                if (value == AlarmId)
                    return;
                
                _AlarmId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
            }
        }
        Alarm _AlarmId;

        /// <summary>
        /// IEquatable
        /// </summary>
        public bool Equals(GetAlarmSoakTimesRequestBase other)
        {
            if (null == other)
                return false;
            if (!AlarmId.Equals(other.AlarmId))
                return false;
            
            return true;
        }

        /// <summary>
        /// IPackable
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is a single byte: the alarm's numeric value narrowed to byte.
            writer.Write((byte)AlarmId);
        }
        /// <summary>
        /// IPackable
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Any read failure, such as an empty stream, is rethrown as MessageUnpackException
            // naming AlarmId. The cast accepts any byte without checking it against the named
            // Alarm members.
            try { AlarmId = (Alarm)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("AlarmId"); }
        }

        /// <summary />
        public virtual int GetByteLength()
        {
            // Counts the one byte that Pack writes; keep the two in step if a field is added.
            int len = 0;
            
            len++; // 0/0/0; 8;;
            
            return len;
        }
    }

    
    /// <summary>
    /// This object is used to retrieve the alarm soak times for a specific alarm.
    /// </summary>
    public class GetAlarmSoakTimesRequest : GetAlarmSoakTimesRequestBase, IMessageRequest, ICloneable, IEquatable<GetAlarmSoakTimesRequest>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesRequest()
            : base() {}

        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesRequest(
            Alarm alarmId
              )
            : this()
        {
            AlarmId = alarmId;
        }

        /// <summary>
        /// Explicit implementation, so ID 60 is reachable only through the IMessagePart interface.
        /// The response reports the same 60, which pairs the two types.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 60;
            }
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult TrySend(OltCommunication olt)
        {
            // Hands olt.Send this request together with a fresh, empty response object, then wraps
            // what Send returns in a SendResult, whose constructor runs the AlarmId echo check.
            return new GetAlarmSoakTimesRequest.SendResult(olt.Send(this, new GetAlarmSoakTimesResponse()));
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in calling ThrowErrorExceptions on the result before
            // returning it; the timeout overloads below follow the same pattern.
            GetAlarmSoakTimesRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetAlarmSoakTimesRequest.SendResult(olt.Send(this, new GetAlarmSoakTimesResponse(), timeout));
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetAlarmSoakTimesRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Takes the timeout as milliseconds instead of a TimeSpan and forwards it unchanged to
            // olt.Send.
            return new GetAlarmSoakTimesRequest.SendResult(olt.Send(this, new GetAlarmSoakTimesResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        public GetAlarmSoakTimesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetAlarmSoakTimesRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetAlarmSoakTimesRequest other)
        {
            if (null == other)
                return false;
            // The request adds no fields of its own, so equality reduces to the base comparison of
            // AlarmId.
            if (!base.Equals(other))
                return false;
            
            return true;
        }

        /// <summary>
        /// IPackable
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // With no extra fields, the packed form is exactly the base one-byte layout, and
            // GetByteLength below likewise returns the base value of 1.
            base.Pack(writer);
        }
        /// <summary>
        /// IPackable
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            
            return len;
        }

        public GetAlarmSoakTimesRequest Clone()
        {
            // Copies AlarmId through the setter into a new request. No send result or connection
            // is attached to the clone.
            GetAlarmSoakTimesRequest clone = new GetAlarmSoakTimesRequest();
            clone.AlarmId = this.AlarmId;
            
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public SetAlarmSoakTimesResponse ToSetResponse()
        {
            // The request holds only AlarmId, so the converted set response gets the alarm and
            // keeps the other field values its own constructor gives it.
            SetAlarmSoakTimesResponse converted = new SetAlarmSoakTimesResponse();
            converted.AlarmId = this.AlarmId;
            
            return converted;
        }

            /// <summary>
        /// Contains all results of the operation for GetAlarmSoakTimesRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On a successful exchange the response must echo the requested alarm. For
                // example, asking for one alarm and receiving another throws
                // IDFieldMismatchException naming both values. Failed exchanges skip this check.
                if (IsSuccess
                    && !this.Request.AlarmId.Equals(this.Response.AlarmId))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! AlarmId value was {0}, is now {1}", this.Request.AlarmId, this.Response.AlarmId));
            }

            public GetAlarmSoakTimesRequest Request
            {
                get
                {
                    // Casts the base Request back to this message type, matching the request
                    // object that TrySend hands to olt.Send.
                    return (GetAlarmSoakTimesRequest)base.Request;
                }
            }
            public GetAlarmSoakTimesResponse Response
            {
                get
                {
                    return (GetAlarmSoakTimesResponse)base.Response;
                }
            }
        }
    }

    
    /// <summary>
    /// This object is used to retrieve the alarm soak times for a specific alarm.
    /// </summary>
    public class GetAlarmSoakTimesResponseBase : PackableNotifyBase, IEquatable<GetAlarmSoakTimesResponseBase>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesResponseBase()
        {
            // Defaults are alarm value 0, Report false and both soak counts 0. They are set
            // directly, so construction raises no notifications.
            _AlarmId = 0;
            _Report  = false;
            _SetSoak  = 0;
            _ClearSoak  = 0;
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesResponseBase(
            Alarm alarmId, bool report, ushort setSoak, ushort clearSoak
              )
            : this()
        {
            // Each assignment uses its setter, so only arguments that differ from those defaults
            // raise PropertyChanged.
            AlarmId = alarmId;
            Report = report;
            SetSoak = setSoak;
            ClearSoak = clearSoak;
        }

        /// <summary Examples="AlarmOnuLos">The alarm to query.</summary>
        public Alarm AlarmId
        {
            get
            {
                return _AlarmId;
            }
            set
            {
                if (value == AlarmId)
                    return;
                
                _AlarmId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
            }
        }
        Alarm _AlarmId;
        
        /// <summary Examples="False">Smart soak state for the alarm.</summary>
        public bool Report
        {
            get
            {
                return _Report;
            }
            set
            {
                if (value == Report)
                    return;
                
                _Report = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Report"));
            }
        }
        bool _Report;
        
        /// <summary Examples="1">The number of 20 msec intervals that must elapse without a change in the alarm state before the alarm will be sent to the server. Smart Soak must be enabled.</summary>
        public ushort SetSoak
        {
            get
            {
                return _SetSoak;
            }
            set
            {
                if (value == SetSoak)
                    return;
                
                _SetSoak = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SetSoak"));
            }
        }
        ushort _SetSoak;
        
        /// <summary Examples="1">The number of 20 msec intervals that must elapse without a change in the alarm state before the alarm will be cleared. Smart Soak must be enabled.</summary>
        public ushort ClearSoak
        {
            get
            {
                return _ClearSoak;
            }
            set
            {
                if (value == ClearSoak)
                    return;
                
                _ClearSoak = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClearSoak"));
            }
        }
        ushort _ClearSoak;

        /// <summary>
        /// IEquatable
        /// </summary>
        public bool Equals(GetAlarmSoakTimesResponseBase other)
        {
            if (null == other)
                return false;
            if (!AlarmId.Equals(other.AlarmId))
                return false;
            if (!Report.Equals(other.Report))
                return false;
            if (!SetSoak.Equals(other.SetSoak))
                return false;
            if (!ClearSoak.Equals(other.ClearSoak))
                return false;
            
            return true;
        }

        /// <summary>
        /// IPackable
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout, 6 bytes in all: the alarm byte, Report as one byte, then SetSoak and
            // ClearSoak as two-byte little-endian values. For example, SetSoak 1 is written as 01
            // 00.
            writer.Write((byte)AlarmId);
            writer.Write(Report);
            writer.Write(SetSoak);
            writer.Write(ClearSoak);
        }
        /// <summary>
        /// IPackable
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Fields are read in Pack's order, and each read has its own handler, so a short body
            // names the first field it could not read. A 4-byte body fills AlarmId, Report and
            // SetSoak, then fails with MessageUnpackException for ClearSoak.
            try { AlarmId = (Alarm)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("AlarmId"); }
            // ReadBoolean treats any non-zero byte as true, so a byte of 2 still unpacks as Report
            // true.
            try { Report = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Report"); }
            try { SetSoak = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("SetSoak"); }
            try { ClearSoak = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ClearSoak"); }
        }

        /// <summary />
        public virtual int GetByteLength()
        {
            // Adds 1 + 1 + 2 + 2 = 6, the size Pack writes.
            int len = 0;
            
            len++; // 0/0/0; 8;;
            len++; // 0/0/0; 8;;
            len += 2; // 0/0/0; 16;;
            len += 2; // 0/0/0; 16;;
            
            return len;
        }
    }

    
    /// <summary>
    /// This object is used to retrieve the alarm soak times for a specific alarm.
    /// </summary>
    public class GetAlarmSoakTimesResponse : GetAlarmSoakTimesResponseBase, IMessageResponse, ICloneable, IEquatable<GetAlarmSoakTimesResponse>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetAlarmSoakTimesResponse()
            : base() {}

        /// <summary>
        /// Matches the request's ID 60, so request and response share one message number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 60;
            }
        }

        public bool Equals(GetAlarmSoakTimesResponse other)
        {
            if (null == other)
                return false;
            // Delegates to the base comparison, which checks all four fields in turn and stops at
            // the first difference.
            if (!base.Equals(other))
                return false;
            
            return true;
        }

        /// <summary>
        /// IPackable
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Adds nothing to the base layout, so the response body stays 6 bytes, as
            // GetByteLength below also reports.
            base.Pack(writer);
        }
        /// <summary>
        /// IPackable
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            
            return len;
        }

        public GetAlarmSoakTimesResponse Clone()
        {
            // Copies the four fields into a new response. All four are value types, so the clone
            // shares no objects with this one.
            GetAlarmSoakTimesResponse clone = new GetAlarmSoakTimesResponse();
            clone.AlarmId = this.AlarmId;
            clone.Report = this.Report;
            clone.SetSoak = this.SetSoak;
            clone.ClearSoak = this.ClearSoak;
            
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public SetAlarmSoakTimesRequest ToSetRequest()
        {
            // Builds the matching set request from a read result, carrying every field across, so
            // settings fetched with this message can be edited and written back.
            SetAlarmSoakTimesRequest converted = new SetAlarmSoakTimesRequest();
            converted.AlarmId = this.AlarmId;
            converted.Report = this.Report;
            converted.SetSoak = this.SetSoak;
            converted.ClearSoak = this.ClearSoak;
            
            return converted;
        }
    }
}
