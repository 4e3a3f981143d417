using System;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a set of options for a message.  These can be used to
    /// hide the messages from the user interface and to specify arbitrary
    /// requirements for messages.
    /// </summary>
    [Flags]
    public enum MessageOptions
    {
        /// <summary>
        /// No message options were specified.  This is the normal behavior for messages.
        /// </summary>
        None = 0,

        /// <summary>
        /// This message is deprecated, and should not be used.  It will be removed from a future
        /// release of this API.
        /// </summary>
        Deprecated = 1,

        /// <summary>
        /// This message is obsolete, and no longer is supported.  However, for historical reasons,
        /// it is left in the API.
        /// </summary>
        Obsolete = 2,

        /// <summary>
        /// This operation is intended for Ixnedex developers only.
        /// </summary>
        Developer = 4,

        /// <summary>
        /// This operation does not have a response, but maybe converted to a Request based operation.
        /// </summary>
        RequestOnly = 8,

        /// <summary>
        /// Second names used by the message sets.
        /// </summary>
        Default = None,
        IsDeveloperOnly = Developer,
        Debug = Developer,

        // Further options named by the message sets' descriptors; second names of one option
        // share its value.
        ResponseOnly = 1 << 4,
        ReplyOnly = ResponseOnly,
        NotVisible = 1 << 5,
        Hidden = NotVisible,
        Persistent = 1 << 6,
        Persistence = Persistent,
        Autonomous = 1 << 7,
        IsAsynchronous = Autonomous,
        Event = Autonomous,
        SmallExpectedResponse = 1 << 8,
        MayBroadcast = 1 << 9,
        HasSet = 1 << 10,
        NoPublicResponse = 1 << 11,
        DoNotComputeGetByteLength = 1 << 12,
        AllowUnsolicitedSend = 1 << 13,
        VariesBySelectedPon = 1 << 14,
        Tested = 1 << 15,
        SupportsTimeout = 1 << 16,
        Reserved = 1 << 17,
        NoConverter = 1 << 18,
        InternalMessage = 1 << 19,
        Idempotent = 1 << 20,
        CheckDuplicateID = 1 << 21,
        ConverterManual = 1 << 22,
        NotThreadSafe = 1 << 23,
        NoSync = 1 << 24,
        MessageTimeout = 1 << 25,
        OltIdRequired = 1 << 26,
        ResponsesAreAcks = 1 << 27,
        AcknowledgeOptional = 1 << 28,
        Advanced = 1 << 29,
        Incremental = 1 << 30,
    }
}
