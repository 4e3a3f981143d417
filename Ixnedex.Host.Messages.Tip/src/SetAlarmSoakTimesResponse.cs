#pragma warning disable 1591
#pragma warning disable 649

using System;
using System.IO;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is an OLT alarm soak timer setting
    /// </summary>
    public sealed class SetAlarmSoakTimesResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetAlarmSoakTimesResponse>
    {

        /// <summary>
        /// Alarm ID
        /// </summary>
        private Alarm alarmId;

        /// <summary>
        /// Constructs a <see cref="SetAlarmSoakTimesResponse"/> with default values
        /// </summary>
        public SetAlarmSoakTimesResponse()
        {
            // Default state: alarm 0. This response carries only the alarm ID.
            this.alarmId = (Alarm)0;
        }


        /// <summary>
        /// The ID of the alarm to set soak time of.
        /// </summary>
        public Alarm AlarmId
        {
            get
            {
                return this.alarmId;
            }
            set
            {
                this.alarmId = value;
            }
        }

        /// <summary>
        /// Gets the message id for this message
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 61;
            }
        }


        /// <summary>Checks for equality of all fields of this instance</summary>
        /// <param name="other">The <see cref="SetAlarmSoakTimesResponse"/> object to compare to</param>
        /// <returns>True if each fields and properties have the same value, false if not</returns>
        public Boolean Equals(SetAlarmSoakTimesResponse other)
        {
            if ((Object)other == null)
            {
                return false;
            }

            // AlarmId is the only field, so equality depends on it alone.
            return
                this.AlarmId.Equals(other.AlarmId);
        }

        /// <summary>Packs all of its fields/properties into the writer</summary>
        public override void Pack(BinaryWriter writer)
        {
            // The whole body of the message is one byte holding the alarm ID.
            writer.Write((Byte)this.AlarmId);
        }

        /// <summary>Unpacks into its fields/properties from the reader</summary>
        public override void Unpack(BinaryReader reader)
        {
            this.AlarmId = (Alarm)reader.ReadByte();
        }

        /// <summary>Gets the number of bytes that would be written by Pack</summary>
        public Int32 GetByteLength()
        {
            // One byte for AlarmId. Keep this in step with Pack.
            var ret = 0;
            ret += 1;
            return ret;
        }

        /// <summary>Gets a clone of this instance with all the same values copied</summary>
        public SetAlarmSoakTimesResponse Clone()
        {
            var u = new SetAlarmSoakTimesResponse();
            u.AlarmId = this.AlarmId;
            return u;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the Get request that would read back the alarm this Set reply names.
        /// </summary>
        public GetAlarmSoakTimesRequest ToGetRequest()
        {
            var ret = new GetAlarmSoakTimesRequest();
            ret.AlarmId = this.AlarmId;
            return ret;
        }
    }
}
