using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Reply carrying the alarm ID, the report flag and the set and clear soak times; the soak
    /// times are in 100 ms steps.
    /// </summary>
    public class GetAlarmSoakTimesResponse :
        GetAlarmSoakTimesResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable,
        IHasByteLength, ICloneable, IEquatable<GetAlarmSoakTimesResponse>
    {
        #region Message ID
        
        /// <summary>
        /// Returns Message ID for a Response.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)Messages.GetAlarmSoakTimes; } }

        #endregion

        #region IEquatable<GetAlarmSoakTimesResponse> Members

        public bool Equals(GetAlarmSoakTimesResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Unpacks this message from the given transport message.
        /// </summary>
        /// <param name="message">Transport message containing this message's bytes.</param>
        public override void Unpack(BinaryReader message)
        {
            base.Unpack(message);
        }

        /// <summary>
        /// Packs this message into the given transport message.
        /// </summary>
        /// <param name="message">Transport message to pack this message into</param>
        public override void Pack(BinaryWriter message)
        {
            base.Pack(message);
        }

        #endregion

        #region IHasByteLength Members
        public override int GetByteLength()
        {
           int len = base.GetByteLength();
           return len;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public GetAlarmSoakTimesResponse Clone()
        {
            GetAlarmSoakTimesResponse retval = new GetAlarmSoakTimesResponse();

            retval.AlarmId = AlarmId;
            // All fields are value types, so copying them by assignment gives a deep copy.
            retval.Report = Report;
            retval.SetSoak = SetSoak;
            retval.ClearSoak = ClearSoak;

            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
        #region ToSetRequest
    
        // this lets an incoming Response message spit out a new SetRequest message
        public SetAlarmSoakTimesRequest ToSetRequest()
        {
            // Turns a Get reply into a Set request with the same values, so a read setting can be
            // sent back as it is or after an edit.
            SetAlarmSoakTimesRequest retval = new SetAlarmSoakTimesRequest();
            
            retval.AlarmId = AlarmId;
            retval.Report = Report;
            retval.SetSoak = SetSoak;
            retval.ClearSoak = ClearSoak;
            
            return retval;
        }
        
        #endregion
    }
}
