/*
 * Models an autonomous alarm report that carries an entity label and an alarm payload, both marked
 * for packing with the same attribute value. The constructor fixes the message id, and
 * SetToGetMessage changes the type but keeps that id. The alarm code, state and count are read
 * from the payload. Equality and cloning handle the payload by its runtime kind. Length changes
 * are passed to a shared helper.
 */
using System;

using Utilities;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    public class AutonomousAlarmMessage : AutoPackMessage, IAutonomousMessage, ICanSetCountAndArrayLength
    {
        public AutonomousAlarmMessage(): base()
        {
            base.msgId = MessageIds.AlarmReport;
        }

        [MessageField((PackAttributes)24448)]
        public OltCommunicationLib.TaggedLabel entity = new OltCommunicationLib.OltTaggedLogicalLinkLabel(MacAddress.Default);

        [MessageField((PackAttributes)24448)]
        public AlarmBase info;

        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.GetMessage, MessageIds.AlarmReport);
        }

        /// <summary>
        /// These properties read straight from info and store nothing of their own.
        /// </summary>
        public OltCommunicationLib.AlarmCodes alarmCode { get { return info.alarmCode; } }
        public byte alarmState { get { return info.alarmState; } }
        public byte alarmCount { get { return info.alarmCount; } }

        #region Obsolete

        public Directions statDir
        {
            get
            {
                // Both of these properties throw on get and on set, so any code that touches them
                // fails at run time.
                throw (new Exception("Obsolete"));
            }
            set
            {
                throw (new Exception("Obsolete"));
            }
        }
        public StatisticsIds statAlarm
        {
            get
            {
                throw (new Exception("Obsolte"));
            }
            set
            {
                throw (new Exception("Obsolete"));
            }
        }

        #endregion
        /// <summary>
        /// The timeout is only stored here and read back; nothing in this class uses it.
        /// </summary>
        int myTimeout;
        public int Timeout
        {
            get
            {
                return (myTimeout);
            }
            set
            {
                myTimeout = value;
            }
        }

        public override string MessageData()
        {
            // When info is null, string concatenation adds nothing for it, so the text ends just
            // after the newline.
            return ("Entity: " + this.entity.ToString() + "\n" + info);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return (false);

            AutonomousAlarmMessage msg = ((AutonomousAlarmMessage)obj);

            // The common fields are compared first through the properties, and the entity is
            // compared with the TaggedLabel == operator. The payload comparison runs only if all
            // four of these match.
            if ((msg.alarmCode == this.alarmCode) &&
                (msg.alarmCount == this.alarmCount) &&
                (msg.alarmState == this.alarmState)
                && (msg.entity == this.entity))
            {
                // Statistic payloads match on id group-and-id, id flags and dataLength; their data
                // is not compared.
                if ((msg.info is AlarmStatistic) && (this.info is AlarmStatistic))
                {
                    AlarmStatistic oinfo = (AlarmStatistic)msg.info;
                    AlarmStatistic info = (AlarmStatistic)this.info;
                    if ((oinfo.id.grpAndId == info.id.grpAndId)
                        && (oinfo.id.flags == info.id.flags)
                        && (oinfo.dataLength == info.dataLength))
                    {
                        return (true);
                    }
                }
                else if ((msg.info is Alarm) && (this.info is Alarm))
                {
                    // Plain alarm payloads match when their lengths are equal and the first
                    // dataLength entries are equal. For example, two length-3 payloads that differ
                    // only at index 2 return false. Mixed or other payload kinds also return
                    // false.
                    if (((Alarm)msg.info).dataLength == ((Alarm)this.info).dataLength)
                    {
                        Alarm oinfo = (Alarm)msg.info;
                        Alarm info = (Alarm)this.info;
                        for (int i = 0; i < oinfo.dataLength; i++)
                        {
                            if (oinfo.data[i] != info.data[i])
                                return (false);
                        }
                        return (true);
                    }
                }
            }
            return (false);
        }

        public static bool operator ==(AutonomousAlarmMessage a, AutonomousAlarmMessage b)
        {
            // Object.Equals returns true when both are null and false when only one is. Otherwise
            // it calls the Equals override above.
            return (Object.Equals(a, b));
        }
        public static bool operator !=(AutonomousAlarmMessage a, AutonomousAlarmMessage b)
        {
            return (!Object.Equals(a, b));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public object Clone()
        {
            AutonomousAlarmMessage clone = new AutonomousAlarmMessage();

            // Each payload kind gets a new object of its own type here before the common fields
            // are copied.
            if (this.info is AlarmStatistic)
            {
	            clone.info = new AlarmStatistic();
	            ((AlarmStatistic)clone.info).id.grpAndId = ((AlarmStatistic)this.info).id.grpAndId;
	            ((AlarmStatistic)clone.info).id.flags = ((AlarmStatistic)this.info).id.flags;
	            ((AlarmStatistic)clone.info).dataLength = ((AlarmStatistic)this.info).dataLength;
            }
            else if (this.info is Alarm)
            {
                clone.info = new Alarm();
                ((Alarm)clone.info).dataLength = ((Alarm)this.info).dataLength;
                ((Alarm)clone.info).data = ((Alarm)this.info).data;
            }
            else if (this.info != null)
            {
                // Other payload kinds get a new instance of the same runtime type through its
                // parameterless constructor. Only the common alarm fields below are then copied
                // into it.
                clone.info = (AlarmBase)Activator.CreateInstance(this.info.GetType());
            }
            
            // With a null info, clone.info stays null and this assignment throws.
            clone.info.alarmCode = this.info.alarmCode;
            clone.info.alarmCount = this.info.alarmCount;
            clone.info.alarmState = this.info.alarmState;
            // The entity is cloned through its own Clone method and then cast back to TaggedLabel.
            clone.entity = (TaggedLabel)this.entity.Clone();

            return(clone);
        }

        public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
        {
            // Both overloads pass this message to ICanGetSetLengthHelper, naming the count field
            // either by its reflection info or by its name.
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }
    }
}
