/*
 * SLA priority block sizes as a get or set message: numTdm is one byte, and priCounts holds the
 * per-priority counts.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfSlaPriorityBlockSize : AutoPackMessage, ISetMessage, IGetMessage
    {

        [MessageField(PackAttributes.Byte | PackAttributes.NoMarshal)]
        public byte numTdm;

        /// <summary>
        /// priCounts starts as 8 zeroed bytes, one for each index from 0 to 7, and is flagged as
        /// raw bytes.
        /// </summary>
        [MessageField(PackAttributes.RawBytes | PackAttributes.NoMarshal)]
        public byte[] priCounts = new byte[8];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetSLAPriorityBlockSize);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetSLAPriorityBlockSize);
        }
    }
}
