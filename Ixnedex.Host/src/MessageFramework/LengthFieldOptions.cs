using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a set of options for length fields.
    /// </summary>
    [Flags]
    public enum LengthFieldOptions
    {
        /// <summary>
        /// No length field options were specified.
        /// </summary>
        None = 0,

        /// <summary>
        /// This is an OAM length field which has a variable container
        /// length.
        /// </summary>
        OamVariableContainerLength = 1,
        OamWidth = OamVariableContainerLength,

        // Length field rules named by the message sets' structure descriptors; second names of
        // one rule share its value.
        ZeroMeans128 = 1 << 1,
        ZeroCountsAs128 = ZeroMeans128,
        ZeroIndicates128Bytes = ZeroMeans128,
        Minus128ReplaceWithZero = ZeroMeans128,
        ZeroIsMax = ZeroMeans128,
        IncludeLengthOfSelf = 1 << 2,
        IncludeSelf = IncludeLengthOfSelf,
        IncludesSelf = IncludeLengthOfSelf,
        IncludeLengthFieldLength = IncludeLengthOfSelf,
        IncludesWidthFieldFlag = IncludeLengthOfSelf,
        ExcludeSelf = 1 << 3,
        SelfOmit = ExcludeSelf,
        NotCountingLengthField = ExcludeSelf,
        IncludeUnparsedBytes = 1 << 4,
        IncludesUnknownBytes = IncludeUnparsedBytes,
        UnparsedFollows = IncludeUnparsedBytes,
        FieldOnly = 1 << 5,
        SizeOfRemainingFields = FieldOnly,
        AllBytes = 1 << 6,
        Remainder = AllBytes,
        AllBytesPackUnknown = 1 << 7,
        AllowInvalidLength = 1 << 8,
        AllowOnlyMax = 1 << 9,
        AllowUnknownFields = 1 << 10,
        ByteOrClassifierByte = 1 << 11,
        ConstrainStream = 1 << 12,
        Content = 1 << 13,
        Count = 1 << 14,
        End = 1 << 15,
        ExcludeLeading = 1 << 16,
        ExcludesManagementObjectVariableBinding = 1 << 17,
        InBytes = 1 << 18,
        IncludeAdditions = 1 << 19,
        IncludesHeader = 1 << 20,
        IncludesNested = 1 << 21,
        LengthAfterAddAppliedAtEnd = 1 << 22,
        Minimum = 1 << 23,
        NoStaticOrEmpty = 1 << 24,
        OffsetNotSet = 1 << 25,
        OverrideLengthWithModifier = 1 << 26,
        ThrowExceptionIfNonMatching = 1 << 27,
        Trailing = 1 << 28,
        ZeroIsValue = 1 << 29,
        ZeroRequired = 1 << 30,
    }
}
