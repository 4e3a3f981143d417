using AutoPacker;

namespace OltMessages
{
    /// <summary>
    /// Width of the count that goes on the wire in front of an array.
    /// </summary>
    public static class CountBytes
    {
        public const PackAttributes ONE_BYTE = PackAttributes.CountFieldU8;
        public const PackAttributes TWO_BYTES = PackAttributes.CountFieldU16;
    }

    /// <summary>
    /// Positions (MessageField Order) of the EPON address fields in a message.
    /// </summary>
    public enum EponMessageField
    {
        LinkMacAddress = 0,
        OnuMacAddress = 1
    }
}
