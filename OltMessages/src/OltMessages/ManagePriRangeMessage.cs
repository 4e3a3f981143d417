using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class ManagePriRangeMessage : AutoPackMessage, ISetMessage, IGetMessage, INoLabel
    {
        /// <summary>
        /// Number of valid tdm priorities being used.
        /// </summary>
        [MessageField(PackAttributes.CommonU8)] 
        public byte numTdm = 0;

        /// <summary>
        /// An array of priorities describing the priorities of all the traffic.
        /// </summary>
        [MessageField(PackAttributes.CommonU8)]
        public byte[] priCounts = new byte[8];

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManagePriRangeMessage()
        {
            // A new instance is a get. The fields are packed in order: numTdm, then priCounts.
            SetToGetMessage();
        }

        /// <summary>
        /// Sets this message to GET.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetRequest, MessageIds.GetSLAPriorityBlockSize);
        }

        /// <summary>
        /// Sets this message to SET.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetSLAPriorityBlockSize);
        }
    }
}
