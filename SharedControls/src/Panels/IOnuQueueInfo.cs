/*
 * Declares queue-set collections and an interface that reports queue and buffer limits and usage,
 * with an enum naming the statistics. IQueueSetList is a list of queue sets that can also build a
 * new set from a byte list. IOnuQueueInfo exposes one such list for links and one for ports. Most
 * usage figures come in a total form and an overload taking a link or port index.
 */
namespace SharedControls.Panels
{
    /// <summary>
    /// PON Queue Set
    /// </summary>
    public interface IQueueSet
    {
        System.Collections.Generic.IList<byte> Sizes { get; }
    }

    /// <summary>
    /// List of Queue Sets
    /// </summary>
    public interface IQueueSetList : System.Collections.Generic.IList<IQueueSet>
    {
        /// <summary>
        /// Builds a set from the given byte sizes; the interface does not say whether the new set
        /// is also added to this list.
        /// </summary>
        IQueueSet CreateQueueSet(System.Collections.Generic.IList<byte> list);
    }

    /// <summary>
    /// Most names before the blank line have an IOnuQueueInfo counterpart, for example
    /// UpQueuesUsedPerLink for GetUpQueuesUsed(int link); UserPortCount has none by that name.
    /// </summary>
    public enum OnuQueueStat
    {
        UserPortCount,
        MaxLinks,
        MaxUpQueues,
        MaxUpQueuesPerLink,
        MaxDownQueues,
        MaxDownQueuesPerPort,
        UpIncrement,
        DownIncrement,
        MaxUpBufferSize,
        MaxDownBufferSize,
        UpstreamBufferUsed,
        DownstreamBufferUsed,
        DownstreamBufferUsedPerPort,
        MaxRemainingUpstreamBuffer,
        MaxRemainingDownstreamBuffer,
        MaxRemainingDownstreamBufferPerPort,
        UpQueuesUsed,
        UpQueuesUsedPerLink,
        DownQueuesUsed,
        DownQueuesUsedPerPort,
        UpQueuesAvailable,
        UpQueuesAvailablePerLink,
        DownQueuesAvailable,
        DownQueuesAvailablePerPort,

        // Statistics of one queue as the device counts them; IOnuQueueInfo holds no value for
        // these, so a panel lists them without a value.
        FORWARDED_PACKETS,
        BYTES_FORWARDED,
        QUEUE_MODIFIED,
        AVERAGE_PACKET_SIZE,
        ATTACHED_RULES,
        INTERFACE_ID,
        RECEIVED_PACKETS,
        DROPPED_PACKETS,
        DISABLED_PACKETS,
        MAX_BYTES_QUEUED,
        OWNING_PORT_ID
    }

    public interface IOnuQueueInfo
    {
        IQueueSetList Links { get; }

        IQueueSetList Ports { get; }

        ushort ProductId { get; set; }
        uint NumPorts { get; set; }

        uint MaxLinks { get; }

        uint MaxUpQueues { get; }

        uint MaxUpQueuesPerLink { get; }

        uint MaxDownQueues { get; }

        uint MaxDownQueuesPerPort { get; }

        /// <summary>
        /// These two sizes have no matching OnuQueueStat entry.
        /// </summary>
        uint MaxUpQueueSize { get; }

        uint MaxDownQueueSize { get; }

        uint UpIncrement { get; }

        uint DownIncrement { get; }

        uint MaxUpBufferSize { get; }

        uint MaxDownBufferSize { get; }

        uint GetUpstreamBufferUsed();

        uint GetDownstreamBufferUsed();

        /// <summary>
        /// Index overloads take int, while NumPorts and MaxLinks are uint.
        /// </summary>
        uint GetDownstreamBufferUsed(int port);

        /// <summary>
        /// Remaining and available getters return int, unlike the uint used-count getters, so their
        /// results can be negative.
        /// </summary>
        int GetMaxRemainingUpstreamBuffer();

        int GetMaxRemainingDownstreamBuffer();

        int GetMaxRemainingDownstreamBuffer(int port);

        uint GetUpQueuesUsed();

        uint GetUpQueuesUsed(int link);

        uint GetDownQueuesUsed();

        uint GetDownQueuesUsed(int port);

        int GetUpQueuesAvailable();

        int GetUpQueuesAvailable(int link);

        int GetDownQueuesAvailable();

        int GetDownQueuesAvailable(int port);
    }

}
