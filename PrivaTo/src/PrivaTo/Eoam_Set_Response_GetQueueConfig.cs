/*
 * Describes the queue configuration reply: two CountField bytes, OnuQueueConfig arrays for links
 * and ports, then one multicast OnuQueueConfig. Each OnuQueueConfig pairs a CountField byte with
 * an array of queue sizes.
 */
using AutoPacker;

namespace PrivaTo
{
    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActGetQueueConfig)]
    public class BeltaraVarSetRespActionGetQueueConfig : BeltaraExtSetRespAction
    {
        /// <summary>
        /// Nothing here derives linkCount or portCount from the arrays, so assign them together
        /// with links and ports.
        /// </summary>
        [MessageField(PackAttributes.CountField)]
        public byte linkCount;

        [MessageField(PackAttributes.CountField)]
        public byte portCount;

        [MessageField()]
        public OnuQueueConfig[] links = new OnuQueueConfig[] { };

        [MessageField()]
        public OnuQueueConfig[] ports = new OnuQueueConfig[] { };

        [MessageField()]
        public OnuQueueConfig multicast = new OnuQueueConfig();
    }

    public class OnuQueueConfig : AutoPackable
    {
        [MessageField(PackAttributes.CountField)]
        public byte queueCount;

        [MessageField()]
        public byte[] queueSizes = new byte[] { };

        public OnuQueueConfig(byte[] queueSizes)
        {
            SetQueues(queueSizes);
        }

        public OnuQueueConfig()
        {
        }

        /// <summary>
        /// Sets the count and the array together. The byte cast wraps past 255, so 300 sizes store
        /// 44. A null array throws at Length, and the array reference is stored, not copied.
        /// </summary>
        public void SetQueues(byte[] queueSizes)
        {
            this.queueCount = (byte)queueSizes.Length;
            this.queueSizes = queueSizes;
        }
    }
}
