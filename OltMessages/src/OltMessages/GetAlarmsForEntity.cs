/*
 * Messages that fetch the alarms raised for one entity, plus SingleAlarm, which decodes one alarm
 * record. GetAlarmsForAnEntity packs the entity label by hand and decodes a count byte followed by
 * that many AlarmGroup records. GetAlarmsForEntityBetter describes the same query through
 * AutoPacker field attributes instead.
 */
using System;
using OltCommunicationLib;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    /// <summary>
    /// Pack/Unpack information for a single alarm.
    /// </summary>
    public class SingleAlarm : AutoPackable
    {
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoLengthPrepend)]
        public AlarmCodes id;
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoLengthPrepend)]
        public StatisticsIds statId;
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoLengthPrepend)]
        public Directions direction;
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoLengthPrepend)]
        public byte alarmState;
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoLengthPrepend)]
        public byte alarmCount;        

        /// <summary>
        /// Decodes the declared fields in three slices, indices 0 to 1, 1 to 3 and 3 to 5, so
        /// statId and direction are read only when id is a statistics alarm. Otherwise they keep
        /// their defaults, and alarmState and alarmCount come straight after id.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader b, MessageTypes type, MessageTypes mask)
        {
            new SendingUtil().AutoUnpack(this, b, type, 0, 1, mask);
            if (id == AlarmCodes.StatisticsAlarm)
            {
                new SendingUtil().AutoUnpack(this, b, type, 1, 3, mask);
            }
            new SendingUtil().AutoUnpack(this, b, type, 3, 5, mask);
        }
    }

    /// <summary>
    /// Attribute-driven form of the alarm query; nothing here sets the message type until
    /// SetToGetMessage is called.
    /// </summary>
    public class GetAlarmsForEntityBetter : AutoPackMessage, IGetMessage
    {
        #region IGetMessage Properties
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned | PackAttributes.NoPack)]
        public byte numEntites;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Unsigned | MessageTypes.UseLE, MessageIds.GetAlarmsForEntity);
        }

        #endregion

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Unsigned)]
        public TaggedLabel toGetFrom = new OltTaggedLogicalLinkLabel(MacAddress.Default);
        [MessageField(PackAttributes.LittleEndian | PackAttributes.NoLengthPrepend | PackAttributes.ExpandArray)]
        public AlarmsForSingleEntity[] perEntity = new AlarmsForSingleEntity[0];
    }

    public class GetAlarmsForAnEntity : Message, IGetMessage, INoAutoTest
    {
        #region IGetMessage Members

        public void SetToGetMessage()
        {
            msgId = (UInt16) MessageIds.GetAlarmsForEntity;
        }

        #endregion

        /// <summary>
        /// Generic constructor
        /// </summary>
        public GetAlarmsForAnEntity()
        {
            msgId = (UInt16)MessageIds.GetAlarmsForEntity;
        }

        #region IPackable Members

        public OltCommunicationLib.TaggedLabel entityToGetFor;
        public byte numEntities;

        /// <summary>
        /// The payload is just the entity label, or empty when entityToGetFor is null.
        /// </summary>
        public override byte[] Pack(UInt16 corrTag)
        {
            this.corrTag = corrTag;
            System.IO.MemoryStream array = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter message = new BigEndianBinaryWriter(array);
            if(entityToGetFor != null)
                entityToGetFor.Pack(message);
            
            return base.Pack(corrTag, array.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            System.IO.BinaryReader message;
            base.Unpack(data, out message);
            // The count is a single byte, so there are at most 255 groups. For a count of 3 the
            // reply must hold three AlarmGroup records back to back, and entities is replaced, not
            // added to.
            numEntities = message.ReadByte();

            entities = new AlarmGroup[numEntities];
            for (int i = 0; i < numEntities; i++)
            {
                entities[i] = new AlarmGroup();
                entities[i].Unpack(message);
            }
        }

        #endregion

        public AlarmGroup[] entities = new AlarmGroup[0];
    }
}
